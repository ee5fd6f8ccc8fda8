/*
 * Tree view that can scroll a given item vertically into view. The call checks that the item sits
 * inside the scroll viewer's content, then posts the measuring to the scroll viewer's dispatcher.
 * There the item's bounds in content coordinates are compared with the visible vertical range, and
 * the offset changes only when the item lies above or below it. The horizontal offset is never
 * touched.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;
using System;
using System.Windows.Controls.Primitives;

namespace Lorrovan.MainViews
{
    public class VerticalScrollTreeView : TreeView
    {
        static private Action EmptyDelegate = delegate () { };
        public void BringTreeViewItemIntoView(TreeViewItem item, ScrollViewer scrollViewer)
        {
            // TransformToAncestor throws when the target is not an ancestor, so nothing is
            // scheduled unless the item is inside the content.
            if (item == null || scrollViewer == null || scrollViewer.Content == null || !(scrollViewer.Content is Visual) || !(scrollViewer.Content as Visual).IsAncestorOf(item)) return;

            scrollViewer.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    double TVItemActualHeight = item.ActualHeight;
                    // Falls back to the rendered height when ActualHeight is still zero.
                    if (TVItemActualHeight <= 0) TVItemActualHeight = item.RenderSize.Height;
                    // Rechecked because the visual tree can change between posting and running.
                    if (item == null || scrollViewer == null || scrollViewer.Content == null || !(scrollViewer.Content is Visual) || !(scrollViewer.Content as Visual).IsAncestorOf(item)) return;
                    GeneralTransform TVItemPosition = item.TransformToAncestor(scrollViewer.Content as Visual);
                    Rect TVBounds = TVItemPosition.TransformBounds(new Rect(0.0, 0.0, item.ActualWidth, TVItemActualHeight));

                    Point TVScrollTransVisualPoint = item.TransformToAncestor(scrollViewer.Parent as Visual).Transform(new Point(0, 0));
                    TVScrollTransVisualPoint.Y += scrollViewer.VerticalOffset;

                    double newTop = TVBounds.Top;
                    double newBottom = TVBounds.Bottom;
                    double viewportTop = scrollViewer.VerticalOffset;
                    double viewportBottom = viewportTop + scrollViewer.ViewportHeight;
                    // Above the viewport: align the item's top with the viewport top.
                    if (newTop < viewportTop)
                    {
                        scrollViewer.ScrollToVerticalOffset(newTop);
                    }
                    else if (newBottom > viewportBottom)
                    {
                        // Below the viewport: align its bottom with the viewport bottom, e.g.
                        // viewport 200, height 20, top 500, offset 300 gives 320.
                        scrollViewer.ScrollToVerticalOffset(newTop - (scrollViewer.ViewportHeight - TVItemActualHeight));
                    }
                }), DispatcherPriority.Normal
            );
        }

        /// <summary>
        /// Walks up visual parents until one is a T; returns null when none is.
        /// </summary>
        static private T FindVisualAncestor<T>(DependencyObject obj) where T : DependencyObject
        {
            while (obj != null && !(obj is T))
            {
                obj = VisualTreeHelper.GetParent(obj);
            }
            return obj as T;
        }
    }
}
