/*
 * Code-behind that only loads the control's XAML, adding no handlers or state.
 */
using Lorrovan.View;

using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings.DetailedAudio;

public partial class Upsampling
{
    public Upsampling()
    {
        this.InitializeComponent();
    }
}
