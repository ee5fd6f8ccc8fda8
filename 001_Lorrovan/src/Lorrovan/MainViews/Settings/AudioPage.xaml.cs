/*
 * Code-behind for the audio settings page that stops touch-scroll boundary feedback.
 */
using Lorrovan.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Lorrovan.MainViews.Settings;

public partial class AudioPage : UserControl
{

	public AudioPage()
	{
		this.InitializeComponent();
	}

    private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
    {
        // Marking it handled keeps the window from bouncing at scroll limits.
        e.Handled = true;
    }
}
