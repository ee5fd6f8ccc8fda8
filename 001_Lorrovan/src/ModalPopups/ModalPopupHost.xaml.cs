using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.ModalPopups
{
    // Shows the in-window modal popup (DataContext: View.ModalPopupView) in the layout of its type.
    public partial class ModalPopupHost : UserControl
    {
        public ModalPopupHost()
        {
            InitializeComponent();
        }

        // A streaming login hands the typed password to the view model as a SecureString.
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((View.ModalPopupView)DataContext).UserPassword = PasswordInput.SecurePassword;
        }
    }
}
