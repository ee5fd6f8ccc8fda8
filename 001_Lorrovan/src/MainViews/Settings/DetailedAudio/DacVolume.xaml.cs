/*
 * Code-behind for the DAC volume panel; it only loads its XAML and adds no handlers.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    /// <summary>
    /// Interaction logic for DacVolume.xaml
    /// </summary>
    public partial class DacVolume : UserControl
    {
        public DacVolume()
        {
            InitializeComponent();
        }
    }
}
