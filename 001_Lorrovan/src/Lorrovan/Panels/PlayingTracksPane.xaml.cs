/*
 * Shows a list of tracks from ViewData, which most handlers use as a TracksListView, and keeps the
 * ListBox selection and the view model's SelectedRows indexes in step in both directions; the
 * settingSelection flag stops changes pushed into the ListBox from being written back. When the
 * item containers are generated, it scrolls to a pending row and reapplies the selection at
 * background dispatcher priority. The mouse handlers do click, Shift and Ctrl selection themselves
 * and record which rows a press would drag. Tracks_MouseMove starts a drag once the pointer moves
 * far enough. The drag-over and drop handlers choose an effect by data format, mark the target row
 * with a top border and pass an insert index to the view model. Toolbar buttons and the copy, cut
 * and paste commands forward to the controller or the view model.
 */
using Lorrovan.Application;
using Lorrovan.Data;
using Lorrovan.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Lorrovan.Panels;

/// <summary>
/// Interaction logic for PlayingTracksPane.xaml
/// </summary>
public partial class PlayingTracksPane: System.Windows.Controls.UserControl {
    /// <summary>
    /// Registered under the name ViewData although the field is TracksProperty; each change runs
    /// ViewDataChanged, which calls ViewDataInit on the owning instance.
    /// </summary>
    public static readonly DependencyProperty TracksProperty =
        DependencyProperty.Register(nameof(ViewData), typeof(MainStackItemView), typeof(PlayingTracksPane), new PropertyMetadata(ViewDataChanged));

    /// <summary>
    /// PropertyMetadata needs a static callback, so this only forwards to the instance that
    /// changed.
    /// </summary>
    private static void ViewDataChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
        ((PlayingTracksPane)obj).ViewDataInit();
    }
    /// <summary>
    /// Typed as MainStackItemView, but most handlers reach it through a cast to TracksListView.
    /// </summary>
    public MainStackItemView ViewData {
        get { return (MainStackItemView)GetValue(TracksProperty); }
        set { SetValue(TracksProperty, value); }
    }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    public static readonly DependencyProperty IsInMiniPlayerProperty =
        DependencyProperty.Register(nameof(IsInMiniPlayer), typeof(bool), typeof(PlayingTracksPane), new PropertyMetadata(false));
    public bool IsInMiniPlayer {
        get { return (bool)GetValue(IsInMiniPlayerProperty); }
        set { SetValue(IsInMiniPlayerProperty, value); }
    }

    /// <summary>
    /// Corner radius restored on a row's Border when its drop marker is cleared, and kept on the
    /// bottom corners while the marker is shown.
    /// </summary>
    private const double _borderCornerRadius = 5;

    /// <summary>
    /// True while SetSelection writes the model's rows into the ListBox, so
    /// ListBox_SelectionChanged ignores the events this raises instead of writing them back.
    /// </summary>
    bool settingSelection = false;
    /// <summary>
    /// Row whose Border shows the drop marker; cleared by Tracks_DragLeave and Tracks_Drop, and
    /// while set it makes Tracks_Drop work out a non-zero insert index.
    /// </summary>
    private ListBoxItem currentlyHighlightedTargetItem;

    public PlayingTracksPane() {
        InitializeComponent();
    }

    /// <summary>
    /// Does nothing when the property was cleared to null.
    /// </summary>
    private void ViewDataInit() { 
        if (ViewData == null) {
            return;
        }

        // Selection changes made by the model are mirrored into the ListBox through SetSelection.
        ViewData.PropertyChanged += TracksList_PropertyChanged;
        // Selection can only be applied once row containers exist; the status handler removes
        // itself after the first completed generation.
        TracksList.ItemContainerGenerator.StatusChanged += TracksList_ItemContainerGenerator_StatusChanged;
    }

    /// <summary>
    /// Makes sure becoming visible subscribes at most once until the deferred work in the status
    /// handler resets the flag.
    /// </summary>
    bool _selectionInitialized = false;
    /// <summary>
    /// Subscribes again when the pane becomes visible, so the next generation pass restores the
    /// scroll position and the selection.
    /// </summary>
    private void TracksList_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
        if (IsVisible) {
            if (!_selectionInitialized) {
                _selectionInitialized = true;
                TracksList.ItemContainerGenerator.StatusChanged += TracksList_ItemContainerGenerator_StatusChanged;
            }
        }
    }

    private void TracksList_ItemContainerGenerator_StatusChanged(object sender, EventArgs e) {
        var generator = sender as ItemContainerGenerator;
        if (generator == null) {
            return;
        }

        // Other generator statuses are ignored; the work waits for ContainersGenerated.
        if (generator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated) {
            if (ViewData == null) {
                return;
            }

            // The handler unsubscribes before doing its work, so it runs once for each
            // subscription.
            TracksList.ItemContainerGenerator.StatusChanged -= TracksList_ItemContainerGenerator_StatusChanged;

            // Deferred to Background priority so layout finishes first; ViewData is checked again
            // because it can change before the callback runs.
            Dispatcher.BeginInvoke(() => {
                if (ViewData == null) {
                    return;
                }

                // idxToScrollTrackTo is a one-time request: the list scrolls to that track and
                // then clears it, so later generations don't jump back.
                if ((ViewData as TracksListView).idxToScrollTrackTo != null) {
                    TracksList.ScrollIntoView((ViewData as TracksListView).Tracks[(ViewData as TracksListView).idxToScrollTrackTo.Value]);
                    (ViewData as TracksListView).idxToScrollTrackTo = null;
                }

                SetSelection();
                // Lets the next visibility change subscribe again.
                _selectionInitialized = false;
            }, DispatcherPriority.Background);
        }
    }

    /// <summary>
    /// Only changes to SelectedRows are acted on; other model properties are ignored.
    /// </summary>
    private void TracksList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
        if (e.PropertyName == nameof(TracksListView.SelectedRows)) {
            SetSelection();
        }
    }

    private void TransportPlayQueue_Click(object sender, RoutedEventArgs e) {
        (DataContext as LorrovanController)?.showPlayQueue(true);
    }

    private void TransportHistory_Click(object sender, RoutedEventArgs e) {
        (DataContext as LorrovanController)?.showHistory(true);
    }

    /// <summary>
    /// Works as a toggle: it asks to enlarge when no view is expanded, which includes the case
    /// where playingTracksPaneView is null.
    /// </summary>
    private void ExpandButton_Click(object sender, RoutedEventArgs e) {
        (DataContext as LorrovanController)?.enlargePlayingTracksPane((DataContext as LorrovanController).playingTracksPaneView?.HasAViewExpanded != true);
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e) {
        (DataContext as LorrovanController)?.closePlayingTracksPane();
    }

    /// <summary>
    /// Walks up from the element that was clicked to the enclosing ListBoxItem and plays its track;
    /// the event is marked handled even when the row holds no ClrTrack, and the walk stops at the
    /// first row found.
    /// </summary>
    private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
        for (DependencyObject parent = (DependencyObject)e.OriginalSource; parent != null; parent = VisualTreeHelper.GetParent(parent)) {
            if (parent is ListBoxItem item) {
                if (item.DataContext is ClrTrack track) {
                    (ViewData as TracksListView).PlayTrack(track);
                }
                e.Handled = true;
                break;
            }
        }
    }

    /// <summary>
    /// Delete removes the selection through the view model; Ctrl+A is only marked handled and
    /// selects nothing here.
    /// </summary>
    private void ListBox_KeyDown(object sender, KeyEventArgs e) {
        if (e.Key == Key.Delete) {
            (ViewData as TracksListView).deleteSelection();
            e.Handled = true;
        }
        else if (e.Key == Key.A && Keyboard.Modifiers == ModifierKeys.Control) {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Turns ListBox selection changes into model row numbers taken from each track's rowIndex
    /// rather than its ListBox position; for example, moving from the track with rowIndex 4 to the
    /// one with rowIndex 7 turns {4} into {7}.
    /// </summary>
    private void ListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
        if (ViewData == null) {
            return;
        }

        if (settingSelection) {
            return;
        }

        // The model's list is edited here and assigned back to SelectedRows at the end of the
        // method.
        var selectedRows = (ViewData as TracksListView).SelectedRows;
        foreach (var item in e.RemovedItems) {
            if (item is ClrTrack track) {
                // Tracks whose rowIndex converts to a negative int are left out of the selection.
                int position = (int)track.rowIndex;
                if (position >= 0) {
                    selectedRows.Remove(position);
                }
            }
        }
        foreach (var item in e.AddedItems) {
            if (item is ClrTrack track) {
                int position = (int)track.rowIndex;
                if (position >= 0) {
                    selectedRows.Add(position);
                }
            }
        }
        (ViewData as TracksListView).SelectedRows = selectedRows;
    }

    /// <summary>
    /// Rebuilds the ListBox selection from SelectedRows, using each stored number as a position in
    /// TracksList.Items, so it matches ListBox_SelectionChanged only while a track's rowIndex
    /// equals its position.
    /// </summary>
    private void SetSelection() {
        if (ViewData == null) {
            return;
        }

        // Set before UnselectAll and the Add calls, because both raise SelectionChanged.
        settingSelection = true;

        TracksList.UnselectAll();
        var selectedIndexes = (ViewData as TracksListView).SelectedRows;
        foreach (var index in selectedIndexes) {
            TracksList.SelectedItems.Add((ClrTrack)TracksList.Items.GetItemAt(index));
        }

        settingSelection = false;
    }

    int? _anchorIndex = null;
    /// <summary>
    /// Handles selection in the preview event before the ListBox does. Shift selects the inclusive
    /// range between the anchor and the clicked row (anchor 2, click 5 selects 2 to 5). Ctrl
    /// toggles the clicked row and moves the anchor there. A plain click selects only that row.
    /// Shift and Ctrl clicks are marked handled so the ListBox doesn't change them again; a plain
    /// click is passed on.
    /// </summary>
    private void MyListBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
        var s = sender as ListBox;
        var originalSource = e.OriginalSource as DependencyObject;

        // find row that was clicked
        while (originalSource != null && !(originalSource is ListBoxItem)) {
            originalSource = VisualTreeHelper.GetParent(originalSource);
        }

        var listBoxItem = originalSource as ListBoxItem;
        if (listBoxItem != null) {
            int clickedIndex = s.ItemContainerGenerator.IndexFromContainer(listBoxItem);

            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) {
                // range select contiguous items
                // determine an anchor index if this doesn't exist yet
                if (_anchorIndex == null && s.SelectedItems.Count > 0) {
                    // With no anchor yet, the first entry in SelectedItems becomes the anchor.
                    _anchorIndex = s.Items.IndexOf(s.SelectedItems[0]);
                }
                // With no anchor and nothing selected, a Shift click is not handled here and falls
                // through to the ListBox.
                if (_anchorIndex != null) {
                    // clear selection and create selection range in between anchor and clicked indexes
                    s.SelectedItems.Clear();
                    int clIdx = Math.Min(_anchorIndex.Value, clickedIndex);
                    for (int idx = clIdx; idx <= Math.Max(_anchorIndex.Value, clickedIndex); idx++) {
                        // Skips indexes outside the item list.
                        if (idx < 0 || idx >= s.Items.Count) continue;
                        s.SelectedItems.Add(s.Items[idx]);
                    }

                    e.Handled = true;
                }
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
                // invert selection for this item and set anchor
                var curObject = s.Items[clickedIndex];
                if (s.SelectedItems.Contains(curObject)) {
                    s.SelectedItems.Remove(curObject);
                }
                else {
                    s.SelectedItems.Add(curObject);
                }
                _anchorIndex = clickedIndex;

                e.Handled = true;
            }
            else {
                // regular selection
                _anchorIndex = clickedIndex;
                s.SelectedItems.Clear();
                s.SelectedItems.Add(s.Items[clickedIndex]);
                s.SelectedIndex = clickedIndex;
            }
        }

        // Runs for every click, handled or not, after the selection above has changed and been
        // mirrored into SelectedRows.
        DragPreviewMouseDown(sender, e);
    }

    /// <summary>
    /// Climbs the visual tree recursively and falls back to the logical Parent when there is no
    /// visual parent; matches the exact type or a subclass, and returns null at the root.
    /// </summary>
    private static T GetParentOfType<T>(DependencyObject element) where T : DependencyObject {
        Type type = typeof(T);

        if (element == null) return default(T);

        DependencyObject parent = VisualTreeHelper.GetParent(element);

        if (parent == null && (element as FrameworkElement).Parent != null)
            parent = (element as FrameworkElement).Parent;

        if (parent == null) return null;

        if (parent.GetType() == type || parent.GetType().IsSubclassOf(type))
            return parent as T;

        return GetParentOfType<T>(parent);
    }

    /// <summary>
    /// Depth-first search that tests each child before its descendants, so the first match in that
    /// order is returned; here it finds the Border inside a row.
    /// </summary>
    private T FindChild<T>(DependencyObject parent) where T : DependencyObject {
        int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
        for (int childIndex = 0; childIndex < childrenCount; childIndex++) {
            DependencyObject child = VisualTreeHelper.GetChild(parent, childIndex);

            if (child is T result)
                return result;

            var result2 = FindChild<T>(child);
            if (result2 != null)
                return result2;
        }

        return default(T);
    }

    /// <summary>
    /// Hit-tests a point given relative to TracksList and returns the index of the row containing
    /// it, or -1 when nothing is hit or the hit is outside every row.
    /// </summary>
    private int GetTracksListItemIndex(Point pos) {
        var hit = VisualTreeHelper.HitTest(TracksList, pos);
        if (hit == null) {
            return -1;
        }

        var dpObj = hit.VisualHit;
        if (dpObj == null) {
            return -1;
        }

        var listBoxItem = GetParentOfType<ListBoxItem>(dpObj);
        if (listBoxItem != null) {
            return TracksList.ItemContainerGenerator.IndexFromContainer(listBoxItem);
        }

        return -1;
    }

    /// <summary>
    /// Puts the marked row's Border back to no border and full rounding, then forgets it.
    /// </summary>
    private void Tracks_DragLeave(object sender, DragEventArgs e) {
        // remove previous highlight 
        if (currentlyHighlightedTargetItem != null) {
            var border = FindChild<Border>(currentlyHighlightedTargetItem);
            if (border != null) {
                border.BorderThickness = new Thickness(0);
                border.BorderBrush = null;
                border.CornerRadius = new CornerRadius(_borderCornerRadius);
            }
        }
        currentlyHighlightedTargetItem = null;
    }

    /// <summary>
    /// While dragging above or below the list, jumps straight to the first or the last item rather
    /// than scrolling step by step.
    /// </summary>
    private void TracksList_PreviewDragOver(object sender, DragEventArgs e) {
        var tracksList = sender as System.Windows.Controls.ListBox;
        if (tracksList != null) {
            var pt = e.GetPosition(tracksList);
            if (pt.Y < 0) {
                tracksList.ScrollIntoView(tracksList.Items[0]);  // Scroll up
            }
            else if (pt.Y > tracksList.ActualHeight) {
                tracksList.ScrollIntoView(tracksList.Items[tracksList.Items.Count - 1]);  // Scroll down
            }
        }
    }

    /// <summary>
    /// Picks the effect in a fixed order: a reorder of this list's own rows, serialized tracks,
    /// files, then a playlist. Unknown data gets None and returns without touching the marker.
    /// Otherwise the old marker is cleared and, when a drop is allowed, the row under the pointer
    /// gets a 2-pixel top border showing the insert point.
    /// </summary>
    private void Tracks_DragOver(object sender, DragEventArgs e) {
        if (ViewData == null) {
            e.Handled = true;
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            e.Handled = true;
            return;
        }

        // m_dragging is only true during a DoDragDrop started by this control, so tracks dragged
        // from another pane fall through to the LorrovanTracks case.
        if (m_dragging && e.Data.GetDataPresent("LorrovanTracksIndex")) {
            e.Effects = viewData.canReorderTracks() ? DragDropEffects.Move : DragDropEffects.None;
        }
        else if (e.Data.GetDataPresent("LorrovanTracks")) {
            e.Effects = viewData.canPaste(e.Data.GetData("LorrovanTracks") as string) ? DragDropEffects.Copy : DragDropEffects.None;
        }
        else if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
            e.Effects = viewData.canDropFiles() ? DragDropEffects.Copy : DragDropEffects.None;
        }
        else if (e.Data.GetDataPresent("LorrovanPlaylist")) {
            var playlist = e.Data.GetData("LorrovanPlaylist");
            if (playlist is ClrPlaylist) {
                e.Effects = viewData.canDropPlaylist(playlist as ClrPlaylist) ? DragDropEffects.Copy : DragDropEffects.None;
            }
            else {
                e.Effects = DragDropEffects.None;
            }
        }
        else {
            e.Effects = DragDropEffects.None;
            e.Handled = true;
            return;
        }

        // remove previous highlight 
        if (currentlyHighlightedTargetItem != null) {
            var border = FindChild<Border>(currentlyHighlightedTargetItem);
            if (border != null) {
                border.BorderThickness = new Thickness(0);
                border.BorderBrush = null;
                border.CornerRadius = new CornerRadius(_borderCornerRadius);
            }
        }

        if (e.Effects != DragDropEffects.None) {
            var position = e.GetPosition(sender as System.Windows.Controls.ListBox);
            var itemContainer = WpfHelper.TryFindFromPoint<ListBoxItem>((UIElement)sender, position);

            if (itemContainer != null) {
                var border = FindChild<Border>(itemContainer);
                if (border != null) {
                    border.BorderThickness = new Thickness(0, 2, 0, 0);
                    border.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
                    border.CornerRadius = new CornerRadius(0, 0, _borderCornerRadius, _borderCornerRadius);
                }
            }
            else if (TracksList.Items.Count > 0 && viewData.lastVisibleRow == viewData.Tracks.Count - 1) {
                // drag at the bottom part of the last item
                var containerLastItem = TracksList.ItemContainerGenerator.ContainerFromIndex(TracksList.Items.Count - 1) as ListBoxItem;
                var lastItemPos = containerLastItem.TranslatePoint(new Point(0, 0), sender as System.Windows.Controls.ListBox);
                if (position.Y > lastItemPos.Y) {
                    // simulate dragging above the last item
                    itemContainer = containerLastItem;
                    var border = FindChild<Border>(itemContainer);
                    if (border != null) {
                        border.BorderThickness = new Thickness(0, 2, 0, 0);
                        border.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
                        border.CornerRadius = new CornerRadius(0, 0, _borderCornerRadius, _borderCornerRadius);
                    }
                }
            }

            // May be null here, in which case a later drop uses index 0.
            currentlyHighlightedTargetItem = itemContainer;
        }

        e.Handled = true;
    }

    /// <summary>
    /// Press position relative to the root element; compared with the position in Tracks_MouseMove.
    /// </summary>
    Point m_dragStart = new Point(0, 0);
    bool m_dragging = false;  // the rows dragged are this list's own (a reorder), not another list's tracks
    List<int> m_draggedItemIndexes = null;  // if user selects several items, we store them here. Don't reset this member when drag is finished
    /// <summary>
    /// Records where the press was and which rows a drag would carry. A press outside every row
    /// clears the candidates. Exactly Shift extends the model selection; for example, with {5,6}
    /// selected, clicking row 2 gives {2,3,4,5} and clicking row 9 gives {6,7,8,9}. Clicking inside
    /// the selected range changes nothing.
    /// </summary>
    private void DragPreviewMouseDown(object sender, MouseButtonEventArgs e) {
        if (ViewData == null) {
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            return;
        }

				m_dragStart = e.GetPosition(null);  // store the location of the mouse relatively to the screen
        int idx = GetTracksListItemIndex(e.GetPosition(sender as System.Windows.Controls.ListBox));

        if (idx < 0) {
            // we didn't click the tracks list
            m_draggedItemIndexes = null;
        }
        else {
            ModifierKeys modifiers = Keyboard.PrimaryDevice.Modifiers;
						// Requires exactly Shift, so Shift+Ctrl doesn't extend here.
						if (modifiers == ModifierKeys.Shift) {
                // extend selection range
                if (viewData.SelectedRows.Count > 0) {
                    int firstSelectedRow = viewData.SelectedRows.Min();
                    if (idx >= 0 && idx < firstSelectedRow) {
                        var indexes = new List<int>();
                        for (int i = idx; i <= firstSelectedRow; i++) {
                            // Grouping rows and entries that are not ClrTrack are left out of the
                            // range.
                            if (i >= 0 && i < viewData.Tracks.Count && viewData.Tracks[i] is ClrTrack && !(viewData.Tracks[i] as ClrTrack).GroupingRow) {
                                indexes.Add(i);
                            }
                        }
                        viewData.SelectedRows = indexes;
                        SetSelection();
                    }
                    else if (idx >= 0) {
                        int lastSelectedRow = viewData.SelectedRows.Max();
                        if (lastSelectedRow < idx) {
                            var indexes = new List<int>();
                            for (int i = lastSelectedRow; i <= idx; i++) {
                                if (i >= 0 && i < viewData.Tracks.Count && viewData.Tracks[i] is ClrTrack && !(viewData.Tracks[i] as ClrTrack).GroupingRow) {
                                    indexes.Add(i);
                                }
                            }
                            viewData.SelectedRows = indexes;
                            SetSelection();
                        }
                    }
                    e.Handled = true;
                }
            }

            // A press on an unselected row drags that row alone; a press on a selected row drags a
            // copy of every selected row.
            if (!viewData.SelectedRows.Contains(idx)) {
                // mouse down on unselected item, change selection
                m_draggedItemIndexes = new List<int>(1) { idx };
            }
            else {
                // found selected item(s)
                m_draggedItemIndexes = new List<int>();
                m_draggedItemIndexes.AddRange(viewData.SelectedRows);
            }
        }
    }

    /// <summary>
    /// Starts a drag once the button is held and the pointer has moved more than six times the
    /// system minimum drag distance on either axis; with a 4-pixel minimum that means more than 24
    /// pixels.
    /// </summary>
    private void Tracks_MouseMove(object sender, MouseEventArgs e) {
        if (ViewData == null) {
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            return;
        }

        var mousePos = e.GetPosition(null);
        Vector diff = m_dragStart - mousePos;  // in pixels
        if (e.LeftButton == MouseButtonState.Pressed && 
            (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance*6 || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance*6)) {
            // Drag distance as the mouse moves
            int idx = GetTracksListItemIndex(e.GetPosition(sender as System.Windows.Controls.ListBox));
            if (idx < 0) {
                // we didn't click the tracks list
                return;
            }

            // Reapplies a remembered multi-row set to the model and the ListBox so those rows show
            // as selected during the drag.
            if (m_draggedItemIndexes != null && m_draggedItemIndexes.Count > 1) {
                viewData.SelectedRows = m_draggedItemIndexes;
                SetSelection();
            }

            // Falls back to the row under the pointer when nothing was recorded at press time.
            if (m_draggedItemIndexes == null || m_draggedItemIndexes.Count == 0) {
                m_draggedItemIndexes = new List<int>(1) { idx };
            }

						// The data carries the row indexes, used for a reorder in this same pane,
						// and the serialized tracks, used when another target pastes them.
						var d = new DataObject();
            d.SetData("LorrovanTracksIndex", m_draggedItemIndexes);

            var tracks = viewData.selectedTracksJson(m_draggedItemIndexes);
            if (tracks == null) {
                // happen sometimes
                return;
            }

            d.SetData("LorrovanTracks", tracks);

            DragDropEffects effect = DragDropEffects.None;
            // The playlist editor offers copy and move, the library offers move only when
            // reordering is allowed, and every other view offers copy only.
            switch (viewData.ViewType) {
                case TracksListView.Type.PlaylistEditor:
                    effect = DragDropEffects.Copy | DragDropEffects.Move;
                    break;
                case TracksListView.Type.Library:
                    effect = DragDropEffects.Copy;

                    if (viewData.canReorderTracks()) {
                        // sorting must be enabled
                        effect |= DragDropEffects.Move;
                    }
                    break;
                default:
                    effect = DragDropEffects.Copy;
                    break;
            }

            // start dragging
            m_dragging = true;
            DragDrop.DoDragDrop(this, d, effect);
            m_dragging = false;
            e.Handled = true;
        }
    }

    /// <summary>
    /// The insert index is 0 unless a row is marked. With a row marked, it is the row under the
    /// pointer, or one past the marked row when the pointer is over empty space; with the last row
    /// (index 9) marked and the pointer below it, the index is 10. It is never negative, so the
    /// ulong casts below are safe.
    /// </summary>
    private void Tracks_Drop(object sender, DragEventArgs e) {
        if (ViewData == null) {
            e.Handled = true;
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            e.Handled = true;
            return;
        }

        int idx = 0;
        if (currentlyHighlightedTargetItem != null) {
            // empty area a bottom of the tracks list will drop track at the end of the list
            idx = GetTracksListItemIndex(e.GetPosition(sender as System.Windows.Controls.ListBox));
            if (idx < 0) {
                idx = TracksList.ItemContainerGenerator.IndexFromContainer(currentlyHighlightedTargetItem) + 1;
            }
        }

        // Files are checked first, then a reorder of this list's own rows, then pasted tracks,
        // then a playlist.
        if (viewData.canDropFiles() && e.Data.GetDataPresent(DataFormats.FileDrop)) {
            string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
            viewData.dropFiles(new List<string>(filenames), (ulong)idx);
        }
        else if (m_dragging && viewData.canReorderTracks() && e.Data.GetDataPresent("LorrovanTracksIndex")) { 
            var indexes = e.Data.GetData("LorrovanTracksIndex") as List<int>;
            viewData.reorderTracks(indexes, idx);
        }
        else if (e.Data.GetDataPresent("LorrovanTracks")) {
            // A paste gets no insert index.
            viewData.pasteTracks(e.Data.GetData("LorrovanTracks") as string);
        }
        else if (e.Data.GetDataPresent("LorrovanPlaylist")) {
            var playlist = e.Data.GetData("LorrovanPlaylist");
            if (playlist is ClrPlaylist) {
                viewData.dropPlaylist((ClrPlaylist)playlist, (ulong)idx);
            }
        }

        // reset highlight
        if (currentlyHighlightedTargetItem != null) {
            var border = FindChild<Border>(currentlyHighlightedTargetItem);
            if (border != null) {
                border.BorderThickness = new Thickness(0);
                border.BorderBrush = null;
                border.CornerRadius = new CornerRadius(_borderCornerRadius);
            }
        }
        currentlyHighlightedTargetItem = null;

        e.Handled = true;
    }

    #region Commands

    /// <summary>
    /// Puts the copied selection on the clipboard under a custom format, only when the view model
    /// allows copying.
    /// </summary>
    private void CommandCopyBinding_Executed(object sender, ExecutedRoutedEventArgs e) {
        if (ViewData == null) {
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            return;
        }

        if (viewData.canCopy()) {
            Clipboard.SetData("com.lorrovan.librarytracksitemtype", viewData.copySelection());
        }
    }

    /// <summary>
    /// Same as copy, but takes the data from cutSelection.
    /// </summary>
    private void CommandCutBinding_Executed(object sender, ExecutedRoutedEventArgs e) {
        if (ViewData == null) {
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            return;
        }

        if (viewData.canCut()) {
            Clipboard.SetData("com.lorrovan.librarytracksitemtype", viewData.cutSelection());
        }
    }

    /// <summary>
    /// Reads the same custom format back as a string, which is null when the clipboard holds none,
    /// and lets canPaste decide.
    /// </summary>
    private void CommandPastBinding_Executed(object sender, ExecutedRoutedEventArgs e) {
        if (ViewData == null) {
            return;
        }

        var viewData = ViewData as TracksListView;
        if (viewData == null) {
            return;
        }

        string clipboard = Clipboard.GetData("com.lorrovan.librarytracksitemtype") as string;
        if (viewData.canPaste(clipboard)) {
            viewData.pasteTracks(clipboard);
        }
    }

    #endregion

    /// <summary>
    /// Takes focus on mouse down so that keyboard input and the command bindings reach this
    /// control.
    /// </summary>
    private void UserControl_MouseDown(object sender, MouseButtonEventArgs e) {
        Focus();
    }

    /// <summary>
    /// Forwards to toolbarAction2 on the playing pane view, if there is one.
    /// </summary>
    private void PrunePlayqueueButton_Click(object sender, RoutedEventArgs e) {
        (DataContext as LorrovanController)?.playingTracksPaneView?.toolbarAction2();
    }

    /// <summary>
    /// Forwards to toolbarAction1 on the playing pane view, if there is one.
    /// </summary>
    private void AutoplayButton_Click(object sender, RoutedEventArgs e) {
        (DataContext as LorrovanController)?.playingTracksPaneView?.toolbarAction1();
    }
}
