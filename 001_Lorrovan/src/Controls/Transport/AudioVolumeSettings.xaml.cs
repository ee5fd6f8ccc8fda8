using System.Windows.Controls;

namespace Lorrovan.Controls
{
    // The volume popup's content: levelling, software volume, maximum level and the volume buttons' step.
    public partial class AudioVolumeSettings : UserControl
    {
        public AudioVolumeSettings()
        {
            InitializeComponent();
        }
    }
}
