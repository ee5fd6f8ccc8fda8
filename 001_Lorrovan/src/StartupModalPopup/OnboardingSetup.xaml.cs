/*
 * Drives a paged onboarding panel. The page number, from 1 to 6, is written as text into
 * CenterControl.Tag, and the Prev, Next and Skip buttons and the backdrop opacity are set to
 * match. Next and Prev step through pages 1 to 3. From page 4, Next hands off to the product tour
 * through the GoToProductTour delegate. The tour reports back through ProductTourStart and
 * ProductTourEnded, and finishing calls OnboardingCompleted on the OnboardingView held in
 * DataContext.
 */
using Lorrovan.View;

namespace Lorrovan.StartupModalPopup
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using System.Windows.Resources;

    /// <summary>
    /// Interaction logic for OnboardingSetup.xaml
    /// </summary>
    public partial class OnboardingSetup : UserControl
    {

        /// <summary>
        /// Pages 1 to 3 are setup steps, 4 precedes the tour, 5 follows a skipped or unfinished
        /// tour and 6 follows a completed one.
        /// </summary>
        private int CurrentPage = 1;

        /// <summary>
        /// Set by every forward step with Next; until then Prev stays hidden when stepping back.
        /// </summary>
        private Boolean InitialSetupStarted = false;
        
        private Boolean ProductTourStarted = false;

        private Boolean ProductTourCompleted = false;

        /// <summary>
        /// Both delegates start as no-ops, so calling them before the owner assigns them has no
        /// effect.
        /// </summary>
        internal Action<bool> GoToProductTour = (resume) =>
        {
        };

        internal Action<bool> SetBackOpacity = (opaque) =>
        {
        };

        public OnboardingSetup()
        {
            InitializeComponent();
        }

        private void PrevButton_Click(object sender, RoutedEventArgs e)
        {
            // On page 5 after the tour has run, Prev goes back into the tour instead of back a
            // page.
            if (CurrentPage == 5 && ProductTourStarted)
            {
                // resume the tour
                GoToProductTour(true);
            }
            else if (CurrentPage > 1)
            {
                CurrentPage--;
                this.CenterControl.Tag = "" + CurrentPage;
                this.PrevButton.Visibility = CurrentPage > 1 && InitialSetupStarted ? Visibility.Visible : Visibility.Hidden;
                this.NextButton.Visibility = CurrentPage > 1 ? Visibility.Visible : Visibility.Hidden;
                this.SkipButton.Visibility = CurrentPage == 4 ? Visibility.Visible : Visibility.Collapsed;
                // True only on pages 1 to 3; for example, stepping back from 4 to 3 passes true
                // and hides Skip.
                SetBackOpacity((CurrentPage < 4));
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Pages 1 to 3 advance, page 6 finishes onboarding, and pages 4 and 5 start the tour
            // from the beginning.
            if (CurrentPage < 4)
            {
                CurrentPage++;
                this.CenterControl.Tag = "" + CurrentPage;
                this.PrevButton.Visibility = CurrentPage > 1 ? Visibility.Visible : Visibility.Hidden;
                this.NextButton.Visibility = CurrentPage > 1 ? Visibility.Visible : Visibility.Collapsed;
                this.SkipButton.Visibility = CurrentPage == 4 ? Visibility.Visible : Visibility.Collapsed;
                SetBackOpacity((CurrentPage < 4));
                InitialSetupStarted = true;
            }
            else if (CurrentPage == 6)
            {
                // Product tour or onboarding completed
                (this.DataContext as OnboardingView).OnboardingCompleted(ProductTourCompleted);
            }
            else
            {
                GoToProductTour(false);
            }
        }
        internal void ProductTourStart()
        {
            CurrentPage = 4;
            this.CenterControl.Tag = "" + CurrentPage;
            this.PrevButton.Visibility = Visibility.Collapsed;
            this.NextButton.Visibility = Visibility.Visible;
            this.SkipButton.Visibility = Visibility.Visible;
            SetBackOpacity(false);
        }
        internal void ProductTourEnded(bool isComplete, bool productTourStarted)
        {
            ProductTourStarted = productTourStarted;
            ProductTourCompleted = isComplete;
            // A completed tour lands on page 6 with Prev and Skip hidden; an incomplete one lands
            // on page 5 with both shown.
            CurrentPage = isComplete ? 6 : 5;
            this.CenterControl.Tag = "" + CurrentPage;
            if (isComplete)
            {
                this.PrevButton.Visibility = Visibility.Collapsed;
                this.SkipButton.Visibility = Visibility.Collapsed;
            } else
            {
                this.PrevButton.Visibility = Visibility.Visible;
                this.SkipButton.Visibility = Visibility.Visible;
            }
            this.NextButton.Visibility = Visibility.Collapsed;
            SetBackOpacity(false);
        }

        private void SkipButton_Click(object sender, RoutedEventArgs e)
        {
            // On page 5, Skip ends onboarding with the tour marked not completed; on any other
            // page it jumps to page 5 as an unfinished tour and keeps the started flag.
            if (CurrentPage == 5)
            {
                (this.DataContext as OnboardingView).OnboardingCompleted(false);
                return;
            }
            // Skip
            ProductTourEnded(false, ProductTourStarted);
        }
    }
}
