/*
 * Code-behind for a panel that edits an ordered list of sort criteria; button, checkbox and combo
 * box events are forwarded to the SortEditorView held in DataContext, which does the actual work.
 * Rows can be reordered by drag and drop. MouseDown records a start point and the row's Border,
 * MouseMove starts a drag once the pointer moves far enough, DragOver highlights the row under the
 * pointer, and Drop asks the view model to move the item. The highlighted target Border is kept in
 * one field that DragOver, Drop and DragLeave each clear before replacing or dropping it.
 */
using System;
using System.Windows;
using Lorrovan.View;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using Lorrovan.View;

namespace Lorrovan.Panels
{
	/// <summary>
	/// sorteditor.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class SortEditor : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Press position in SortItemsView coordinates, compared with later MouseMove positions in
		/// the same coordinates.
		/// </summary>
		private System.Windows.Point _lastMouseDown = new System.Windows.Point();
		/// <summary>
		/// Row Border whose BorderBrush currently marks the drop target, or null when nothing is
		/// marked.
		/// </summary>
		private System.Windows.Controls.Border _currentlyHighlightedTargetItem;
		/// <summary>
		/// Row Border where the left press began; reset to null once a drag finishes.
		/// </summary>
		private System.Windows.Controls.Border _currentMovedItem;

		public SortEditor()
		{
			InitializeComponent();
		}

		private void Close_click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView)?.requestClose();
		}

		private void CriteriaAdd_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView).AddCriteria();
		}

		/// <summary>
		/// The edited row is found by looking up the combo box's SortItem in SortItems, and that
		/// index is passed as a ulong.
		/// </summary>
		private void SortCriteria_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView).SortCriteriaUpdated((ulong)(this.DataContext as Lorrovan.View.SortEditorView).SortItems.IndexOf(((System.Windows.FrameworkElement)(sender as System.Windows.Controls.ComboBox)).DataContext as Lorrovan.View.SortEditorView.SortItem));
		}

		/// <summary>
		/// The sender is cast to ComboBox here as well, so this handler expects to be attached to a
		/// combo box.
		/// </summary>
		private void SortAscending_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView).SortAscendingUpdated((ulong)(this.DataContext as Lorrovan.View.SortEditorView).SortItems.IndexOf(((System.Windows.FrameworkElement)(sender as System.Windows.Controls.ComboBox)).DataContext as Lorrovan.View.SortEditorView.SortItem));
		}

		/// <summary>
		/// Any exception from the lookup or the removal is caught and ignored.
		/// </summary>
		private void CriteriaRemove_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				(this.DataContext as Lorrovan.View.SortEditorView).RemoveCriteria((ulong)(this.DataContext as Lorrovan.View.SortEditorView).SortItems.IndexOf(((System.Windows.FrameworkElement)(sender as System.Windows.Controls.Button)).DataContext as Lorrovan.View.SortEditorView.SortItem));
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// A null IsChecked (indeterminate state) is passed on as false.
		/// </summary>
		private void OptionCheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView)?.changeSortOption((sender as System.Windows.Controls.CheckBox).IsChecked.GetValueOrDefault());
		}

		private void GroupingCheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView)?.changeGroupByFirstKey((sender as System.Windows.Controls.CheckBox).IsChecked.GetValueOrDefault());
		}

		private void Save_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView)?.saveAll();
		}
		
		private void Revert_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView)?.revertChanges();
		}

		private void Bake_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			(this.DataContext as Lorrovan.View.SortEditorView)?.bake();
		}

		/// <summary>
		/// Only a left press is recorded; if the sender is not a Border, the field becomes null and
		/// MouseMove will not start a drag.
		/// </summary>
		private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton == MouseButton.Left)
			{
				_lastMouseDown = e.GetPosition(SortItemsView);
				_currentMovedItem = sender as System.Windows.Controls.Border;
			}
		}

		private void Grid_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					// Measured against SortItemsView so that it compares with _lastMouseDown.
					System.Windows.Point currentPosition = e.GetPosition(SortItemsView);

					//... only handle event if the mouse moved > minimum distance
					if (_currentMovedItem != null &&
						((Math.Abs(currentPosition.X - _lastMouseDown.X) >
						  SystemParameters.MinimumHorizontalDragDistance * 6) ||
						 (Math.Abs(currentPosition.Y - _lastMouseDown.Y) >
						  SystemParameters.MinimumVerticalDragDistance * 6)))
					{
						// The threshold is six times the system drag distance on either axis; for
						// example, if MinimumHorizontalDragDistance were 4, the horizontal
						// movement would have to exceed 24.
						SortEditorView.SortItem sourceItem =
							_currentMovedItem.DataContext as SortEditorView.SortItem;

						// The adding row is never dragged, and a list with a single criterion has
						// nothing to reorder.
						if (sourceItem != null && !sourceItem.IsTheAddingRow && !(this.DataContext as Lorrovan.View.SortEditorView).HasSingleCriteria)
						{
							_currentMovedItem.Background = this.FindResource("ColorControlBgHighlighted") as SolidColorBrush;
							DataObject data = new DataObject();
							data.SetData("LorrovanSortItem", sourceItem);
							// DoDragDrop does not return until the drag ends, so the lines below
							// run after the drop or cancel.
							DragDropEffects de = DragDrop.DoDragDrop(SortItemsView, data, DragDropEffects.Move);

							if (_currentMovedItem != null)
							{
								// Restores the background that was highlighted before the drag
								// started.
								_currentMovedItem.Background = null;
							}
							_currentMovedItem = null;
							return;
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		private void Grid_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				Lorrovan.View.SortEditorView.SortItem targetItem = null;
				System.Windows.Controls.Border itemBorder = null;
				// Resolves whatever element is under the pointer to its enclosing row Border.
				itemBorder = GetNearestContainer(e.OriginalSource as UIElement);

				if (itemBorder == null || !(itemBorder.DataContext is Lorrovan.View.SortEditorView.SortItem))
				{
					e.Effects = DragDropEffects.None;
					e.Handled = true;
					return;
				}

				targetItem = itemBorder.DataContext as Lorrovan.View.SortEditorView.SortItem;

				// Move is offered only when the payload under the key "LorrovanSortItem" is a
				// SortItem.
				if (e.Data.GetDataPresent("LorrovanSortItem"))
				{
					Object data = e.Data.GetData("LorrovanSortItem");
					e.Effects = DragDropEffects.None;
					if (data is Lorrovan.View.SortEditorView.SortItem)
					{
						e.Effects = DragDropEffects.Move;
					}
				}
				else
				{
					e.Effects = DragDropEffects.None;
				}

				// 이전에 드래그되고 있는 대상 탐색 결과가 있으면 제거
				if (_currentlyHighlightedTargetItem != null)
				{
					_currentlyHighlightedTargetItem.BorderBrush = null;
				}

				// 드래그 대상 탐색 결과
				if (e.Effects != DragDropEffects.None)
				{
					// The brush is read from application resources, whereas MouseMove reads its
					// brush through FindResource.
					itemBorder.BorderBrush =
						System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
					_currentlyHighlightedTargetItem = itemBorder;
				}
			}
			catch (System.Exception)
			{
				e.Handled = true;
			}
			// The event is marked handled on every path, so the default drag-over effects do not
			// apply.
			e.Handled = true;
		}

		private void Grid_Drop(object sender, DragEventArgs e)
		{
			// Does nothing when an earlier handler has already marked the drop as handled.
			if (e.Handled == false)
			{
				try
				{
					System.Windows.Controls.Border itemBorder = GetNearestContainer(e.OriginalSource as UIElement);
					if (itemBorder.DataContext == null || !(itemBorder.DataContext is Lorrovan.View.SortEditorView.SortItem))
						return;

					Lorrovan.View.SortEditorView.SortItem targetItem = itemBorder.DataContext as Lorrovan.View.SortEditorView.SortItem;
					if (e.Data.GetDataPresent("LorrovanSortItem"))
					{
						Lorrovan.View.SortEditorView.SortItem sourceItem = e.Data.GetData("LorrovanSortItem") as Lorrovan.View.SortEditorView.SortItem;
						if (sourceItem is Lorrovan.View.SortEditorView.SortItem)
						{
							// The effect reported back to DoDragDrop depends on whether
							// MoveSortItem accepted the move.
							e.Effects = (this.DataContext as Lorrovan.View.SortEditorView).MoveSortItem(sourceItem, targetItem) ? DragDropEffects.Move : DragDropEffects.None;
						}
					}

					if (_currentlyHighlightedTargetItem != null)
					{
						_currentlyHighlightedTargetItem.BorderBrush = null;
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
		/// Clears the highlight when the pointer leaves, so a stale border does not stay marked.
		/// </summary>
		private void Grid_DragLeave(object sender, DragEventArgs e)
		{
			if (_currentlyHighlightedTargetItem != null)
			{
				_currentlyHighlightedTargetItem.BorderBrush = null;
			}
			_currentlyHighlightedTargetItem = null;
		}


		/// <summary>
		/// Returns the element itself or its nearest visual ancestor that is a Border named
		/// "ItemBorder", or null if there is none.
		/// </summary>
		private static System.Windows.Controls.Border GetNearestContainer(UIElement element)
		{
			// Walk up the element tree to the nearest item border.
			System.Windows.Controls.Border container = element as System.Windows.Controls.Border;
			// Borders with any other name, such as inner decoration, are skipped so that only
			// whole rows are matched.
			if (container != null && container.Name != "ItemBorder")
				container = null;
			while ((container == null) && element != null)
			{
				element = VisualTreeHelper.GetParent(element) as UIElement;
				container = element as System.Windows.Controls.Border;
				if (container != null && container.Name != "ItemBorder")
					container = null;
			}
			return container;
		}
	}
}
