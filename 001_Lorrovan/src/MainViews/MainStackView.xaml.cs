using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorrovan.MainViews;

public partial class MainStackView : UserControl {
	private View.MainStackView? ViewData;

	public MainStackView() {
		InitializeComponent();
	}

	//////////////////////////////////////////////////
	#region Initialization
	//////////////////////////////////////////////////

	internal void Init(object viewModel) {
		// ViewData is null when the view model has another type, but DataContext is still set.
		ViewData = viewModel as View.MainStackView;
		DataContext = viewModel;
	}

	#endregion Initialization


	//////////////////////////////////////////////////
	#region Event Handlers
	//////////////////////////////////////////////////

	///Called when the user clicks the See All button which displays the full list of either artist, albums or playlist.
	private void SeeAllButton_Click(Object sender, RoutedEventArgs e) {
		View.MainStackItemView? itemView = ((FrameworkElement)(sender as Button)!).DataContext as View.MainStackItemView;
		if (itemView == null) return;
		
		// Inline sections toggle in place and never take over the screen.
		if (itemView.InlineExpandable == true) {
			itemView.ViewExpanded = !itemView.ViewExpanded;
			itemView.NotifyPropertyChanged("ViewExpanded");
		} else {
			//Full view
			ViewData!.seeAllClicked(itemView);

			//Master switch indicating a section is expanded to fill the entire screen
			if (itemView.ViewExpanded) {
				ViewData.HasAViewExpanded = true;
				ViewData.NotifyPropertyChanged("HasAViewExpanded");

				if (ViewData.HeaderVisible == Visibility.Visible) {
					//When a section is expanded for full view, simulate the full header has scrolled out so it would remain visible
					//once the main scroller is replaced by the expanded section
					ViewData.HeaderScrolledOut = true;
					ViewData.NotifyPropertyChanged("HeaderScrolledOut");

					toolbar.Margin = new Thickness(0, 0, 30, 0);
				}
			} else {
				//Turning off the header scroll indicator when closing the expanded section
				ViewData.HasAViewExpanded = false;
				ViewData.NotifyPropertyChanged("HasAViewExpanded");
				// Header height is recomputed from the current offset after the expanded section
				// closes.
				fullHeader.AdjustHeaderHeight(stackScrollViewer.ContentVerticalOffset);
			}
		}
	}


	///Every time the mouse wheel is scrolled over the track list, either move the MainStack scroll down or scroll zoom in if zoom control is pressed.
	private void ScrollViewer_PreviewMouseWheel(Object sender, MouseWheelEventArgs e) {
		// Find the embedded ScrollViewer source
		DependencyObject? scrollViewerSource = e.OriginalSource as DependencyObject;
		// Climbs from the element under the mouse to the nearest ScrollViewer; it stops at the
		// main scroller or at any non-Visual element, such as text content, which VisualTreeHelper
		// cannot walk.
		while (scrollViewerSource != null && !(scrollViewerSource is ScrollViewer) && scrollViewerSource != stackScrollViewer && scrollViewerSource is Visual) {
			scrollViewerSource = VisualTreeHelper.GetParent(scrollViewerSource as Visual);
		}

		//ScrollViewer found under the mouse
		while (scrollViewerSource is ScrollViewer nested && nested != stackScrollViewer) {
			// A positive Delta means the wheel turned away from the user, so scrolling up. Item
			// views are skipped so expanded sections pass the wheel on.
			if ((scrollViewerSource as FrameworkElement)!.DataContext is not View.MainStackItemView && //Not for content of an inline expanded or full size expanded
							((nested.ExtentHeight <= nested.ViewportHeight) || //Nothing more than the viewport
							(nested.VerticalOffset > 0 && e.Delta > 0) || //scroll up not at top
							 (nested.VerticalOffset < nested.ScrollableHeight && e.Delta < 0)) //scroll down not at bottom
					) {

				//Let the nested content use the scroll wheel
				if (nested != e.OriginalSource) {
					// The preview event is marked handled, so the bubbling wheel event never
					// arrives. A fresh one is raised on the nested scroller instead. When the
					// scroller is itself the source, normal routing already reaches it.
					var res = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) { RoutedEvent = MouseWheelEvent };
					nested.RaiseEvent(res);
					e.Handled = true;
					return;
				}
			}
			//Contents cannot scroll in that way, continue for zoom or parent scroller use
			DependencyObject? parentScroller = VisualTreeHelper.GetParent(nested);
			while (parentScroller != null && parentScroller is not ScrollViewer && parentScroller != stackViewTopGrid) {
				if (parentScroller is Popup popup) {
					//A popup had scroll focus, do nothing. Typically an opened combobox.
					e.Handled = true;
					return;
				}

				DependencyObject? oldParent = parentScroller;

				//One of the VisualTreeHelper or LogicalTreeHelper has the ability to follow inclusion in popup window in one or more steps faster than the other
				parentScroller = VisualTreeHelper.GetParent(parentScroller);
				// A null visual parent marks the root of a detached tree, such as popup content.
				// Only the logical parent links it back to its Popup.
				if (parentScroller == null) {
					//Using the VisualTreeHelper it was the root of a detached visual tree, could it be a popup?
					DependencyObject? logicalParent = LogicalTreeHelper.GetParent(oldParent);
					if (logicalParent is Popup) {
						e.Handled = true;
						return;
					}
				}
			}
			// The outer loop ends once this is null, the main scroller or stackViewTopGrid.
			scrollViewerSource = parentScroller;
		}

		//Check if the mouse is over a content in a complex widget like a comboBox (also works for tooltip or context menu possibly)
		DependencyObject? revParent = Mouse.DirectlyOver as DependencyObject;
		while (revParent != null && revParent is Visual) {
			FrameworkElement? fe = revParent as FrameworkElement;
			if (fe != null) {
				// Returns without handling the event, so the ComboBox still receives the wheel.
				if (fe.TemplatedParent is ComboBox) {
					//A combobox had scroll focus, do nothing
					return;
				}
			}
			revParent = VisualTreeHelper.GetParent(revParent);
		}

		//Not a complex variant control consuming scroll wheel
		//Either a standard scroller already handled scrolling, we are left with the main stack scroller
		//or a control between that and the scroller was coded to recycle the scroll wheel, and this works as well
		if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
			if (ViewData != null) {
				if (e.Delta > 0) {
					ViewData.zoomIn();
				} else {
					ViewData.zoomOut();
				}
			}
			e.Handled = true;
		} else {
			if (e.Handled == false && stackScrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible) {
				// Offset 300 with Delta 120 gives 180, so wheel up moves the content up.
				stackScrollViewer.ScrollToVerticalOffset(stackScrollViewer.VerticalOffset - e.Delta);
				e.Handled = true;
			}
		}
	}

	/// Event occurring everytime the window is resized or when the track list is created
	private void ScrollViewer_ScrollChanged(Object sender, ScrollChangedEventArgs e) {
		try {
			ScrollViewer? sv = sender as ScrollViewer;
			if (sv != null) {
				if (!ViewData!.HeaderIsPlaylist && (!ViewData.HeaderIsAlbum && !ViewData.HeaderIsArtist || !ViewData.HasAllButOneWithContent)) {
					double headerScrolled = fullHeader.AdjustHeaderHeight(stackScrollViewer.ContentVerticalOffset);
					toolbar.SetHeaderScrolledPercent(headerScrolled);
					if (ViewData.HeaderVisible == Visibility.Visible && !ViewData.HasAViewExpanded) {
						// The toolbar follows the header until it scrolls away. Offset 50 gives a
						// top margin of 150, and any offset of 200 or more gives 0.
						toolbar.Margin = new Thickness(0, Math.Max(0, 200 - stackScrollViewer.ContentVerticalOffset), 14, 0);
					} else {
						toolbar.Margin = new Thickness(0, 0, 14, 0);
					}
				}
			}
		} catch (Exception) {
		}
	}
	#endregion Event Handlers
}
