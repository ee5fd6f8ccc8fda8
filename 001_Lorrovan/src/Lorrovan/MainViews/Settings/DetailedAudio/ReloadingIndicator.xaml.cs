/*
 * Code-behind for a user control that only loads its XAML content; it holds no logic beyond
 * InitializeComponent.
 */
#nullable disable

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    public partial class ReloadingIndicator : UserControl
    {
        public ReloadingIndicator()
        {
            InitializeComponent();
        }
    }
}
