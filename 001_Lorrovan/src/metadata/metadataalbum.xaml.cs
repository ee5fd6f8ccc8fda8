/*
 * Album metadata panel code-behind whose handlers cast DataContext to MetadataAlbumView and call
 * it, so that view model must be bound.
 */
using Lorrovan.View;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.Metadata {
	/// <summary>
	/// Logique d'interaction pour MetadataAlbum.xaml
	/// </summary>
	public partial class MetadataAlbum : UserControl {
		public MetadataAlbum() {
			InitializeComponent();
		}
		private void RecomputeRG(object sender, RoutedEventArgs e) {
			((MetadataAlbumView)DataContext).ComputeRg();
		}

		/// <summary>
		/// The explicit notification makes bindings re-read SavingError after it is cleared.
		/// </summary>
		private void ErrorClose_Click(object sender, RoutedEventArgs e) {
			((MetadataAlbumView)DataContext).SavingError = null;
			((MetadataAlbumView)DataContext).NotifyPropertyChanged("SavingError");
		}
	}
}
