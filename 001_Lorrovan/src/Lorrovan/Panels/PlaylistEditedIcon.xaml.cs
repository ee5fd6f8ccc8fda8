/*
 * A WPF user control that holds a playlist type as a dependency property, so markup can bind or
 * style against it.
 */
using Lorrovan.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.Panels;

public partial class PlaylistEditedIcon: System.Windows.Controls.UserControl {
    /// <summary>
    /// Registered under the name PlaylistType, not TypeProperty, so that XAML bindings on
    /// PlaylistType resolve to this property.
    /// </summary>
    public static readonly DependencyProperty TypeProperty =
        DependencyProperty.Register(nameof(PlaylistType), typeof(ClrPlaylist.Type), typeof(PlaylistEditedIcon));
    public ClrPlaylist.Type PlaylistType {
        get { return (ClrPlaylist.Type)GetValue(TypeProperty); }
        set { SetValue(TypeProperty, value); }
    }

    public PlaylistEditedIcon() {
        InitializeComponent();
    }
}
