using System.ComponentModel;
using System.Windows;
using Lorrovan.Application;

namespace Lorrovan
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(LorrovanController lorrovanController)
        {
            DataContext = lorrovanController;
            InitializeComponent();
            PreviewKeyDown += lorrovanController.PreviewKeyDown;
            Closing += MainWindow_Closing;
        }

        // Step at which the onboarding setup was opened.
        internal long InitialSetupStep { get; private set; }

        // The product tour went to the settings step and steps back once the settings are left.
        public bool ObdPdtPendingStepBack { get; private set; }

        // Closing the window closes the application: the core saves its state, then App shuts down.
        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            ((App)System.Windows.Application.Current).PerformClose();
        }

        public void StartInitialSetup(long step)
        {
            InitialSetupStep = step;
            OnboardingHost.Visibility = Visibility.Visible;
        }

        public void ChangeMainStackView(View.MainStackView mainStackView)
        {
            MainStackHost.Content = mainStackView;
        }

        public void ObdPdtGoToStepSettings()
        {
            ObdPdtPendingStepBack = true;
        }

        public void ObdPdtGoBackBeforeSettings()
        {
            ObdPdtPendingStepBack = false;
        }

        // The core changed the text of the HTML alert shown in the modal popup.
        public void UpdatePopupHtmlText()
        {
            if ((ModalPopupPopup.Child as FrameworkElement)?.DataContext is View.ModalPopupView modalPopupView)
            {
                modalPopupView.NotifyPropertyChanged("HtmlMessage");
            }
        }
    }
}
