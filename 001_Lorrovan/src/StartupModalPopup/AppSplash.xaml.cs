using System.ComponentModel;
using System.Windows;

namespace Lorrovan.StartupModalPopup
{
    /// <summary>
    /// Splash window shown while the core starts.
    /// </summary>
    public partial class AppSplash : Window
    {
        public AppSplash(AppSplashDataContext appSplashDataContext)
        {
            DataContext = appSplashDataContext;
            InitializeComponent();
            Closing += AppSplash_Closing;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // While CanClose is set, closing the splash is the user quitting during the start: the application closes
        // through the core. App clears CanClose before it closes the splash itself.
        private void AppSplash_Closing(object sender, CancelEventArgs e)
        {
            if ((DataContext as AppSplashDataContext).CanClose)
            {
                e.Cancel = true;
                ((App)System.Windows.Application.Current).PerformClose();
            }
        }
    }
}
