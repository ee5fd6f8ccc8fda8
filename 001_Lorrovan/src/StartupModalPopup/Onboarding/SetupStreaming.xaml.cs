/*
 * Code-behind for the streaming step of onboarding, where each service row is bound to a
 * SettingsService. The row's quality combo box and its login, logout, voucher and editorial
 * controls pass that service's ServiceId, with any chosen value, to the OnboardingView in this
 * control's DataContext. Only login changes the service object itself, flagging it as logging in
 * before the request is made.
 */
namespace Lorrovan.StartupModalPopup.Onboarding
{
    using Lorrovan.View;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;

    /// <summary>
    /// Interaction logic for OnboardingSetup.xaml
    /// </summary>
    public partial class SetupStreaming : UserControl
    {

        public SetupStreaming()
        {
            InitializeComponent();
        }

        private void SelectableQualities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo box must be bound to a SettingsService, or the change is ignored. The new
            // SelectedIndex, such as 2 for the third entry, is passed as the quality.
            if ((sender is ComboBox) &&
                (sender as ComboBox).DataContext != null && (sender as ComboBox).DataContext is SettingsService)
            {
                (this.DataContext as OnboardingView).selectQuality(((sender as ComboBox).DataContext as SettingsService).ServiceId, (sender as ComboBox).SelectedIndex);
            }
        }

        private void StreamingService_Login(object sender, RoutedEventArgs e)
        {
            App.CheckNotRunAsAdministrator();
            SettingsService service = (sender as Button).DataContext as SettingsService;
            if (service != null)
            {
                // Show login is progress
                service.IsLogging = true;
                // The change is raised by hand so the row's bindings can show progress before
                // login is called.
                service.NotifyPropertyChanged("IsLogging");
                // Login now
                (this.DataContext as OnboardingView).login(service.ServiceId);
            }
        }

        private void StreamingService_Logout(object sender, RoutedEventArgs e)
        {
            // A button whose DataContext is not a SettingsService does nothing.
            SettingsService service = (sender as Button).DataContext as SettingsService;
            if (service != null)
            {
                (this.DataContext as OnboardingView).logout(service.ServiceId);
            }
        }

        private void StreamingService_Voucher(object sender, RoutedEventArgs e)
        {
            SettingsService service = (sender as Button).DataContext as SettingsService;
            if (service != null)
            {
                (this.DataContext as OnboardingView).getVoucher(service.ServiceId);
            }
        }

        private void Editorial_Click(object sender, RoutedEventArgs e)
        {
            // An indeterminate check box, where IsChecked is null, is sent as false.
            SettingsService service = (sender as CheckBox).DataContext as SettingsService;
            if (service != null)
            {
                (this.DataContext as OnboardingView).setEditorial(service.ServiceId, (sender as CheckBox).IsChecked.GetValueOrDefault());
            }
        }
    }
}
