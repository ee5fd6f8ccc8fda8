/*
 * Defines a WPF user control whose Item, Selected and ChildSelected values are dependency
 * properties, so markup can bind to them and react when they change. The plain properties only
 * forward to GetValue and SetValue. The constructor loads the content defined in XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.Design;

using Lorrovan.Data;

namespace Lorrovan.Panels;
public partial class PlaylistsItemIcon : UserControl {
  /// <summary>
  /// No registration passes metadata, so Item defaults to null and both flags default to false.
  /// </summary>
  public static readonly DependencyProperty ItemProperty = DependencyProperty.Register(nameof(Item),typeof(Lorrovan.Data.ClrPlaylist),typeof(PlaylistsItemIcon));
  public static readonly DependencyProperty SelectedProperty = DependencyProperty.Register(nameof(Selected), typeof(bool), typeof(PlaylistsItemIcon));
  public static readonly DependencyProperty ChildSelectedProperty = DependencyProperty.Register(nameof(ChildSelected), typeof(bool),typeof(PlaylistsItemIcon));
  public Lorrovan.Data.ClrPlaylist Item {
    get { return (Lorrovan.Data.ClrPlaylist)GetValue(ItemProperty); }
    set { SetValue(ItemProperty, value); }
  }
  public bool Selected {
    get { return (bool)GetValue(SelectedProperty); }
    set { SetValue(SelectedProperty, value); }
  }
  public bool ChildSelected {
    get { return (bool)GetValue(ChildSelectedProperty); }
    set { SetValue(ChildSelectedProperty, value); }
  }
  public PlaylistsItemIcon() {
    InitializeComponent();
  }
}
