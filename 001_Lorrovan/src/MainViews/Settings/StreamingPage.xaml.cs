/*
 * Code-behind for the streaming services settings page. Per-service controls are bound to
 * SettingsService items, so most handlers read the service from the sender's DataContext and pass
 * its ServiceId to a GeneralSettingsView method in the page's DataContext. Last.fm handlers act on
 * the page view model directly. Both login paths call App.CheckNotRunAsAdministrator first, then
 * set a logging flag and raise its change notification before starting the login.
 */
using Lorrovan.Resources;
using Lorrovan.StartupModalPopup;
using Lorrovan.View;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings
{
    /// <summary>
    /// Interaction logic for StreamingPage.xaml
    /// </summary>
    public partial class StreamingPage : UserControl
    {
        public StreamingPage()
        {
            InitializeComponent();
        }

        private void SelectableQualities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler only acts when the sender is a ComboBox bound to a SettingsService.
            // SelectedIndex is passed through as is, so it is -1 when the selection is cleared.
            if ((sender is ComboBox) && ((ComboBox)sender).DataContext != null && ((ComboBox)sender).DataContext is SettingsService)
            {
                (this.DataContext as GeneralSettingsView).selectQuality(
                    (((ComboBox)sender).DataContext as SettingsService).ServiceId,
                    ((ComboBox)sender).SelectedIndex);
            }
        }

        private void StreamingService_Login(object sender, RoutedEventArgs e)
        {
            App.CheckNotRunAsAdministrator();
            // The cast to Button throws if another control type raises this event. A DataContext
            // that is not a SettingsService gives null, and the click is then ignored.
            SettingsService settingsService = ((Button)sender).DataContext as SettingsService;
            if (settingsService != null)
            {
                // The flag is set and its change raised before login is called, so bindings on
                // IsLogging refresh first.
                settingsService.IsLogging = true;
                settingsService.NotifyPropertyChanged(nameof(SettingsService.IsLogging));
                (this.DataContext as GeneralSettingsView).login(settingsService.ServiceId);
            }
        }

        private void StreamingService_Logout(object sender, RoutedEventArgs e)
        {
            // Logout follows the same lookup as login, but it skips the administrator check and
            // sets no flag.
            SettingsService settingsService = ((Button)sender).DataContext as SettingsService;
            if (settingsService != null)
            {
                (this.DataContext as GeneralSettingsView).logout(settingsService.ServiceId);
            }
        }

        private void StreamingService_Voucher(object sender, RoutedEventArgs e)
        {
            // Same lookup pattern as logout; only the ServiceId is handed to getVoucher.
            SettingsService settingsService = ((Button)sender).DataContext as SettingsService;
            if (settingsService != null)
            {
                (this.DataContext as GeneralSettingsView).getVoucher(settingsService.ServiceId);
            }
        }

        private void StreamingLastfm_Login(object sender, RoutedEventArgs e)
        {
            // Same order as the service login: check, set the flag, notify, then log in. Here the
            // flag lives on the page view model rather than on a service.
            App.CheckNotRunAsAdministrator();
            (this.DataContext as GeneralSettingsView).StreamingIsLastfmLogging = true;
            (this.DataContext as GeneralSettingsView).NotifyPropertyChanged(nameof(GeneralSettingsView.StreamingIsLastfmLogging));
            (this.DataContext as GeneralSettingsView).streamingLastfmLogin();
        }

        private void StreamingLastfm_Logout(object sender, RoutedEventArgs e)
        {
            (this.DataContext as GeneralSettingsView).streamingLastfmLogout();
        }
        
        private void Autoplay_Click(object sender, RoutedEventArgs e)
        {
            // The Click event fires after the check box has toggled, so IsChecked already holds
            // the new state. GetValueOrDefault turns a null (indeterminate) state into false.
            SettingsService settingsService = ((CheckBox)sender).DataContext as SettingsService;
            if (settingsService != null)
            {
                (this.DataContext as GeneralSettingsView).setAutoplay(settingsService.ServiceId, ((CheckBox)sender).IsChecked.GetValueOrDefault());
            }
        }
        /// <summary>
        /// Same pattern as Autoplay_Click, forwarding the new check state to setEditorial for that
        /// service.
        /// </summary>
        private void Editorial_Click(object sender, RoutedEventArgs e)
        {
            SettingsService settingsService = ((CheckBox)sender).DataContext as SettingsService;
            if (settingsService != null)
            {
                (this.DataContext as GeneralSettingsView).setEditorial(settingsService.ServiceId, ((CheckBox)sender).IsChecked.GetValueOrDefault());
            }
        }
    }
}
