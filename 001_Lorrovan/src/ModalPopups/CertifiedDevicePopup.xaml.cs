/*
 * Each time this popup becomes visible it closes every other open WPF popup on the threads of the
 * application's windows, sparing any whose child is a ModalPopupHost. Its buttons forward actions
 * to the ModalPopupView held in DataContext.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Interop;


namespace Lorrovan.ModalPopups
{
    public partial class CertifiedDevicePopup: UserControl
    {
        public CertifiedDevicePopup()
        {
            InitializeComponent();
            IsVisibleChanged += CertifiedDevicePopup_IsVisibleChanged;
        }

        private void CertifiedDevicePopup_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool && (bool)e.NewValue)
            {
                // Task.Run with Dispatcher.Invoke queues the close onto the UI thread, to run
                // after this visibility handler has returned.
                Task.Run(() => Dispatcher.Invoke(() => CloseAllPopups()));
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as Lorrovan.View.ModalPopupView).DeviceRecommendedSettingsApplied = true;
            (DataContext as Lorrovan.View.ModalPopupView).NotifyPropertyChanged("DeviceRecommendedSettingsApplied");
        }

        private void PlaysWith_Click(object sender, RoutedEventArgs e)
        {
             (DataContext as Lorrovan.View.ModalPopupView).openPartnerPage();
        }

        private void CloseAllPopups()
        {
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                IntPtr hwnd = new WindowInteropHelper(window).Handle;
                // Popups are separate native windows absent from Application.Windows, so every
                // window on each application window's thread is enumerated.
                Tools.NativeMethods.EnumThreadWindows(Tools.NativeMethods.GetWindowThreadProcessId(hwnd, out _), ClosePopup, IntPtr.Zero);
            }
        }

        private static bool ClosePopup(IntPtr hwnd, IntPtr lParam)
        {
            var hwndSource = HwndSource.FromHwnd(hwnd);

            // Popup windows are recognised by their root visual's type name, PopupRoot. Returning
            // true keeps the enumeration going.
            if (hwndSource?.RootVisual?.GetType().Name == "PopupRoot")
            {
                if (LogicalTreeHelper.GetParent(hwndSource.RootVisual) is Popup popupWindow && !(popupWindow.Child is ModalPopupHost))
                {
                    popupWindow.IsOpen = false;
                }
            }

            return true;
        }
    }
}
