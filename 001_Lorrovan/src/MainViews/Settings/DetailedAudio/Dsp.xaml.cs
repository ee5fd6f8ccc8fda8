using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    /// <summary>
    /// Interaction logic for Dsp.xaml
    /// </summary>
    public partial class Dsp : UserControl
    {
        public Dsp()
        {
            InitializeComponent();
        }
    }
}
