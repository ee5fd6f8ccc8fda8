/*
 * Icon user control whose XAML can bind to two dependency properties, an icon id string and a
 * Selected flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.Panels;

/// <summary>
/// sourcelistitemicon.xaml에 대한 상호 작용 논리
/// </summary>
public partial class SourceListItemIcon : System.Windows.Controls.UserControl
{
    /// <summary>
    /// Registered under the name "IconId", and the IconId wrapper below reads and writes its value
    /// through this field.
    /// </summary>
    public static readonly DependencyProperty ItemProperty =
  DependencyProperty.Register("IconId", typeof(string), typeof(SourceListItemIcon));
    public string IconId
    {
        get { return (string)GetValue(ItemProperty); }
        set { SetValue(ItemProperty, value); }
    }

    public static readonly DependencyProperty SelectedProperty =
  DependencyProperty.Register("Selected", typeof(bool), typeof(SourceListItemIcon));
    public bool Selected
    {
        get { return (bool)GetValue(SelectedProperty); }
        set { SetValue(SelectedProperty, value); }
    }

    public SourceListItemIcon()
    {
        InitializeComponent();
    }
}
