using System.Windows.Controls;

namespace Lorrovan.MainViews.Settings
{
    // The settings page of the main stack (DataContext: View.GeneralSettingsView): a tab per settings page.
    public partial class GeneralSettings : UserControl
    {
        public GeneralSettings()
        {
            // Builds the tabs declared in the XAML; the page adds no other behaviour.
            InitializeComponent();
        }
    }
}
