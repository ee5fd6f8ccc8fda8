/*
 * Lays out a folder tree beside a detail pane and passes tree actions to the FoldersBrowseView in
 * DataContext. Expanding, collapsing or clicking an expander calls expandFolder with the wanted
 * state, and the splitter's final width is written back to the view. On Loaded the view receives
 * UpdateDetailView as a callback. That callback fills the detail pane with a Tracks or Albums
 * control for the view's FolderContentsView. A More button opens its context menu filled from
 * MoreMenu, and choosing an item runs MoreMenuAction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.MainViews
{
	/// <summary>
	/// Logique d'interaction pour FoldersBrowse.xaml
	/// </summary>
	public partial class FoldersBrowse : UserControl
	{
		/// <summary>
		/// Handed on to each Tracks or Albums control that UpdateDetailView builds.
		/// </summary>
		public Lorrovan.View.MainStackView ParentStackViewData
		{
			get { return (Lorrovan.View.MainStackView)GetValue(ParentStackViewDataProperty); }
			set { SetValue(ParentStackViewDataProperty, value); }
		}

		// Using a DependencyProperty as the backing store for ParentStackViewData.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty ParentStackViewDataProperty =
			DependencyProperty.Register("ParentStackViewData", typeof(Lorrovan.View.MainStackView), typeof(FoldersBrowse));

		public FoldersBrowse()
		{
			InitializeComponent();
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			Keyboard.Focus(FoldersTreeView);
		}

		private void TreeViewGridSplitter_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
		{
			(this.DataContext as FoldersBrowseView).TreeViewWidth = TreeViewPane.ActualWidth;
		}

		private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			ScrollViewer scv = (ScrollViewer)sender;
			// The wheel delta is applied directly as a vertical offset: at offset 300, a one-notch
			// upward turn (delta 120) moves to 180. Handled stops inner elements from scrolling as
			// well.
			scv.ScrollToVerticalOffset(scv.VerticalOffset - e.Delta);
			e.Handled = true;
		}

		private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
		{
			TreeViewItem selectedTviItem = null;
			// The target is either the TreeViewItem itself or a ContentPresenter inside its
			// template; anything else is left to default handling.
			if (e.TargetObject is TreeViewItem)
			{
				selectedTviItem = e.TargetObject as TreeViewItem;
			}
			else
			{
				ContentPresenter cp = e.TargetObject as ContentPresenter;
				if (cp != null)
				{
					if (cp.TemplatedParent is TreeViewItem)
					{
						selectedTviItem = cp.TemplatedParent as TreeViewItem;
					}
				}
			}
			// Customize the behavior when this is a TreeViewItem:
			if (selectedTviItem != null)
			{
				// Stop page from scrolling when collapsing treeview items
				if (TreeViewPane.VerticalOffset <= 0)
					FoldersTreeView?.BringTreeViewItemIntoView(selectedTviItem, TreeViewPane);
				// Mark this request as handled so that the ScrollViewer
				// does not try to make the TreeViewItem header the MakeVisible rectangle:
				e.Handled = true;
			}
		}

		private void TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
		{
			// Expanded and Collapsed bubble up through ancestor items, so OriginalSource, not
			// sender, identifies the item that changed.
			ClrFolder eventEmitter = (e.OriginalSource as TreeViewItem).DataContext as ClrFolder;
			(this.DataContext as FoldersBrowseView).expandFolder(eventEmitter, false);
		}

		private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
		{
			ClrFolder eventEmitter = (e.OriginalSource as TreeViewItem).DataContext as ClrFolder;
			(this.DataContext as FoldersBrowseView).expandFolder(eventEmitter, true);
		}

		private void Expander_Click(object sender, RoutedEventArgs e)
		{
			// The new state is the opposite of the folder's stored expanded flag, not the toggle
			// button's own state.
			ClrFolder eventEmitter = (e.OriginalSource as System.Windows.Controls.Primitives.ToggleButton).DataContext as ClrFolder;
			(this.DataContext as FoldersBrowseView).expandFolder(eventEmitter, !eventEmitter.expanded);
		}

		public void UpdateDetailView()
		{
			Lorrovan.View.MainStackItemView detailViewData = ((this.DataContext as FoldersBrowseView).FolderContentsView);
			if (detailViewData == null)
			{
				DetailView.Content = null;
			}
			else
			{
				switch (detailViewData.ItemViewType)
				{
					case "TracksListView":
						// If the pane already shows a Tracks control bound to this same data, it
						// is kept and no new control is built.
						if (DetailView.Content != null && DetailView.Content is Tracks && (DetailView.Content as Tracks).DataContext == detailViewData)
						{
							return;
						}
						Tracks eventDataTracksView = new Tracks();
						eventDataTracksView.DataContext = detailViewData;
						eventDataTracksView.ViewData = detailViewData as View.TracksListView;
						eventDataTracksView.ParentStackViewData = ParentStackViewData;
						DetailView.Content = eventDataTracksView;
						break;
					case "AlbumsListView":
						if (DetailView.Content != null && DetailView.Content is Albums && (DetailView.Content as Albums).DataContext == detailViewData)
						{
							return;
						}
						Albums eventDataView = new Albums();
						eventDataView.DataContext = detailViewData;
						eventDataView.ViewData = detailViewData as View.AlbumsListView;
						eventDataView.ParentStackViewData = ParentStackViewData;
						DetailView.Content = eventDataView;
						break;
					default:
						DetailView.Content = null;
						break;
				}
			}
		}

		/// <summary>
		/// The button whose context menu is currently open, or null; set in MoreButton_Click and
		/// cleared when a menu closes.
		/// </summary>
		private FrameworkElement lastOpenContextMenuParent;

		private void FoldersBrowseControl_Loaded(object sender, RoutedEventArgs e)
		{
			(this.DataContext as FoldersBrowseView).UpdateDetailView = new VoidDelegate(UpdateDetailView);
			// Contents may already exist before the callback is registered, so the pane is filled
			// at once instead of waiting for the view to call back.
			if ((this.DataContext as FoldersBrowseView).FolderContentsView != null)
			{
				UpdateDetailView();
			}
		}

		private void MoreButton_Click(object sender, RoutedEventArgs e)
		{
			if ((this.DataContext as FoldersBrowseView).MoreMenu == null)
			{
				return;
			}
			if (lastOpenContextMenuParent != null)
			{
				// A menu still open from another button is closed before the new one opens.
				lastOpenContextMenuParent.ContextMenu.IsOpen = false;
				lastOpenContextMenuParent = null;
			}
			lastOpenContextMenuParent = sender as FrameworkElement;
			// ItemsSource gets a new list copied from MoreMenu, so later changes to the view's
			// collection do not appear in the open menu.
			lastOpenContextMenuParent.ContextMenu.ItemsSource = new System.Collections.Generic.List<View.MenuElement>((this.DataContext as FoldersBrowseView).MoreMenu);
			lastOpenContextMenuParent.ContextMenu.IsOpen = true;
		}

		private void MoreMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// The clicked item's DataContext, one MenuElement from that list, is the argument
			// handed to MoreMenuAction.
			var menuItem = (sender as MenuItem);
			(this.DataContext as FoldersBrowseView).MoreMenuAction.Execute((sender as MenuItem).DataContext);
		}

		private void MoreMenu_Closed(object sender, RoutedEventArgs e)
		{
			lastOpenContextMenuParent = null;
		}
	}
}
