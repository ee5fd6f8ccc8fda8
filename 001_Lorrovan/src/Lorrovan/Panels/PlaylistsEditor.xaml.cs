/*
 * Code-behind for a playlist tree panel that turns WPF input events into calls on the
 * PlaylistsView held in DataContext. A double-click or the rename menu puts one ClrPlaylist into
 * edit mode, tracked in EditItem and mirrored in IsInEditMode, and the edit TextBox's key and
 * focus handlers end that mode. Dragging the selected playlist starts a drag under the
 * "LorrovanPlaylist" format. The drag-over handlers choose Move, Copy or None through the view's
 * Can methods and outline the target item, and the drop handlers then perform the move, copy or
 * track drop. Selection, expand and collapse events are passed to the view, and a saved horizontal
 * offset keeps BringIntoView from shifting the tree sideways.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Lorrovan.Data;
using Lorrovan.View;
using Lorrovan.Resources;

namespace Lorrovan.Panels
{
	/// <summary>
	/// Logique d'interaction pour PlaylistsEditor.xaml
	/// </summary>
	///
	public partial class PlaylistsEditor : UserControl, INotifyPropertyChanged
    {
		/// <summary>
		/// Playlist whose name is being edited, or null when no rename is in progress. Every path
		/// that ends an edit clears the item's IsInEditMode flag, raises the change and sets this
		/// back to null.
		/// </summary>
		private ClrPlaylist EditItem = null;
		private bool isInEditMode = false;
		/// <summary>
		/// Text the edit box held when it became visible; Escape writes it back so a cancelled
		/// rename leaves the name unchanged.
		/// </summary>
		private string oldText = null;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Panel-wide flag that mirrors whether a rename is active. The setter raises
		/// PropertyChanged on every assignment, even when the value does not change.
		/// </summary>
		public bool IsInEditMode
		{
			get { return isInEditMode; }
			set
			{
				isInEditMode = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsInEditMode"));
			}
		}

		/// <summary>
		/// Horizontal offset captured just before a tree item asks to be brought into view. The
		/// next ScrollChanged restores it while treeViewResetHorizScroll is true.
		/// </summary>
		private double treeViewHorizScrollPos = 0;
		private bool treeViewResetHorizScroll = false;
		/// <summary>
		/// Left-button press position relative to PlayListTreeView. PlayList_MouseMove measures
		/// drag distance from this point.
		/// </summary>
		private Point _lastMouseDown;
		/// <summary>
		/// Tree item that currently has the drop-target border, so the next drag event can clear it
		/// before it outlines another item.
		/// </summary>
		private TreeViewItem _currentlyHighlightedTargetItem;
		/// <summary>
		/// ScrollViewer from the tree's template. It is looked up on the first bring-into-view
		/// request and kept, so the ScrollChanged handler is attached only once.
		/// </summary>
		private ScrollViewer treeViewScrollViewer = null;

		public PlaylistsEditor()
		{
			InitializeComponent();
		}

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Gives the tree keyboard focus once the panel is loaded, so arrow keys act on it
            // without a click first.
            Keyboard.Focus(PlayListTreeView);
        }

        private void PlaylistEditor_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scv = (ScrollViewer)sender;
            // Delta is positive when the wheel turns away from the user, so one notch of 120
            // lowers the offset by 120 and scrolls up. Marking the event handled keeps nested
            // controls from scrolling as well.
            scv.ScrollToVerticalOffset(scv.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        private void ShowPlaylistAddMenu_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is Button)) return;

            if ((sender as Button).DataContext != null && (sender as Button).DataContext is ClrPlaylist)
            {
                ClrPlaylist entry = (sender as Button).DataContext as ClrPlaylist;
                List<MenuElement> menuItems = new List<MenuElement>();
                // A playlist tied to a streaming service gets one entry, whose label comes from
                // the playlist itself. Any other playlist gets four local choices. The Tag strings
                // are the keys PlaylistAddMenuMenuItem_Click switches on, and CommandParameter
                // carries the parent playlist.
                if (entry.streamingService != null)
                {
                    menuItems.Add(new MenuElement()
                    {
                        Name = entry.AddToStreamingMenuItem(),
                        Tag = "streaming",
                        CommandParameter = entry
                    });
                }
                else
                {
                    menuItems.Add(new MenuElement()
                    {
                        Name = CoreResources.PlaylistsAddNormal,
                        Tag = "normal",
                        CommandParameter = entry
                    });
                    menuItems.Add(new MenuElement()
                    {
                        Name = CoreResources.PlaylistsAddSmart,
                        Tag = "smart",
                        CommandParameter = entry
                    });
                    menuItems.Add(new MenuElement()
                    {
                        Name = CoreResources.PlaylistsAddFolder,
                        Tag = "folder",
                        CommandParameter = entry
                    });
                    menuItems.Add(new MenuElement()
                    {
                        Name = CoreResources.PlaylistsImportPlaylist,
                        CommandParameter = entry,
                        Tag = "import"
                    });
                }

                ((sender as Button).ContextMenu).ItemsSource = menuItems;
                (sender as Button).ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Sends a clicked add-menu entry to the view according to its Tag, with the parent
        /// playlist taken from CommandParameter. The "streaming" entry also creates a normal-type
        /// playlist, placed under the streaming parent. An unknown Tag does nothing.
        /// </summary>
        internal void PlaylistAddMenuMenuItem_Click(object sender, RoutedEventArgs e)
        {
			if(sender is MenuItem menuItem)
			{
				switch ((menuItem).Tag as string)
				{
					case "normal":
						(DataContext as Lorrovan.View.PlaylistsView).createPlaylist(ClrPlaylist.Type.normal, (menuItem).CommandParameter as ClrPlaylist);
						break;
					case "smart":
						(DataContext as Lorrovan.View.PlaylistsView).createPlaylist(ClrPlaylist.Type.smart, (menuItem).CommandParameter as ClrPlaylist);
						break;
					case "folder":
						(DataContext as Lorrovan.View.PlaylistsView).createPlaylist(ClrPlaylist.Type.folder, (menuItem).CommandParameter as ClrPlaylist);
						break;
					case "import":
						(DataContext as Lorrovan.View.PlaylistsView).importPlaylist((menuItem).CommandParameter as ClrPlaylist);
						break;
					case "streaming":
						(DataContext as Lorrovan.View.PlaylistsView).createPlaylist(ClrPlaylist.Type.normal, (menuItem).CommandParameter as ClrPlaylist);
						break;
				}
			}
        }

        /// <summary>
        /// The edit TextBox becomes visible when the item's IsInEditMode turns on. Focusing it and
        /// selecting all lets typing replace the name at once, and the text saved here is the value
        /// Escape restores.
        /// </summary>
        private void EditableTextBoxHeader_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.IsVisible)
            {
                tb.Focus();
                tb.SelectAll();
				oldText = tb.Text;
            }
        }

        private void EditableTextBoxHeader_KeyDown(object sender, KeyEventArgs e)
        {
            if(!(sender is TextBox))return;

			TextBox tb = sender as TextBox;
			// Enter commits the edit: the panel flag is cleared, the view renames EditItem to the
			// typed text, and then the item leaves edit mode so its display switches back.
			if (e.Key == Key.Enter)
			{
				IsInEditMode = false;
				(DataContext as PlaylistsView).RenamePlaylist(EditItem, tb.Text);
				EditItem.IsInEditMode = false;
				EditItem.NotifyPropertyChanged("IsInEditMode");
				EditItem = null;
			}
			// Escape cancels the edit: the box gets its starting text back and edit mode ends
			// without a call to the view, so the stored name stays the same.
			if (e.Key == Key.Escape)
			{
				tb.Text = oldText;
				IsInEditMode = false;
				EditItem.IsInEditMode = false;
				EditItem.NotifyPropertyChanged("IsInEditMode");
				EditItem = null;
			}
		}

        /// <summary>
        /// Losing focus ends the edit without a rename. The null check covers the case where Enter
        /// or Escape has already cleared EditItem.
        /// </summary>
        private void EditableTextBoxHeader_LostFocus(object sender, RoutedEventArgs e)
        {
			if (EditItem != null)
			{
				EditItem.IsInEditMode = false;
				EditItem.NotifyPropertyChanged("IsInEditMode");
				EditItem = null;
			}
			IsInEditMode = false;
        }

        private void textBlockHeaderSelected_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
			// Hit-tests at the pointer position instead of using sender, so the type check below
			// applies to the exact element under the mouse.
			var element = PlayListTreeView.InputHitTest(e.GetPosition(PlayListTreeView));
			if(element == null)return;

			// A rename starts only on a double-click whose hit element is exactly a TextBlock, and
			// only for smart, normal, folder and searchResults playlists. Other types ignore the
			// click. Marking the event handled stops it from reaching other handlers.
			if (element.GetType() == typeof(TextBlock) && e.ClickCount == 2)
            {
                ClrPlaylist Item = (((TextBlock)element).DataContext as ClrPlaylist);
                if (Item.type == ClrPlaylist.Type.smart || Item.type == ClrPlaylist.Type.normal || Item.type == ClrPlaylist.Type.folder || Item.type == ClrPlaylist.Type.searchResults)
                {
                    EditItem = Item;
                    EditItem.IsInEditMode = true;
                    EditItem.NotifyPropertyChanged("IsInEditMode");
                    IsInEditMode = true;
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Climbs the visual tree from source, testing source itself first, until it finds a
        /// TreeViewItem. Returns null if it passes the root without one.
        /// </summary>
        private static TreeViewItem FindTreeItem(DependencyObject source)
        {
            while (source != null && !(source is TreeViewItem))
                source = VisualTreeHelper.GetParent(source);
            return source as TreeViewItem;
        }

        /// <summary>
        /// Starts a rename from the item's context menu. The menu item's CommandParameter must be
        /// the ContextMenu, whose PlacementTarget is the header TextBlock bound to the playlist.
        /// Unlike the double-click path, this path does not check the playlist type.
        /// </summary>
        private void PlayListItemRename_Click(object sender, RoutedEventArgs e)
        {
            var sm = sender as MenuItem;
            if (sm != null)
            {
                var cm = sm.CommandParameter as ContextMenu;
                if (cm != null)
                {
                    var tb = cm.PlacementTarget as TextBlock;
                    if (tb != null)
                    {
                        EditItem = (tb).DataContext as ClrPlaylist;
                        EditItem.IsInEditMode = true;
                        EditItem.NotifyPropertyChanged("IsInEditMode");
                        IsInEditMode = true;
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each item action reads the playlist from the clicked control's DataContext and hands it
        /// to the view. The menu delete and the button delete both call deletePlaylist.
        /// </summary>
        private void PlayListItemMenuDelete_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as Lorrovan.View.PlaylistsView).deletePlaylist((sender as MenuItem).DataContext as ClrPlaylist);
        }

        private void PlayListItemShortcut_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as Lorrovan.View.PlaylistsView).shortcutPlaylist((sender as ToggleButton).DataContext as ClrPlaylist);
        }

        private void PlayListItemDelete_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as Lorrovan.View.PlaylistsView).deletePlaylist((sender as Button).DataContext as ClrPlaylist);
        }

        /// <summary>
        /// Clears the drop-target outline when the drag leaves, so a cancelled drag leaves no
        /// border behind.
        /// </summary>
        private void PlayList_DragLeave(object sender, DragEventArgs e)
        {
            if (_currentlyHighlightedTargetItem != null)
            {
                _currentlyHighlightedTargetItem.BorderBrush = null;
                _currentlyHighlightedTargetItem.BorderThickness = new Thickness(0);
            }
            _currentlyHighlightedTargetItem = null;
        }

        private void PlayList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                _lastMouseDown = e.GetPosition(PlayListTreeView);
            }
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has moved more than six
        /// times the system minimum drag distance from the press point. With a 4-pixel minimum,
        /// that means more than 24 pixels on either axis.
        /// </summary>
        private void PlayList_MouseMove(object sender, MouseEventArgs e)
        {
            // Any exception during the drag is caught and ignored, including a failed cast when
            // the selected item is not a ClrPlaylist.
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    Point currentPosition = e.GetPosition(PlayListTreeView);
                    if ((Math.Abs(currentPosition.X - _lastMouseDown.X) > SystemParameters.MinimumHorizontalDragDistance * 6) ||
                        (Math.Abs(currentPosition.Y - _lastMouseDown.Y) > SystemParameters.MinimumVerticalDragDistance * 6))
                    {
                        // The drag carries the selected playlist, not the item under the pointer.
                        // SelectedValue is stored under the "LorrovanPlaylist" format that the
                        // drag-over and drop handlers look for.
                        ClrPlaylist entry = (ClrPlaylist)PlayListTreeView.SelectedItem;
                        if (entry != null)
                        {
                            DataObject dragData = new DataObject();
                            dragData.SetData("LorrovanPlaylist", PlayListTreeView.SelectedValue);
                            // DoDragDrop blocks until the drop completes or is cancelled; the
                            // returned effect is not used afterwards.
                            DragDropEffects effects = DragDrop.DoDragDrop(PlayListTreeView, dragData, DragDropEffects.Copy | DragDropEffects.Move);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Scrolls automatically during a drag when the pointer is within 25 units of sender's top
        /// or bottom edge, by the distance the pointer is inside that band. With y at 10 the list
        /// scrolls up 15; with an ActualHeight of 300 and y at 290 it scrolls down 15.
        /// </summary>
        private void container_PreviewDragOver(object sender, DragEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;
            if (fe == null) return;
            // The first ScrollViewer found below sender in the visual tree is the one that
            // scrolls; if there is none, nothing happens.
            ScrollViewer scrollviewer = findChildOfType<ScrollViewer>(fe);
            if (scrollviewer == null) return;
            var y = e.GetPosition(fe).Y;
            if (y < 25) // Top of visible list? 
            {
                if (scrollviewer != null)
                {
                    double dy = 25 - y;
                    scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - dy);
                }
            }
            else if (y > fe.ActualHeight - 25) // Bottom of visible list?
            {
                if (scrollviewer != null)
                {
                    double dy = y - (fe.ActualHeight - 25);
                    scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset + dy);
                }
            }
        }
        /// <summary>
        /// Depth-first search of the visual tree below parent. Each child is tested before the
        /// search descends into it, so the first match in child order is returned. Parent itself is
        /// never tested.
        /// </summary>
        static TChild findChildOfType<TChild>(DependencyObject parent)
            where TChild : DependencyObject
        {
            if (parent == null) return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                var result = (child as TChild) ?? findChildOfType<TChild>(child);
                if (result != null) return result;
            }

            return null;
        }
        /// <summary>
        /// Chooses the drag effect for the tree item under the pointer and outlines that item when
        /// a drop would be accepted. The event is always marked handled, and an exception leaves
        /// whatever effect had been set up to that point.
        /// </summary>
        private void PlayList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // The item under the pointer comes from OriginalSource, the innermost element hit,
                // walked up to its TreeViewItem.
                TreeViewItem tvi = GetNearestContainer(e.OriginalSource as UIElement);
                if (tvi == null || !(tvi.DataContext is ClrPlaylist))
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                    return;
                }
                ClrPlaylist playlist = tvi.DataContext as ClrPlaylist;

                if(e.Data.GetDataPresent("LorrovanPlaylist"))
                {
                    object data = e.Data.GetData("LorrovanPlaylist");
                    e.Effects = DragDropEffects.None;
                    // Playlists can be dropped only onto folders or onto source groups without a
                    // streaming service; every other target keeps the None effect.
                    if(data is ClrPlaylist && (playlist.type == ClrPlaylist.Type.folder || (playlist.type == ClrPlaylist.Type.sourceGroup && playlist.streamingService == null)))
                    {
                        // Without Ctrl, an allowed move wins. Holding Ctrl, or a move the view
                        // refuses, falls back to Copy when the view allows copying.
                        if ((e.KeyStates & DragDropKeyStates.ControlKey) != DragDropKeyStates.ControlKey && (DataContext as PlaylistsView).CanMovePlaylist(data as ClrPlaylist, playlist))
                        {
                            e.Effects = DragDropEffects.Move;
                        }
                        else if((DataContext as PlaylistsView).CanCopyPlaylist(data as ClrPlaylist, playlist))
                        {
                            e.Effects = DragDropEffects.Copy;
                        }
                    }
                }
                else if(e.Data.GetDataPresent("LorrovanTracks"))
                {
                    object data = e.Data.GetData("LorrovanTracks");
                    // Track data must arrive as a string, and the view decides whether those
                    // tracks can be copied into this playlist.
                    if(!(data is string))
                    {
                        e.Effects = DragDropEffects.None;
                        e.Handled = true;
                        return;
                    }
                    e.Effects = (DataContext as PlaylistsView).canDropTracksOnPlaylist(playlist, data as string) ? DragDropEffects.Copy : DragDropEffects.None;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }

                // The previous outline is removed first so only one item is highlighted at a time.
                // The new item gets the ColorControlHighlighted resource brush only when some
                // effect is allowed.
                if (_currentlyHighlightedTargetItem != null)
                {
                    _currentlyHighlightedTargetItem.BorderBrush = null;
                    _currentlyHighlightedTargetItem.BorderThickness = new Thickness(0);
                }

                if (e.Effects != DragDropEffects.None)
                {
                    tvi.BorderThickness = new Thickness(2, 2, 2, 2);
                    tvi.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
                    _currentlyHighlightedTargetItem = tvi;
                }
            }
            catch (Exception)
            {
            }
            e.Handled = true;
        }

        /// <summary>
        /// Performs the drop on the tree item under the pointer. If an inner element has already
        /// handled the event, it is ignored so the drop is not applied twice.
        /// </summary>
        private void PlayList_Drop(object sender, DragEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            try
            {
                TreeViewItem tvi = GetNearestContainer(e.OriginalSource as UIElement);
                if (!(tvi != null && tvi.DataContext != null) || !(tvi.DataContext is ClrPlaylist))
                {
                    return;
                }
                ClrPlaylist playlist = tvi.DataContext as ClrPlaylist;
                // Track drops are checked before playlist drops. The string passed to the view is
                // null if the data has some other type.
                if(e.Data.GetDataPresent("LorrovanTracks"))
                {
                    string data = e.Data.GetData("LorrovanTracks") as string;
                    (DataContext as PlaylistsView).dropTracksOnPlaylist(playlist, data);
                    e.Effects = DragDropEffects.Copy;
                }
                else if (e.Data.GetDataPresent("LorrovanPlaylist") && (playlist.type == ClrPlaylist.Type.folder || (playlist.type == ClrPlaylist.Type.sourceGroup && playlist.streamingService == null)))
                {
                    object data = e.Data.GetData("LorrovanPlaylist");
                    if (data is ClrPlaylist)
                    {
                        // Move is tried first and needs the Move bit in the allowed effects, no
                        // Ctrl key and the view's consent; otherwise Copy is tried. The reported
                        // effect is None when the view's MovePlaylist or CopyPlaylist returns
                        // false.
                        if((e.Effects & DragDropEffects.Move) == DragDropEffects.Move && (e.KeyStates & DragDropKeyStates.ControlKey) != DragDropKeyStates.ControlKey && (DataContext as PlaylistsView).CanMovePlaylist(data as ClrPlaylist, playlist))
                        {
                            e.Effects = (DataContext as PlaylistsView).MovePlaylist(data as ClrPlaylist, playlist) ? DragDropEffects.Move : DragDropEffects.None;
                        }
                        else if((e.Effects & DragDropEffects.Copy) == DragDropEffects.Copy && (DataContext as PlaylistsView).CanCopyPlaylist(data as ClrPlaylist, playlist))
                        {
                            e.Effects = (DataContext as PlaylistsView).CopyPlaylist(data as ClrPlaylist, playlist) ? DragDropEffects.Copy : DragDropEffects.None;
                        }

                        // The target is expanded afterwards so the moved or copied playlist is
                        // visible under it.
                        if(!playlist.expanded)
                        {
                            (DataContext as Lorrovan.View.PlaylistsView).setExpand(playlist, true);
                        }
                    }
                }
                
                // Clears the outline that PlayList_DragOver left.
                if (_currentlyHighlightedTargetItem != null)
                {
                    _currentlyHighlightedTargetItem.BorderBrush = null;
                    _currentlyHighlightedTargetItem.BorderThickness = new Thickness(0);
                }
                _currentlyHighlightedTargetItem = null;
            }
            catch(Exception)
            {

            }
            e.Handled = true;
        }

        private void PlaylistRoot_DragLeave(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Dropping on the area outside any item means moving the playlist to the top level, which
        /// the view checks with a null parent. Only Move is offered here, never Copy.
        /// </summary>
        private void PlaylistRoot_DragOver(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.None;
            if (e.Data.GetDataPresent("LorrovanPlaylist"))
            {
                object data = e.Data.GetData("LorrovanPlaylist");
                if (data is ClrPlaylist)
                {
                    e.Effects = e.Effects = (DataContext as PlaylistsView).CanMovePlaylist(data as ClrPlaylist, null) ? DragDropEffects.Move : DragDropEffects.None;
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Handled is set first so the event stops here even when the data is not a playlist. The
        /// move to the top level is requested with a null parent.
        /// </summary>
        private void PlaylistRoot_Drop(object sender, DragEventArgs e)
        {
            e.Handled = true;
            if (e.Data.GetDataPresent("LorrovanPlaylist"))
            {
                object data = e.Data.GetData("LorrovanPlaylist");
                if (data is ClrPlaylist)
                {
                    (DataContext as PlaylistsView).MovePlaylist(data as ClrPlaylist, null);
                }
            }
        }
        /// <summary>
        /// Returns the nearest ancestor of child that is a TObject, without testing child itself.
        /// The walk returns null at the root or at a parent that is not a UIElement.
        /// </summary>
        private static TObject FindVisualParent<TObject>(UIElement child) where TObject : UIElement
        {
            if (child == null)
            {
                return null;
            }

            UIElement parent = VisualTreeHelper.GetParent(child) as UIElement;

            while (parent != null)
            {
                TObject found = parent as TObject;
                if (found != null)
                {
                    return found;
                }
                else
                {
                    parent = VisualTreeHelper.GetParent(parent) as UIElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Bringing an item into view can scroll sideways as well as vertically. The current
        /// horizontal offset is saved and the flag set so the next ScrollChanged restores it,
        /// leaving only the vertical scroll. The scroll viewer is found once by its template part
        /// name and then cached.
        /// </summary>
        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            if (treeViewScrollViewer == null)
            {
                treeViewScrollViewer = (PlayListTreeView.Template).FindName("_tv_scrollviewer_", PlayListTreeView) as ScrollViewer;
                if (treeViewScrollViewer != null) treeViewScrollViewer.ScrollChanged += TreeViewScrollViewerScrollChanged;
            }
            treeViewResetHorizScroll = true;
            treeViewHorizScrollPos = treeViewScrollViewer.HorizontalOffset;
        }

        /// <summary>
        /// Restores the saved horizontal offset once, then clears the flag so later scrolling by
        /// the user is not affected.
        /// </summary>
        private void TreeViewScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (treeViewResetHorizScroll)
            {
                 treeViewScrollViewer.ScrollToHorizontalOffset(treeViewHorizScrollPos);
            }
            treeViewResetHorizScroll = false;
        }

        /// <summary>
        /// The first selection after the view sets InitialScrollToSelected only scrolls the item
        /// into view and clears that flag; it does not tell the view to select the playlist. Later
        /// selections pass the playlist to selectPlaylist, except source groups, which are
        /// deselected and return early.
        /// </summary>
        private void TreeViewItem_Selected(object sender, RoutedEventArgs e)
        {
			TreeViewItem tvi = sender as TreeViewItem;
            if (tvi != null && DataContext is Lorrovan.View.PlaylistsView && (DataContext as Lorrovan.View.PlaylistsView).InitialScrollToSelected == true)
            {
                (tvi).BringIntoView();
                if (this.DataContext is Lorrovan.View.PlaylistsView)
                {
                    (DataContext as Lorrovan.View.PlaylistsView).InitialScrollToSelected = false;
                }
                e.Handled = true;
            }
            else
            if (this.DataContext is Lorrovan.View.PlaylistsView)
            {
                ClrPlaylist entry = (tvi).DataContext as ClrPlaylist;
                if(entry.type == ClrPlaylist.Type.sourceGroup)
                {
                    tvi.IsSelected = false;
                    e.Handled = true;
                    return;
                }
                (this.DataContext as Lorrovan.View.PlaylistsView).selectPlaylist((tvi).DataContext as ClrPlaylist);
                (tvi).BringIntoView();
                e.Handled = true;
            }

			// Any selection change that reaches this point ends a rename in progress without
			// saving it.
			if (EditItem != null)
			{
				EditItem.IsInEditMode = false;
				EditItem.NotifyPropertyChanged("IsInEditMode");
				EditItem = null;
			}
			IsInEditMode = false;
		}

        /// <summary>
        /// OriginalSource is the item that actually collapsed or expanded. These routed events
        /// bubble, so sender can be an ancestor item.
        /// </summary>
        private void TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
        {
            var entry = ((e.OriginalSource as TreeViewItem).DataContext as ClrPlaylist);
            (this.DataContext as Lorrovan.View.PlaylistsView).setExpand(entry, false);
        }

        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            var entry = ((e.OriginalSource as TreeViewItem).DataContext as ClrPlaylist);
            (this.DataContext as Lorrovan.View.PlaylistsView).setExpand(entry, true);
        }
        /// <summary>
        /// Toggles the playlist's expanded state through the view and raises a change for
        /// "expanded" so bound controls refresh.
        /// </summary>
        private void Expander_Click(object sender, RoutedEventArgs e)
        {
            var entry = ((e.OriginalSource as ToggleButton).DataContext as ClrPlaylist);
            (this.DataContext as Lorrovan.View.PlaylistsView).setExpand(entry, !entry.expanded);
            entry.NotifyPropertyChanged("expanded");
        }

        /// <summary>
        /// Exports through a save dialog that proposes the playlist name with an ".m3u" extension.
        /// </summary>
        private void PlayListItemExport_Click(object sender, RoutedEventArgs e)
        {
            if(!((sender as MenuItem).DataContext is ClrPlaylist))return;

			var playlist = (sender as MenuItem).DataContext as ClrPlaylist;
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.FileName = playlist.name + ".m3u";
            saveFileDialog.DefaultExt = ".m3u";
            saveFileDialog.Filter = CoreResources.PlaylistsExportTypes;
            // ValidateNames makes the dialog reject invalid file names. After OK, the two boolean
            // arguments come from the 1-based FilterIndex minus one, because subtraction binds
            // tighter than &. The first argument is true when bit 0 is clear, and the second when
            // bit 1 is clear. Filters 1 to 4 give true/true, false/true, true/false and
            // false/false.
            saveFileDialog.ValidateNames = true;
            // Show save file dialog box
            Nullable<bool> result = saveFileDialog.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                (DataContext as PlaylistsView).exportPlaylist(playlist, saveFileDialog.FileName, (saveFileDialog.FilterIndex - 1 & 0x1) == 0, (saveFileDialog.FilterIndex - 1 & 0x2) == 0);
            }
        }

		/// <summary>
		/// Walks up from element, testing element itself first, to the nearest TreeViewItem.
		/// Returns null if it reaches the root, or a parent that is not a UIElement, before finding
		/// one.
		/// </summary>
		private TreeViewItem GetNearestContainer(UIElement element)
		{
			// Walk up the element tree to the nearest tree view item.
			TreeViewItem container = element as TreeViewItem;
			while ((container == null) && (element != null))
			{
				element = VisualTreeHelper.GetParent(element) as UIElement;
				container = element as TreeViewItem;
			}
			return container;
		}
	}
}
