using System.Windows;
using Lorrovan.Resources;

namespace Lorrovan.StartupModalPopup
{
    /// <summary>
    /// Window showing a titled, scrolling text (debug information, credits).
    /// </summary>
    public partial class ModalPopupInfo : Window
    {
        public ModalPopupInfo()
        {
            InitializeComponent();
            CloseButton.Content = CoreResources.CloseButton;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
