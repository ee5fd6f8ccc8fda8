/*
 * Code-behind for the audio source selector popup; it only loads its XAML and adds no behavior.
 */
using Lorrovan.Resources;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.Popups
{
    /// <summary>
    /// Interaction logic for AudioSourceSelector.xaml
    /// </summary>
    public partial class AudioSourceSelector : UserControl
    {
        public AudioSourceSelector()
        {
            InitializeComponent();
        }
    }
}
