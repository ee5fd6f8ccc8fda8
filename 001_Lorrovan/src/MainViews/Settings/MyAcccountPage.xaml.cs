/*
 * Click handlers for the account settings page. Most of them read the GeneralSettingsView from
 * DataContext and call one of its methods or set one property. Two handlers do more here. The
 * debug info handler copies the view model's DebugInfo text to the clipboard, retrying a transient
 * failure, and then shows the same text in a modal popup. The credits handler reads a packed text
 * resource into a modal popup.
 */
using Lorrovan.Resources;
using Lorrovan.StartupModalPopup;
using Lorrovan.View;
using System;
using System.Web;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings
{
    /// <summary>
    /// Interaction logic for MyAcccountPage.xaml
    /// </summary>
    public partial class MyAcccountPage : UserControl
    {
        public MyAcccountPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Like every handler below, this assumes DataContext is a GeneralSettingsView before the
        /// click.
        /// </summary>
        private void UpdateCheck_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.checkForUpdates();
        }

        private void SubscribeButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.openSubscriptionPage();
        }
        private void OfflineReconnectButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.myAccountOfflineReconnect();
        }

        private void DebugInfoButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            // The text is read once and reused for both the clipboard and the popup, so both show
            // identical content.
            string info = settings.DebugInfo;
            // this seems to fail sometimes...
            for (int i = 0; i < 10; i++)
            {
                // Up to 10 attempts are made. The clean path breaks after the first success, and
                // only the clipboard-not-open code causes another try after a 10 ms sleep, so
                // waiting is capped at about 100 ms.
                try
                {
                    Clipboard.SetText(info);
                }
                catch (System.Runtime.InteropServices.COMException comEx)
                {
                    // COMException with code 0x800401D0 (-2147221040) can happen when Clipboard is not opened
                    if (comEx.ErrorCode != -2147221040)
                    {
                        // ensures we do not bug out on permanent error:
                        break; // leave the function call if anything goes bad
                    }
                    // give some time between the retries:
                    System.Threading.Thread.Sleep(10);
                    continue;
                }
                catch (Exception)
                {
                    // unexpected error, we give up
                    break;
                }
                break; // no exception caught -> OK
            }
            // The popup is shown whether or not the copy succeeded, so the text can still be read
            // even when the clipboard stayed busy.
            ModalPopupInfo popup = new ModalPopupInfo();
            popup.PopupTitle.Text = CoreResources.SettingsDebugInfoPopupTitle;
            popup.TextContents.Text = info;
            popup.Owner = System.Windows.Application.Current.MainWindow;
            // ShowDialog blocks this handler until the popup is closed; Owner ties the popup to
            // the main window.
            popup.ShowDialog();
        }

        private string LoadResourceAsString(string resourcePath)
        {
            var uri = new Uri("pack://application:,,,/" + resourcePath, UriKind.Absolute);
            var resourceInfo = System.Windows.Application.GetResourceStream(uri);
            if (resourceInfo == null)
                throw new FileNotFoundException("Resource not found: " + resourcePath);

            // Both the reader and the resource stream are disposed when the text has been read.
            using (var stream = resourceInfo.Stream)
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private void CreditsButton_Click(object sender, RoutedEventArgs e)
        {
            ModalPopupInfo popup = new ModalPopupInfo();
            popup.PopupTitle.Text = CoreResources.CreditsTitle;
            // If the resource is missing, the exception leaves the handler here, so the popup
            // built above is never shown.
            popup.TextContents.Text = LoadResourceAsString("CREDITS.txt");
            popup.Owner = System.Windows.Application.Current.MainWindow;
            popup.ShowDialog();
        }

        private void ShowForumButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.showForum();
        }
        private void SendSupportEmailButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.sendSupportEmail();
        }
        private void DebugLogsStart_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            // Start and stop set the MyAccountDebugLogsEnabled property instead of calling a
            // method; any work happens in the view model's setter.
            settings.MyAccountDebugLogsEnabled = true;
        }
        private void DebugLogsStop_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.MyAccountDebugLogsEnabled = false;
        }
        private void DebugLogsShowFolder_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.myAccountDebugLogsOpenFolder();
        }
        private void MyAccount_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.openMyAccount();
        }

        private void StartDspTrialButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.startDspTrial();
        }

        private void BuyDspButton_Click(object sender, RoutedEventArgs e)
        {
            GeneralSettingsView settings = this.DataContext as GeneralSettingsView;
            settings.purchaseDspOption();
        }

        
    }
}
