/*
 * Track metadata panel code-behind: its handlers forward button clicks to the MetadataTrackView in
 * DataContext, filter numeric input and commit a text box's binding on Enter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lorrovan.View;
using System.Text.RegularExpressions;

namespace Lorrovan.Metadata {
	public partial class MetadataTrack : UserControl {
		public MetadataTrack() {
			InitializeComponent();
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e) {
			(DataContext as MetadataTrackView)?.ClosePanel();
		}

		private void ErrorClose_Click(object sender, RoutedEventArgs e) {
			((MetadataTrackView)DataContext).SavingError = null;
			((MetadataTrackView)DataContext).NotifyPropertyChanged("SavingError");
		}

		// Validations
		private void Int_PreviewTextInput(object sender, TextCompositionEventArgs e) {
			// Marking the event handled cancels the input, so a chunk of text with any non-digit
			// in it is rejected as a whole.
			e.Handled = Regex.IsMatch(e.Text, "[^0-9]+");
		}

		private void Int_PreviewKeyUp(object sender, KeyEventArgs e) {
			// After each key release, text that is only whitespace is set to null instead of
			// staying as spaces or an empty string.
			if ((sender as TextBox).Text.Trim() == "")
				(sender as TextBox).Text = null;
		}

		// Force text update when Enter key down
		private void TextBox_KeyDown(object sender, KeyEventArgs e) {
			if (e.Key == Key.Enter) {
				TextBox tBox = (TextBox)sender;
				var be = tBox.GetBindingExpression(TextBox.TextProperty);
				if (be == null)
					return;
				// Pushes the typed text to the bound property at once, without waiting for the
				// binding's normal update trigger.
				be.UpdateSource();
			}
		}

		private void RecomputeRG(object sender, RoutedEventArgs e) {
			((MetadataTrackView)DataContext).ComputeRg();
		}
	}
}
