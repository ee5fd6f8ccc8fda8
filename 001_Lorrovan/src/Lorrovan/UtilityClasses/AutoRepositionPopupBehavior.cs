/*
 * Keeps a Popup attached to its placement target while the owning window is dragged. When the
 * popup loads, the behavior walks up from PlacementTarget to the root element. If that root is a
 * Window, it hooks the window's Win32 message procedure. Each WM_MOVING message then calls Update,
 * which resets the popup's Placement so WPF recomputes the popup's position.
 */
#region Imports

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Microsoft.Xaml.Behaviors;

#endregion

namespace Lorrovan.Controls
{
    public class AutoRepositionPopupBehavior : Behavior<Popup>
    {
        /// <summary>
        /// Win32 message sent while a window is being moved.
        /// </summary>
        private const int WM_MOVING = 0x0216;

        private DependencyObject GetTopmostParent(DependencyObject element)
        {
            DependencyObject parent = element;
            DependencyObject topmostParent = element;

            while (parent != null)
            {
                topmostParent = parent;
                // Visual elements use visual-tree parents and all others use logical-tree parents,
                // because VisualTreeHelper.GetParent throws for non-visuals.
                parent = parent is Visual or Visual3D
                    ? VisualTreeHelper.GetParent(parent)
                    : LogicalTreeHelper.GetParent(parent);
            }

            return topmostParent;
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.Loaded += (sender, e) =>
            {
                // A null PlacementTarget makes the walk return null, so no hook is added.
                if ((GetTopmostParent(AssociatedObject.PlacementTarget) is Window topWindow))
                {
                    var hwndWindow = new WindowInteropHelper(topWindow);
                    HwndSource hwndSource = HwndSource.FromHwnd(hwndWindow.Handle);
                    if (hwndSource != null)
                    {
                        hwndSource.AddHook(new HwndSourceHook(HwndMessageHook));
                    }
                }
            };
        }

        private IntPtr HwndMessageHook(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
        {
            if (msg == WM_MOVING)
            {
                Update();
            }
            // Returning zero without setting bHandled leaves the message to normal processing.
            return IntPtr.Zero;
        }

        public void Update()
        {
            var placementMode = AssociatedObject.Placement;
            // Switching to another mode and back counts as a placement change, so the popup
            // recomputes its position under the same mode.
            AssociatedObject.Placement = PlacementMode.Relative;
            AssociatedObject.Placement = placementMode;
        }
    }
}
