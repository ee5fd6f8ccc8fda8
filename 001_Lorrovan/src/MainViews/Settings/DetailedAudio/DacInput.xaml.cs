/*
 * Passes each combo box choice on to the detailed audio settings view, sending the row's
 * ChannelIndex and the chosen SelectedIndex to this control's own DataContext.
 */
using Lorrovan.View;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    /// <summary>
    /// Interaction logic for DacInput.xaml
    /// </summary>
    public partial class DacInput : UserControl
    {
        public DacInput()
        {
            InitializeComponent();
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            if (combobox != null)
            {
                // Each combo box sits in a row bound to one ChannelLayout, so its DataContext
                // tells which channel changed.
                DetailedAudioSettingsView.ChannelLayout channel = combobox.DataContext as DetailedAudioSettingsView.ChannelLayout;
                // A row without a ChannelLayout, or a control whose DataContext isn't the settings
                // view, is skipped.
                if (channel != null)
                {
                    (this.DataContext as DetailedAudioSettingsView)?.selectDeviceChannelLayout(channel.ChannelIndex, combobox.SelectedIndex);
                }

            }
        }
    }
}
