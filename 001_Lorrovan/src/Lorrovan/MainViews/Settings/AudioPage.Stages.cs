using System.Windows;
using System.Windows.Controls;
using Lorrovan.View;

namespace Lorrovan.MainViews.Settings;

public partial class AudioPage
{
    // A stage of the audio path: its tab of the detailed settings (the button's Tag).
    private void Stage_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as AudioSettingsView)?.openDetailedAudioSettingsAtTab(int.Parse((string)((Button)sender).Tag));
    }

    private void Stop_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as AudioSettingsView)?.stopPlayback();
    }

    private void MiniPlayerTech_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as AudioSettingsView)?.setMiniPlayerToTech();
    }
}
