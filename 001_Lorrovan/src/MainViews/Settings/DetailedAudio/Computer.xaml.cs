/*
 * Code-behind for the computer audio panel. Each handler forwards a click or check change to the
 * DetailedAudioSettingsView held in DataContext, which must be that type whenever a handler runs.
 */
using Lorrovan.View;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    /// <summary>
    /// Interaction logic for Computer.xaml
    /// </summary>
    public partial class Computer : UserControl
    {
        public Computer()
        {
            InitializeComponent();
        }

        private void AsioSetup_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DetailedAudioSettingsView).openAsioControlPanel();
        }

        private void ClosePanel_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DetailedAudioSettingsView).openSettingsAtTab((int)GeneralSettingsView.mainTabType.TabAudio);
        }

        /// <summary>
        /// Checked and Unchecked both call setLocalAudioEngineKS, passing true or false, so the
        /// setting follows the check box state.
        /// </summary>
        private void WasapiKs_Checked(object sender, RoutedEventArgs e)
        {

            (this.DataContext as DetailedAudioSettingsView).setLocalAudioEngineKS(true);

        }

        private void WasapiKs_Unchecked(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DetailedAudioSettingsView).setLocalAudioEngineKS(false);
        }
    }
}
