using System.Windows;
using Lorrovan.Application;

namespace Lorrovan.StartupModalPopup
{
    /// <summary>
    /// Window the core opens during the start (title, text, optional progress and buttons); the core updates and closes it.
    /// </summary>
    public partial class ModalPopupGeneric : Window
    {
        public ModalPopupDataContext ModalPopupDataContext { get; }

        public ModalPopupGeneric(LorrovanController lorrovanController, ModalPopupDataContext modalPopupDataContext)
        {
            ModalPopupDataContext = modalPopupDataContext;
            DataContext = modalPopupDataContext;
            InitializeComponent();
        }
    }
}
