using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    /// <summary>
    /// Interaction logic for Loading.xaml
    /// </summary>
    public partial class Loading : UserControl
    {
        public Loading()
        {
            InitializeComponent();
        }
    }
}
