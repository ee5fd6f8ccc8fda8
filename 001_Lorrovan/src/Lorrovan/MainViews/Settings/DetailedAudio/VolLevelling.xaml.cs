/*
 * Code-behind whose single click handler starts dynamics batch analysis through the
 * DetailedAudioSettingsView held in DataContext.
 */
using Lorrovan.View;

using System.Windows;

namespace Lorrovan.MainViews.Settings.DetailedAudio;

public partial class VolLevelling
{
    public VolLevelling()
    {
        this.InitializeComponent();
    }

    private void Dynamics_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as DetailedAudioSettingsView).dynamicsBatchAnalyze();
    }
}
