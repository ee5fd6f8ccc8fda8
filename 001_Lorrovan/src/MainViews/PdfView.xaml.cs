/*
 * A WPF user control whose data context is set through the MainView Init call and whose zoom
 * slider reports to that context.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews;

public partial class PdfView : UserControl, MainView {
	public PdfView() {
		InitializeComponent();
	}

	//////////////////////////////////////////////////
	#region Initialization
	//////////////////////////////////////////////////

	void MainView.Init(object setting) {
		DataContext = setting;
	}

	#endregion Initialization

	/// <summary>
	/// Does nothing unless Init supplied a View.PdfView.
	/// </summary>
	private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
		(DataContext as View.PdfView)?.updateZoomSlider(e.NewValue);
	}
}
