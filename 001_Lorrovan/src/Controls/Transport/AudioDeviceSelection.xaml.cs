using System.Windows.Controls;

namespace Lorrovan.Controls
{
    // The audio device popup's content: local devices, engines and network renderers.
    public partial class AudioDeviceSelection : UserControl
    {
        public AudioDeviceSelection()
        {
            InitializeComponent();
        }
    }
}
