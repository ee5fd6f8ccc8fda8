/*
 * Shows the licence text with an accept and a quit button, and decides the outcome only once the
 * window has closed: Accept stores the acceptance in the local settings and sets the flag before
 * closing, and any other way of closing ends the process.
 */
using System;
using System.Windows;
using Lorrovan.Application;
using Lorrovan.Resources;
using Windows.Storage;

namespace Lorrovan.StartupModalPopup
{
    /// <summary>
    /// Licence agreement shown at the first start. Accepting it is remembered; refusing it ends the program.
    /// </summary>
    public partial class ModalPopupEULA : Window
    {
        /// <summary>
        /// Set only by Accept and read by the Closed handler.
        /// </summary>
        private bool accepted = false;

        public ModalPopupEULA(LorrovanController lorrovanController)
        {
            InitializeComponent();
            Title = CoreResources.EULATitle;
            AcceptButton.Content = CoreResources.EULAAccept;
            QuitButton.Content = CoreResources.EULAQuit;
            EulaTextBox.Text = EulaText.Eula();
            Closed += ModalPopupEULA_Closed;
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // Stored before the window closes, so the acceptance outlasts this run.
            ApplicationData.Current.LocalSettings.Values["EulaStudioAccept"] = true;
            accepted = true;
            Close();
        }

        private void QuitButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ModalPopupEULA_Closed(object sender, EventArgs e)
        {
            if (!accepted)
            {
                System.Environment.Exit(0);
            }
        }
    }
}
