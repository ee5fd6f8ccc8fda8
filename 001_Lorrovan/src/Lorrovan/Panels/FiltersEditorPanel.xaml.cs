/*
 * Relays each editor event to the FiltersEditorView in DataContext, which makes every change; a
 * handler first finds which filter, and which value, the clicked element stands for from its own
 * DataContext or that of its list.
 */
using System.Windows;
using System.Windows.Controls;
using Lorrovan.View;

namespace Lorrovan.Panels;

// The filters editor of the toolbar (DataContext FiltersEditorView): a list of values to choose for each filter.
public partial class FiltersEditorPanel : UserControl
{
    public FiltersEditorPanel()
    {
        InitializeComponent();
    }

    private void Close_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as FiltersEditorView)?.requestClose();
    }

    private void AddFilter_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as FiltersEditorView)?.AddFilter();
    }

    private void RemoveFilter_Click(object sender, RoutedEventArgs e)
    {
        var view = DataContext as FiltersEditorView;
        // The view is told which filter to remove by its position in the view's Filters list.
        view?.RemoveFilter((ulong)view.Filters.IndexOf((sender as FrameworkElement).DataContext as FiltersEditorView.Filter));
    }

    private void Criteria_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var combo = sender as ComboBox;
        // Only a real change is passed on: no selection (-1), or the index the filter already has,
        // leaves the criteria alone.
        if (combo.DataContext is FiltersEditorView.Filter filter && combo.SelectedIndex >= 0 && combo.SelectedIndex != filter.CriteriaNameIndex)
            (DataContext as FiltersEditorView)?.ChangeCriteria(filter, combo.SelectedIndex);
    }

    private void Value_Click(object sender, RoutedEventArgs e)
    {
        var checkBox = sender as CheckBox;
        // Walking up the visual tree from the check box reaches the nearest ListBox, the value
        // list whose DataContext is the Filter that owns the value.
        DependencyObject list = checkBox;
        while (list != null && !(list is ListBox)) list = System.Windows.Media.VisualTreeHelper.GetParent(list);
        var filter = (list as ListBox)?.DataContext as FiltersEditorView.Filter;
        if (filter != null && checkBox.DataContext is FiltersEditorView.Filter.Value value)
            (DataContext as FiltersEditorView)?.SelectValue(filter, value, checkBox.IsChecked == true);
    }
}
