/*
 * Code-behind for a header toolbar that passes button, toggle, slider and menu events to the
 * MainStackView in its DataContext, or to the app-wide controller for the playing-tracks pane. On
 * load it hands the view model a delegate, so the view model can open the toolbar's "more" context
 * menu itself. One field tracks whichever button's context menu is open, so opening another closes
 * the first; the menu's Closed handler clears it. SetHeaderScrolledPercent fades the sort, rules
 * and filter buttons out and the title in as the header scrolls.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Lorrovan.View;

#endregion

namespace Lorrovan.MainViews.Header;

public partial class Toolbar
{
    /// <summary>
    /// Element whose ContextMenu is open now, or null; set by HeaderMoreButton_Click and
    /// ShowToolbarMoreMenu and cleared on close, so at most one toolbar menu stays open.
    /// </summary>
    private FrameworkElement lastOpenToolbarMenuParent;

    public Toolbar()
    {
        InitializeComponent();
    }

    private void ToolbarControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Registers the callback only if the DataContext is already a MainStackView when the
        // control loads; a DataContext set later gets no callback.
        if (DataContext is View.MainStackView mainStackView)
            mainStackView.ShowToolbarMoreMenu = ShowToolbarMoreMenu;
    }

    internal void SetHeaderScrolledPercent(double percent)
    {
        // Clamps to [0,1], e.g. 1.3 becomes 1. When the header is visible, the title's opacity
        // rises from 0 at 0.5 to 1 at 1, e.g. 0.75 gives 0.5.
        percent = Math.Max(0, Math.Min(1, percent));

        // Update sort |rules |filter buttons:
        if (percent < 0.5)
        {
            // Below the halfway point, each button shows only if the view model allows that
            // action; a null or other DataContext collapses it.
            SortButton.Visibility = (DataContext as View.MainStackView)?.ToolbarCanSetSort == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            RulesButton.Visibility = (DataContext as View.MainStackView)?.ToolbarCanSetRules == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            FilterButton.Visibility = (DataContext as View.MainStackView)?.ToolbarCanSetFilter == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Opacity falls linearly from 1 at 0.25 to 0 at 0.5, e.g. 0.3 gives 1 - 0.05 * 4 =
            // 0.8; below 0.25 the value exceeds 1, e.g. 0 gives 2.
            var opacity = 1 - (percent - 0.25) * 4;
            SortButton.Opacity = opacity;
            RulesButton.Opacity = opacity;
            FilterButton.Opacity = opacity;
        }
        else
        {
            // From 0.5 upward all three are collapsed, where their opacity would have reached 0.
            SortButton.Visibility = Visibility.Collapsed;
            RulesButton.Visibility = Visibility.Collapsed;
            FilterButton.Visibility = Visibility.Collapsed;
        }

        // Update title opacity:
        if (DataContext is View.MainStackView mainStackView && mainStackView.HeaderVisible == Visibility.Visible)
            headerTitle.Opacity = Math.Max(0, (percent - 0.5) * 2);
    }

    // Action menu:
    private void BookletOpen_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView)?.openAlbumBooklet();
    }

    private void PlayAll_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView)?.playAll(false);
    }

    private void ToggleFavorite_Click(object sender, RoutedEventArgs e)
    {
        // Leaves the toolbar unchanged unless the DataContext is a MainStackView; the current
        // ToolbarIsFavorite value is passed to setFavorite as it stands.
        if (DataContext == null || DataContext is not View.MainStackView)
            return;

        (DataContext as View.MainStackView).setFavorite((DataContext as View.MainStackView).ToolbarIsFavorite);
    }

    /// <summary>
    /// Raises the PlaybackIsShuffling change after the toggle, so bindings to it re-read the new
    /// state.
    /// </summary>
    private void ToggleShuffled_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView)?.toggleShufflePlayback();
        (DataContext as View.MainStackView)?.NotifyPropertyChanged(nameof(View.MainStackView.PlaybackIsShuffling));
    }

    private void HeaderMoreButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext == null || DataContext is not View.MainStackView)
            return;

        // Closes any menu still open from an earlier button before opening this one.
        if (lastOpenToolbarMenuParent != null)
        {
            lastOpenToolbarMenuParent.ContextMenu.IsOpen = false;
            lastOpenToolbarMenuParent = null;
        }

        // The clicked element must carry a ContextMenu. Its items are a new List copied from
        // ToolbarMoreMenu, so the menu shows the items as of this click.
        lastOpenToolbarMenuParent = sender as FrameworkElement;
        lastOpenToolbarMenuParent.ContextMenu.ItemsSource =
            new List<MenuElement>((DataContext as View.MainStackView).ToolbarMoreMenu);
        lastOpenToolbarMenuParent.ContextMenu.IsOpen = true;
    }

    private void HeaderMoreMenuItem_Click(object sender, RoutedEventArgs e)
    {
        // A MenuItem generated from ItemsSource has its MenuElement as DataContext; that element
        // is handed back to the view model to act on.
        var item = sender as MenuItem;
        (DataContext as View.MainStackView)?.toolbarMoreMenuAction(((MenuItem)sender).DataContext);
    }

    private void HeaderMoreMenu_Closed(object sender, RoutedEventArgs e)
    {
        // Clearing the field stops the next open from closing a menu that is already shut.
        lastOpenToolbarMenuParent = null;
    }

    /// <summary>
    /// Callback given to the view model on load. Index 1 opens the menu under ToolbarAction2Button;
    /// any other value, e.g. 0 or 5, opens it under ToolbarAction1Button.
    /// </summary>
    private void ShowToolbarMoreMenu(long actionMenuIndex)
    {
        if (DataContext == null || DataContext is not View.MainStackView)
            return;

        if (lastOpenToolbarMenuParent != null)
        {
            lastOpenToolbarMenuParent.ContextMenu.IsOpen = false;
            lastOpenToolbarMenuParent = null;
        }

        lastOpenToolbarMenuParent = actionMenuIndex == 1 ? ToolbarAction2Button : ToolbarAction1Button;
        lastOpenToolbarMenuParent.ContextMenu.ItemsSource =
            new List<MenuElement>((DataContext as View.MainStackView).ToolbarMoreMenu);
        lastOpenToolbarMenuParent.ContextMenu.IsOpen = true;
    }

    // Zoom:
    private void ToolbarZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        (DataContext as View.MainStackView)?.zoom(e.NewValue);
    }

    // Rules:
    private void RulesToggleButton_Click(object sender, RoutedEventArgs e)
    {
        var toggleButton = sender as ToggleButton;
        // IsChecked is null for a non-ToggleButton sender or an indeterminate three-state toggle;
        // both are ignored.
        if (toggleButton?.IsChecked != null)
            (DataContext as View.MainStackView)?.setRulesEditorOpen(toggleButton.IsChecked.Value);
    }

    // Filter:
    private void FilterToggleButton_Click(object sender, RoutedEventArgs e)
    {
        var toggleButton = sender as ToggleButton;
        // Same null rule as the rules toggle.
        if (toggleButton?.IsChecked != null)
            (DataContext as View.MainStackView)?.setFiltersEditorOpen(toggleButton.IsChecked.Value);
    }

    // Sort:
    private void SortToggleButton_Click(object sender, RoutedEventArgs e)
    {
        var toggleButton = sender as ToggleButton;
        // Same null rule as the rules toggle.
        if (toggleButton?.IsChecked != null)
            (DataContext as View.MainStackView)?.setSortEditorOpen(toggleButton.IsChecked.Value);
    }

    // Vignettes (or list):
    private void VignettesToggleButton_Click(object sender, RoutedEventArgs e)
    {
        // Flips the view model's own setting instead of reading the button's IsChecked state.
        if (DataContext != null && DataContext is View.MainStackView mainStackView)
            mainStackView.setShowVignettes(!mainStackView.ToolbarSetShowVignettes);
    }

    // Tracks metadata / album tags editor:
    private void MetadataToggleButton_Click(object sender, RoutedEventArgs e)
    {
        var toggleButton = sender as ToggleButton;
        // Same null rule as the rules toggle.
        if (toggleButton?.IsChecked != null)
            (DataContext as View.MainStackView)?.openTracksMetadataEditor(toggleButton.IsChecked.Value);
    }

    // View Search Sources:
    private void SearchToggleButton_Click(object sender, RoutedEventArgs e)
    {
        var toggleButton = sender as ToggleButton;

        if (toggleButton != null)
        {
            // Each search toggle is bound to a ToolbarSearchSource; an indeterminate IsChecked is
            // sent as false.
            var viewSearchSource = toggleButton.DataContext as ToolbarSearchSource;
            if (viewSearchSource != null)
                (DataContext as View.MainStackView)?.switchSearchSource(viewSearchSource.SourceId, toggleButton.IsChecked.GetValueOrDefault());
        }
    }

    // Transport Playlist popup
    private void TransportPlayQueue_Click(object sender, RoutedEventArgs e)
    {
        ((App)App.Current)?.LorrovanController?.showPlayQueue(true);
    }

    // playing tracks pane:
    private void TransportHistory_Click(object sender, RoutedEventArgs e)
    {
        ((App)App.Current)?.LorrovanController?.showHistory(true);
    }

    /// <summary>
    /// Pane actions go to the App's LorrovanController rather than to the DataContext.
    /// </summary>
    private void CollapseButton_Click(object sender, RoutedEventArgs e)
    {
        ((App)App.Current)?.LorrovanController?.enlargePlayingTracksPane(false);
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        ((App)App.Current)?.LorrovanController?.closePlayingTracksPane();
    }

    // playing tracks pane end

    // action buttons:

    private void ActionButton0_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView)?.toolbarAction0();
    }

    /// <summary>
    /// Action buttons 1 and 2 take the view model from the clicked button's own DataContext, not
    /// the toolbar's, and that can differ inside templates.
    /// </summary>
    private void ActionButton1_Click(object sender, RoutedEventArgs e)
    {
        ((sender as FrameworkElement)?.DataContext as View.MainStackView)?.toolbarAction1();
    }

    private void ActionButton2_Click(object sender, RoutedEventArgs e)
    {
        ((sender as FrameworkElement)?.DataContext as View.MainStackView)?.toolbarAction2();
    }

    /// <summary>
    /// Navigates back through the view model.
    /// </summary>
    private void CloseButton_Clicked(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView)?.navGoToPrevious();
    }
}
