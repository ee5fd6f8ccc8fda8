/*
 * Code-behind for a user control whose four click handlers each forward to vstConfig on the
 * DetailedAudioSettingsView held in DataContext, passing a zero-based slot index.
 */
#nullable disable

using Lorrovan.View;

using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    public partial class Plugins : UserControl
    {
        public Plugins()
        {
            // Builds the XAML-defined layout and named elements; handlers rely on it running
            // first.
            InitializeComponent();
        }

        /// <summary>
        /// The handler number minus one gives the index: ConfigVst1 passes 0 and ConfigVst4 passes
        /// 3.
        /// </summary>
        private void ConfigVst1_Click(object sender, RoutedEventArgs e)
        {
            (base.DataContext as DetailedAudioSettingsView).vstConfig(0);
        }

        private void ConfigVst2_Click(object sender, RoutedEventArgs e)
        {
            (base.DataContext as DetailedAudioSettingsView).vstConfig(1);
        }

        private void ConfigVst3_Click(object sender, RoutedEventArgs e)
        {
            (base.DataContext as DetailedAudioSettingsView).vstConfig(2);
        }

        private void ConfigVst4_Click(object sender, RoutedEventArgs e)
        {
            (base.DataContext as DetailedAudioSettingsView).vstConfig(3);
        }
    }
}
