/*
 * Hosts a set of audio settings pages behind segmented radio buttons and shows one page at a time
 * in TabPage. Each page is created once with the control and kept, so switching back shows the
 * same instance. That instance gets this control's DataContext just before it is shown. A click
 * records the chosen tab name on the DetailedAudioSettingsView and raises its change notice, while
 * the Checked event does the actual page swap. On Loaded the control gives the view a callback
 * that replaces the current page with a reloading indicator.
 */
using System.Windows;
using System.Windows.Controls;
using Lorrovan.MainViews.Settings.DetailedAudio;
using Lorrovan.View;

namespace Lorrovan.MainViews
{
	/// <summary>
	/// Logique d'interaction pour DetailedAudioSettings.xaml
	/// </summary>
	public partial class DetailedAudioSettings : UserControl
	{
		/// <summary>
		/// Page instances live as long as this control; TabPage only ever holds a reference to one
		/// of them or to the reloading indicator.
		/// </summary>
		private Computer computerTab = new Computer();
		private Loading loadingTab = new Loading();
		private Dsp dspTab = new Dsp();
		private Plugins pluginsTab = new Plugins();
		private Upsampling upsamplingTab = new Upsampling();
		private VolLevelling volLevellingTab = new VolLevelling();
		private SwVolume swVolumeTab = new SwVolume();
		private DacVolume dacVolumeTab = new DacVolume();
		private DacInput dacInputTab = new DacInput();
		private ReloadingIndicator reloadingIndicatorTab = new ReloadingIndicator();

		public DetailedAudioSettings()
		{
			InitializeComponent();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// The callback is registered only when the DataContext is a DetailedAudioSettingsView;
			// otherwise the view has no way to ask for the reloading page.
			if (this.DataContext is DetailedAudioSettingsView detailedAudioSettingsData)
			{
				detailedAudioSettingsData.ShowReloadingProgressPage = new VoidDelegate(ShowReloadingProgress);
			}
		}

		private void TransportAudioLock_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as DetailedAudioSettingsView).stopPlayback();
		}

		private void SegmentButton_Clicked(object sender, RoutedEventArgs e)
		{
			// IsChecked != false lets both true and the indeterminate null state through, so only
			// an unchecked button is ignored.
			if (sender != null && sender is RadioButton tabSelector && tabSelector.IsChecked != false)
			{
				// A name outside this list sets nothing, yet the change notice below is still
				// raised.
				switch (tabSelector.Name)
				{
					case "ComputerTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "computer";
						break;
					case "LoadingTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "loading";
						break;
					case "DspTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "dsp";
						break;
					case "PluginsTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "plugins";
						break;
					case "UpsamplingTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "upsampling";
						break;
					case "VolLevelTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "volLevelling";
						break;
					case "SwVolTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "swVolume";
						break;
					case "DacVolTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "dacVolume";
						break;
					case "DacInputTabButton":
						(this.DataContext as DetailedAudioSettingsView).SelectedTabName = "dacInput";
						break;
				}
				(this.DataContext as DetailedAudioSettingsView).NotifyPropertyChanged("SelectedTabName");
			}
		}

		private void SegmentButton_Checked(object sender, RoutedEventArgs e)
		{
			// Checked bubbles, so a check raised by an element inside the button's content would
			// also reach here; comparing OriginalSource with sender keeps only checks of the
			// button itself.
			if (sender == null
				|| sender is not RadioButton tabSelector
				|| (e.OriginalSource != sender)
				)
			{
				return;
			}
			switch (tabSelector.Name)
			{
				case "ComputerTabButton":
					computerTab.DataContext = this.DataContext;
					TabPage.Content = computerTab;
					break;
				case "LoadingTabButton":
					loadingTab.DataContext = this.DataContext;
					TabPage.Content = loadingTab;
					break;
				case "DspTabButton":
					dspTab.DataContext = this.DataContext;
					TabPage.Content = dspTab;
					break;
				case "PluginsTabButton":
					pluginsTab.DataContext = this.DataContext;
					TabPage.Content = pluginsTab;
					break;
				case "UpsamplingTabButton":
					upsamplingTab.DataContext = this.DataContext;
					TabPage.Content = upsamplingTab;
					break;
				case "VolLevelTabButton":
					volLevellingTab.DataContext = this.DataContext;
					TabPage.Content = volLevellingTab;
					break;
				case "SwVolTabButton":
					swVolumeTab.DataContext = this.DataContext;
					TabPage.Content = swVolumeTab;
					break;
				case "DacVolTabButton":
					dacVolumeTab.DataContext = this.DataContext;
					TabPage.Content = dacVolumeTab;
					break;
				case "DacInputTabButton":
					dacInputTab.DataContext = this.DataContext;
					TabPage.Content = dacInputTab;
					break;
			}
		}

		private void ShowReloadingProgress()
		{
			reloadingIndicatorTab.DataContext = this.DataContext;
			// When the DSP page is the one being replaced, JuceControl.Cleanup(true) runs before
			// that page leaves TabPage.
			if (TabPage.Content == dspTab)
			{
				JuceControl.Cleanup(true);
			}
			TabPage.Content = reloadingIndicatorTab;
		}

		private void CloseButton_Clicked(object sender, RoutedEventArgs e)
		{
			(this.DataContext as DetailedAudioSettingsView).performClose();
		}
	}
}
