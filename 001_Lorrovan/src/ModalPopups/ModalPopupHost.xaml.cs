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
    }
}
