/*
 * Code-behind for the source list panel: button clicks go to the LorrovanController found in
 * DataContext, mostly through its sourceListView, and track drags onto tree items are checked and
 * dropped through the same view. During a drag, DragOver puts a border on the tree item under the
 * pointer when the view accepts the tracks, and _currentlyHighlightedTargetItem remembers that
 * item so DragLeave, Drop or the next DragOver can clear the border.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lorrovan.Data;
using Lorrovan.Application;

namespace Lorrovan.Panels
{
	/// <summary>
	/// sourcelist.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class SourceList : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Tree item last given a highlight border by DragOver; set back to null by DragLeave and
		/// Drop.
		/// </summary>
		private System.Windows.Controls.TreeViewItem _currentlyHighlightedTargetItem;

		public SourceList()
		{
			InitializeComponent();
		}

		private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			ScrollViewer scv = (ScrollViewer)sender;
			// Subtracting the delta scrolls up on a forward wheel turn: offset 300 with delta 120
			// becomes 180. Marking the event handled keeps it from being handled further.
			scv.ScrollToVerticalOffset(scv.VerticalOffset - e.Delta);
			e.Handled = true;
		}

		private void SourceItemButton_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as LorrovanController).sourceListView?.selectItem((sender as Button).DataContext);
		}

		private void Expander_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as LorrovanController).sourceListView.toggleExpand((e.OriginalSource as System.Windows.Controls.Primitives.ToggleButton).DataContext as ClrSourceListItem);
		}

		private void PlayListItemShortcut_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as LorrovanController).sourceListView.unsetShortcut((sender as Button).DataContext as ClrSourceListItem);
		}

		private void PlayList_DragLeave(object sender, DragEventArgs e)
		{
			if (_currentlyHighlightedTargetItem != null)
			{
				_currentlyHighlightedTargetItem.BorderBrush = null;
				_currentlyHighlightedTargetItem.BorderThickness = new Thickness(0);
			}
			_currentlyHighlightedTargetItem = null;
		}

		private void PlayList_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				System.Windows.Controls.TreeViewItem tvItem = null;
				// The original source may be an element nested inside the item, so the walk up the
				// tree finds the enclosing TreeViewItem.
				tvItem = GetNearestContainer(e.OriginalSource as UIElement);

				if (tvItem == null || !(tvItem.DataContext is ClrSourceListItem))
				{
					e.Effects = DragDropEffects.None;
					e.Handled = true;
					return;
				}

				ClrSourceListItem targetItem = tvItem.DataContext as ClrSourceListItem;

				// Only a string payload under the "LorrovanTracks" format can be dropped, and the
				// controller's view decides for each target item whether it accepts it.
				if (e.Data.GetDataPresent("LorrovanTracks"))
				{
					Object data = e.Data.GetData("LorrovanTracks");
					if (!(data is string))
					{
						e.Effects = DragDropEffects.None;
						e.Handled = true;
						return;
					}
					else
					{
						e.Effects = (this.DataContext as LorrovanController).sourceListView.canDropTracksOnItem(targetItem, data as string) ? DragDropEffects.Copy : DragDropEffects.None;
					}
				}
				else
				{
					e.Effects = DragDropEffects.None;
				}

				// Clear previously highlighted TreeViewItem.
				if (_currentlyHighlightedTargetItem != null)
				{
					_currentlyHighlightedTargetItem.BorderBrush = null;
					_currentlyHighlightedTargetItem.BorderThickness = new Thickness(0);
				}

				// Highlight the currently highlighted TreeViewItem.
				if (e.Effects != DragDropEffects.None)
				{
					tvItem.BorderThickness = new Thickness(2, 2, 2, 2);
					// The border colour comes from the application resource
					// "ColorControlHighlighted"; the as-cast gives null if that resource isn't a
					// Brush.
					tvItem.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
					_currentlyHighlightedTargetItem = tvItem;
				}
			}
			catch (System.Exception)
			{
			}
			// Reached even after an exception, which the empty catch discards.
			e.Handled = true;
		}

		private void PlayList_Drop(object sender, DragEventArgs e)
		{
			// The drop is skipped if an earlier handler already handled it.
			if (e.Handled == false)
			{
				try
				{
					System.Windows.Controls.TreeViewItem tvItem = GetNearestContainer(e.OriginalSource as UIElement);
					// Returns without marking the event handled when the pointer isn't over a
					// source list item.
					if (tvItem == null || tvItem.DataContext == null || !(tvItem.DataContext is ClrSourceListItem))
						return;

					ClrSourceListItem targetItem = tvItem.DataContext as ClrSourceListItem;
					if (e.Data.GetDataPresent("LorrovanTracks"))
					{
						string data = e.Data.GetData("LorrovanTracks") as string;
						(this.DataContext as LorrovanController).sourceListView.dropTracksOnItem(targetItem, data);
						e.Effects = DragDropEffects.Copy;
					}

					if (_currentlyHighlightedTargetItem != null)
					{
						_currentlyHighlightedTargetItem.BorderBrush = null;
						_currentlyHighlightedTargetItem.BorderThickness = new Thickness(0);
					}
					_currentlyHighlightedTargetItem = null;
				}
				catch (System.Exception)
				{
				}
				e.Handled = true;
			}

		}


		/// <summary>
		/// Climbs one visual parent at a time until a TreeViewItem is found or the top of the tree
		/// is passed; returns null if no ancestor is one, or if the element passed in is null.
		/// </summary>
		private System.Windows.Controls.TreeViewItem GetNearestContainer(UIElement element)
		{
			// Walk up the element tree to the nearest tree view item.
			System.Windows.Controls.TreeViewItem container = element as System.Windows.Controls.TreeViewItem;
			while ((container == null) && (element != null))
			{
				element = VisualTreeHelper.GetParent(element) as UIElement;
				container = element as System.Windows.Controls.TreeViewItem;
			}
			return container;
		}

		private void Settings_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as LorrovanController).sourceListView?.showSettings();
		}

		private void CollapseButton_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as LorrovanController)?.setSourceListPanelCollapsed(true);
		}

		private void ExpandButton_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as LorrovanController)?.setSourceListPanelCollapsed(false);
		}
	}
}
