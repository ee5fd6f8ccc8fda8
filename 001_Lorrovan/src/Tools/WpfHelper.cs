using System.Windows;
using System.Windows.Media;

namespace Lorrovan
{
    public static class WpfHelper
    {
        // The element of type T under the point (in reference's coordinates), or one of its ancestors; null when none.
        public static T TryFindFromPoint<T>(UIElement reference, Point p) where T : DependencyObject
        {
            DependencyObject element = reference.InputHitTest(p) as DependencyObject;
            while (element != null && !(element is T))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return element as T;
        }
    }
}
