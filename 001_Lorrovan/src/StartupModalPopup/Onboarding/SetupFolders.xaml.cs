/*
 * Code-behind for the onboarding folder list: the add button opens the Windows folder picker and
 * passes the chosen path to the OnboardingView in DataContext. Each row's remove button passes
 * back the SettingsFolderItem it is bound to.
 */
namespace Lorrovan.StartupModalPopup.Onboarding
{
    using Lorrovan.View;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.IO;
    using System.Threading.Tasks;
    using WinRT.Interop;
    using Windows.Storage.Pickers;
    using Windows.Storage;

    /// <summary>
    /// Interaction logic for OnboardingSetup.xaml
    /// </summary>
    public partial class SetupFolders : UserControl
    {

        public SetupFolders()
        {
            InitializeComponent();
        }

        private void AddFolder_Click(object sender, RoutedEventArgs e)
        {
            // The task is discarded so the click handler returns at once, and any exception from
            // DoAddFolder is not observed here.
            _ = DoAddFolder();
        }

        private async Task DoAddFolder()
        {
            var picker = new FolderPicker();

            // Associate the native window handle with the picker
            var hwnd = new WindowInteropHelper(Window.GetWindow(this)).Handle;
            
            // A WinRT FolderPicker in a WPF app has no window of its own, so it must be tied to
            // the host window's handle before it is shown.
            InitializeWithWindow.Initialize(picker, hwnd);
            
            // To set the initial starting location:
            picker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;

            // Required: Set file type filter
            picker.FileTypeFilter.Add("*");

            StorageFolder? folder = await picker.PickSingleFolderAsync();

            // The picker yields null when the user cancels, so nothing is added then.
            if (folder != null)
            {
                (this.DataContext as OnboardingView).AddFolder(folder.Path);
            }
        }


        private void RemoveFolder_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as OnboardingView).RemoveFolder((sender as Button).DataContext as SettingsFolderItem);
        }
    }
}
