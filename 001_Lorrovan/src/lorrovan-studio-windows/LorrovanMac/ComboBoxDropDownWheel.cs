/*
 * Install registers a class handler on the ComboBox type, so once it has been called it covers
 * every combo box. The handler looks for the ScrollViewer inside the template's drop-down popup
 * and scrolls it line by line.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorrovan
{
    /// <summary>
    /// The mouse wheel over an open combo box scrolls its drop-down list instead of changing the selection.
    /// </summary>
    internal static class ComboBoxDropDownWheel
    {
        internal static void Install()
        {
            EventManager.RegisterClassHandler(typeof(ComboBox), UIElement.PreviewMouseWheelEvent, new MouseWheelEventHandler(OnPreviewMouseWheel));
        }

        private static void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // A closed combo box, or an event that is already handled, keeps the default wheel
            // behaviour.
            if (comboBox == null || !comboBox.IsDropDownOpen || e.Handled)
            {
                return;
            }

            ScrollViewer scrollViewer = null;
            // The search starts from popup.Child because the popup's content is not among the
            // popup's visual children.
            if (comboBox.Template?.FindName("PART_Popup", comboBox) is Popup popup && popup.Child != null)
            {
                scrollViewer = FindScrollViewer(popup.Child);
            }
            if (scrollViewer != null)
            {
                // Only the sign of Delta is used: each wheel event moves WheelScrollLines lines,
                // for example 3, whatever the size of its delta.
                for (int i = 0; i < SystemParameters.WheelScrollLines; i++)
                {
                    if (e.Delta > 0)
                    {
                        scrollViewer.LineUp();
                    }
                    else
                    {
                        scrollViewer.LineDown();
                    }
                }
            }
            // The event is handled even when no ScrollViewer was found, so the wheel never changes
            // the selection while the list is open.
            e.Handled = true;
        }

        private static ScrollViewer FindScrollViewer(DependencyObject element)
        {
            // Depth-first: the first ScrollViewer met, with each element checked before its
            // children, is returned.
            if (element is ScrollViewer scrollViewer)
            {
                return scrollViewer;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                ScrollViewer found = FindScrollViewer(VisualTreeHelper.GetChild(element, i));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
