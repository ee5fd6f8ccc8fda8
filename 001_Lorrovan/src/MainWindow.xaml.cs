using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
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
            SourceListColumn.Width = new GridLength(lorrovanController.SourceListPanelCollapsed ? 85 : lorrovanController.SourceListPanelWidth);
            MainStackPanel.Init(lorrovanController.mainStackView);
            m_modalPopupHost = new ModalPopups.ModalPopupHost { DataContext = lorrovanController.modalPopupView };
            // A link of an HTML alert opens in the user's browser.
            m_modalPopupHost.HtmlBrowser.Navigating += (sender, e) =>
            {
                if (e.Uri == null || e.Uri.Scheme == "about") return;
                e.Cancel = true;
                lorrovanController.LinkClicked.Execute(e.Uri.AbsoluteUri);
            };
            ModalPopupPopup.Child = m_modalPopupHost;
            lorrovanController.SetPopupFields += SetPopupFields;
        }

        private readonly ModalPopups.ModalPopupHost m_modalPopupHost;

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

        // Dragging the source list's edge sets its width; the core keeps it when the drag ends.
        private void SourceListSplitter_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if ((DataContext as LorrovanController).SourceListPanelCollapsed) return;
            SourceListColumn.Width = new GridLength(Math.Clamp(SourceListColumn.ActualWidth + e.HorizontalChange, 150, 480));
        }

        private void SourceListSplitter_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            LorrovanController controller = DataContext as LorrovanController;
            if (!controller.SourceListPanelCollapsed) controller.setSourceListPanelWidth(SourceListColumn.Width.Value);
        }

        private void HeaderPlayingItemButton_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as LorrovanController).scrollToPlayingItem();
        }

        private StartupModalPopup.OnboardingSetup m_onboardingSetup;

        // Opens the first-start setup (DataContext: the core's OnboardingView); step 4 is its product-tour offer.
        public void StartInitialSetup(long step)
        {
            InitialSetupStep = step;
            if (m_onboardingSetup == null)
            {
                View.OnboardingView onboardingView = (DataContext as LorrovanController).onboardingView;
                m_onboardingSetup = new StartupModalPopup.OnboardingSetup { DataContext = onboardingView };
                m_onboardingSetup.GoToProductTour = GoToProductTour;
                m_onboardingSetup.SetBackOpacity = opaque => m_onboardingSetup.Background = new SolidColorBrush(opaque ? Color.FromArgb(0xF0, 0x10, 0x10, 0x10) : Color.FromArgb(0xA0, 0, 0, 0));
                onboardingView.ClosePopup = CloseInitialSetup;
                OnboardingHost.Content = m_onboardingSetup;
                ProductTourHintText.Text = Lorrovan.Resources.CoreResources.ResourceManager.GetString("ProductTourSettingsHint");
                ProductTourStopButton.Content = Lorrovan.Resources.CoreResources.CloseButton;
            }
            OnboardingHost.Visibility = Visibility.Visible;
            if (step == 4) m_onboardingSetup.ProductTourStart();
        }

        private void CloseInitialSetup()
        {
            (DataContext as LorrovanController).OnboardingTourShow = false;
            ProductTourHint.IsOpen = false;
            OnboardingHost.Visibility = Visibility.Collapsed;
        }

        // The product tour: the setup steps aside and the hint asks to open the settings; showing them completes the tour.
        private void GoToProductTour(bool resume)
        {
            (DataContext as LorrovanController).OnboardingTourShow = true;
            OnboardingHost.Visibility = Visibility.Collapsed;
            ProductTourHint.IsOpen = true;
        }

        private void EndProductTour(bool complete)
        {
            (DataContext as LorrovanController).OnboardingTourShow = false;
            ProductTourHint.IsOpen = false;
            OnboardingHost.Visibility = Visibility.Visible;
            m_onboardingSetup.ProductTourEnded(complete, true);
        }

        private void ProductTourStop_Click(object sender, RoutedEventArgs e)
        {
            EndProductTour(false);
        }

        public void ChangeMainStackView(View.MainStackView mainStackView)
        {
            MainStackPanel.Init(mainStackView);
        }

        public void ObdPdtGoToStepSettings()
        {
            ObdPdtPendingStepBack = true;
            EndProductTour(true);
        }

        public void ObdPdtGoBackBeforeSettings()
        {
            ObdPdtPendingStepBack = false;
        }

        // The core filled, opened or closed the modal popup.
        private void SetPopupFields()
        {
            bool open = ((View.ModalPopupView)m_modalPopupHost.DataContext).IsOpen;
            // The popup belongs to this window: one raised while the mini player is shown brings the window back.
            if (open && !IsVisible) ((App)System.Windows.Application.Current).SwitchToMiniPlayer(false);
            if (open && !ModalPopupPopup.IsOpen) m_modalPopupHost.PasswordInput.Clear();
            ModalPopupShade.Visibility = open ? Visibility.Visible : Visibility.Collapsed;
            ModalPopupPopup.IsOpen = open;
            // Keys go to the popup: typing reaches its first field, Escape cancels.
            if (open) Dispatcher.InvokeAsync(() => m_modalPopupHost.MoveFocus(new TraversalRequest(FocusNavigationDirection.First)), DispatcherPriority.Input);
        }

        // The core changed the text of the HTML alert shown in the modal popup.
        public void UpdatePopupHtmlText()
        {
            string html = ((View.ModalPopupView)m_modalPopupHost.DataContext).HtmlMessage;
            if (!string.IsNullOrEmpty(html)) m_modalPopupHost.HtmlBrowser.NavigateToString(html);
        }
    }
}
