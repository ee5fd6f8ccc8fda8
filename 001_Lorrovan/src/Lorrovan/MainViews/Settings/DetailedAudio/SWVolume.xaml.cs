/*
 * Code-behind whose two click handlers forward volume step-down and step-up requests to the
 * DetailedAudioSettingsView set as DataContext.
 */
using Lorrovan.View;

using System.Windows;

namespace Lorrovan.MainViews.Settings.DetailedAudio;

public partial class SwVolume
{
    public SwVolume()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// No amount is passed, so the settings view applies its own step size.
    /// </summary>
    private void VolDecrButton_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as DetailedAudioSettingsView).audioVolumeDecreaseStep();
    }

    private void VolIncrButton_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as DetailedAudioSettingsView).audioVolumeIncreaseStep();
    }
}
