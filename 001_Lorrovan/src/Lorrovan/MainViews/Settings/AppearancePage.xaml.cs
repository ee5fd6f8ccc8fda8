/*
 * Code-behind for the appearance settings page, working against a GeneralSettingsView taken from
 * the page's DataContext. The theme and font buttons set a flag on that view and raise its change
 * notification by name, and the warning-reset and tour buttons just call the view. Reordering the
 * source list by drag and drop uses three fields shared across the handlers. MouseDown records the
 * start point and pressed border, MouseMove starts the drag past a threshold, and DragOver picks
 * and highlights the target row. Drop asks the view to move the item, and DragLeave clears the
 * highlight.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using WpfScreenHelper;
using Window = System.Windows.Window;

namespace Lorrovan.MainViews.Settings;

public partial class AppearancePage : UserControl
{
    public AppearancePage()
    {
        InitializeComponent();
    }

    void ThemeDarkButton_Click(object sender, RoutedEventArgs e)
    {
        // The as cast gives null when the DataContext is not a GeneralSettingsView, and the
        // assignment below would then throw.
        Lorrovan.View.GeneralSettingsView data = (this.DataContext as Lorrovan.View.GeneralSettingsView);

        data.DarkMode = true;
        // The change is raised by name, so the string must match the property for bindings on
        // DarkMode to refresh.
        data.NotifyPropertyChanged("DarkMode");
    }


    void ThemeLightButton_Click(object sender, RoutedEventArgs e)
    {
        Lorrovan.View.GeneralSettingsView data = (this.DataContext as Lorrovan.View.GeneralSettingsView);

        data.DarkMode = false;
        data.NotifyPropertyChanged("DarkMode");
    }

    void ThemeRegularFontButton_Click(object sender, RoutedEventArgs e)
    {
        Lorrovan.View.GeneralSettingsView data = (this.DataContext as Lorrovan.View.GeneralSettingsView);

        data.LargeFont = false;
        data.NotifyPropertyChanged("LargeFont");
    }

    void ThemeLargeFontButton_Click(object sender, RoutedEventArgs e)
    {
        Lorrovan.View.GeneralSettingsView data = (this.DataContext as Lorrovan.View.GeneralSettingsView);

        data.LargeFont = true;
        data.NotifyPropertyChanged("LargeFont");
    }

    void ResetAllWarnings_Click(object sender, RoutedEventArgs e)
    {
        Lorrovan.View.GeneralSettingsView data = (this.DataContext as Lorrovan.View.GeneralSettingsView);

        // The reset logic lives entirely in the view.
        data.resetWarnings();
    }

    void StartProductTour_Click(object sender, RoutedEventArgs e)
    {
        Lorrovan.View.GeneralSettingsView data = (this.DataContext as Lorrovan.View.GeneralSettingsView);

        data.startProductTour();
    }


    /// <summary>
    /// Start point of the last left-button press, in SourceListReorderView coordinates, which
    /// MouseMove compares against.
    /// </summary>
    private Point _lastMouseDown;
    /// <summary>
    /// Row border whose BorderBrush DragOver set; the next DragOver, Drop or DragLeave clears it,
    /// so at most one row shows the target highlight.
    /// </summary>
    private Border _currentlyHighlightedTargetItem;
    /// <summary>
    /// Border pressed in MouseDown; it is cleared once DoDragDrop returns, so a held button cannot
    /// start a second drag.
    /// </summary>
    private Border _currentMovedItem;

    private void SourceListReorder_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
        {
            _lastMouseDown = e.GetPosition(SourceListReorderView);
            // If the sender is not a Border this is null and MouseMove will never start a drag.
            _currentMovedItem = sender as Border;
        }
    }

    private void SourceListReorder_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
    {
        try
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                Point currentPosition = e.GetPosition(SourceListReorderView);

                // The threshold is six times the system drag distance, so if the system minimum
                // were 4 px, the pointer must move more than 24 px on either axis.
                if ((_currentMovedItem != null)
                    && ((Math.Abs(currentPosition.X - _lastMouseDown.X) > System.Windows.SystemParameters.MinimumHorizontalDragDistance * 6)
                    || (Math.Abs(currentPosition.Y - _lastMouseDown.Y) > System.Windows.SystemParameters.MinimumVerticalDragDistance * 6)))
                {
                    var itemToMove = _currentMovedItem.DataContext as Lorrovan.View.GeneralSettingsView.SourceListItem;

                    if (itemToMove != null)
                    {
                        // to prevent drop action if we release on the original position, we set first the background to highlighted
                        _currentMovedItem.Background = FindResource("ColorControlHighlighted") as SolidColorBrush;

                        // create and launch the DragDrop operation, adding the item to drag to the Data section as a new key/value pair.
                        DataObject dragData = new DataObject();
                        // This key must match the one DragOver and Drop look up.
                        dragData.SetData("LorrovanSourceListSortItem", itemToMove);
                        // DoDragDrop blocks until the drop or cancel, and the DragOver and Drop
                        // handlers run while it waits.
                        DragDropEffects de = System.Windows.DragDrop.DoDragDrop(SourceListReorderView, dragData, DragDropEffects.Move);

                        // once we get back from the drag drop do the clean up; set background back to null and reset the member variable to null.
                        if (_currentMovedItem != null)
                        {
                            _currentMovedItem.Background = null;
                        }

                        // Forces a new MouseDown before another drag can begin.
                        _currentMovedItem = null;


                    }
                }
            }
        }
        catch (Exception exc)
        {

        }
    }


    private void SourceListReorder_DragOver(object sender, System.Windows.DragEventArgs e)
    {
        try
        {
            // Only areas inside a row border named ItemBorder can be drop targets; anywhere else
            // refuses the drop.
            Border container = GetNearestContainer(e.OriginalSource as UIElement);

            if ((container == null) || !(container.DataContext is Lorrovan.View.GeneralSettingsView.SourceListItem))
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                return;
            }

            Lorrovan.View.GeneralSettingsView.SourceListItem item = container.DataContext as Lorrovan.View.GeneralSettingsView.SourceListItem;

            // check if the drop action should be accepted
            if (e.Data.GetDataPresent("LorrovanSourceListSortItem"))
            { //else set the effects to Move and let the drop go through
                object dragData = e.Data.GetData("LorrovanSourceListSortItem");

                // Default to None and allow Move only when the payload is a SourceListItem.
                e.Effects = DragDropEffects.None;
                if (dragData is Lorrovan.View.GeneralSettingsView.SourceListItem)
                {
                    e.Effects = DragDropEffects.Move;
                }
            }
            else
            { // set effects to none as we don't want to allow drop actions if the dragged item isn't the correct type
                e.Effects = DragDropEffects.None;
            }

            // Clear the old highlight before marking the new target, so moving between rows leaves
            // one highlighted.
            if (_currentlyHighlightedTargetItem != null)
            {
                _currentlyHighlightedTargetItem.BorderBrush = null;
            }


            if (e.Effects != DragDropEffects.None)
            {
                container.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
                _currentlyHighlightedTargetItem = container;
            }


        }
        catch (Exception exc)
        {

        }
        // Set even after a caught exception, so the effects chosen here stand.
        e.Handled = true;
    }

    private void SourceListReorder_Drop(object sender, System.Windows.DragEventArgs e)
    {
        // callback has already been handled.
        if (e.Handled == true)
        { return; }


        try
        {
            Border container = GetNearestContainer(e.OriginalSource as UIElement);

            if ((container.DataContext == null) || !(container.DataContext is Lorrovan.View.GeneralSettingsView.SourceListItem))
            {
                return;
            }

            Lorrovan.View.GeneralSettingsView.SourceListItem item = container.DataContext as Lorrovan.View.GeneralSettingsView.SourceListItem;

            if (e.Data.GetDataPresent("LorrovanSourceListSortItem"))
            { //else set the effects to Move and let the drop go through
                object dragData = e.Data.GetData("LorrovanSourceListSortItem");
                if (dragData is Lorrovan.View.GeneralSettingsView.SourceListItem)
                {
                    // The view model performs the move; a true result reports Move, otherwise
                    // None, and that effect becomes DoDragDrop's return value in MouseMove.
                    e.Effects = (this.DataContext as Lorrovan.View.GeneralSettingsView).AppearanceSourceListMoveItem((dragData as Lorrovan.View.GeneralSettingsView.SourceListItem), item) ? DragDropEffects.Move : DragDropEffects.None;
                }
            }

            if (_currentlyHighlightedTargetItem != null)
            {
                _currentlyHighlightedTargetItem.BorderBrush = null;
            }

            // Drop ends the drag, so no target stays tracked.
            _currentlyHighlightedTargetItem = null;

        }
        catch (Exception exc)
        {

        }


        e.Handled = true;
    }

    private void SourceListReorder_DragLeave(object sender, System.Windows.DragEventArgs e)
    {
        // The pointer left the list, so no row should stay marked as a target.
        if (_currentlyHighlightedTargetItem != null)
        {
            _currentlyHighlightedTargetItem.BorderBrush = null;
        }

        _currentlyHighlightedTargetItem = null;
    }

    /// <summary>
    /// Starting from the element itself, walks up the visual tree to the first Border named
    /// ItemBorder, or returns null. For example, a TextBlock inside a Grid inside that Border
    /// yields the Border after two steps.
    /// </summary>
    private static Border GetNearestContainer(UIElement element)
    {
        // Walk up the element tree to the nearest container or ItemBorder.
        Border container = element as Border;

        if (container != null && (container as FrameworkElement).Name != "ItemBorder")
        {
            container = null;
        }
        while ((container == null) && (element != null))
        {
            // A parent that is not a UIElement becomes null and ends the loop with no container.
            element = VisualTreeHelper.GetParent(element) as UIElement;

            container = element as Border;
            if (container != null && (container as FrameworkElement).Name != "ItemBorder")
            {
                container = null;
            }
        }

        return container;
    }
}
