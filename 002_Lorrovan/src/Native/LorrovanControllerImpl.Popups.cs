/*
 * Creates the in-window modal popup and the transport bar's audio device and volume popups, gives
 * their views to the application object and deletes them again. The modal popup is made first
 * because the device selection takes it, and playback load failures are shown as alerts through
 * it. The device and volume popups share one action that closes both before opening the Audio
 * settings page. checkIfFirewallEnabled either shows the firewall warning in a popup or asks the
 * firewall over COM and sets or clears the header warning.
 */
using System;

namespace Lorrovan
{
    // The in-window modal popup and the transport bar's device and volume popups.
    public unsafe partial struct LorrovanControllerImpl
    {
        Controller.Popup.ModalPopupController* m_modalPopup;
        Controller.Popup.AudioDeviceSelectionController* m_audioDeviceSelection;
        Controller.Popup.AudioVolumeSettingsController* m_audioVolumeSettings;

        // Answered by the settings: opens the Audio settings page.
        partial void openAudioSettingsPage();

        /// <summary>
        /// Needs m_playbackController and audioSettings() already set, since both are passed to the
        /// controllers and the playback controller is dereferenced below.
        /// </summary>
        partial void initPopups()
        {
            Lorrovan.Application.LorrovanController a = app();
            fixed (LorrovanControllerImpl* self = &this)
            {
                LorrovanControllerImpl* impl = self;
                Func<bool> playing = () => impl->playbackController()->isPlaying();
                // Both popups are hidden before the settings page opens, so neither stays over it.
                Action openAudioSettings = () =>
                {
                    a.ShowAudioDeviceSelectionPopup(false);
                    a.ShowAudioVolumeSettingsPopup(false);
                    impl->openAudioSettingsPage();
                };
                // The popup's callback has the application refresh the popup fields, and the HTML
                // text only for an htmlAlert popup; a handler that isn't set is skipped by the
                // null-conditional Invoke.
                m_modalPopup = Controller.Popup.ModalPopupController.Create(() =>
                {
                    a.SetPopupFields?.Invoke();
                    if (a.modalPopupView.ViewType == View.ModalPopupView.Type.htmlAlert) a.UpdatePopupHtmlText?.Invoke();
                });
                m_audioDeviceSelection = Controller.Popup.AudioDeviceSelectionController.Create(m_modalPopup, audioSettings(), m_playbackController, openAudioSettings);
                m_audioVolumeSettings = Controller.Popup.AudioVolumeSettingsController.Create(audioSettings(), playing, openAudioSettings);
                // A track that fails to load raises an alert with the localized error title and
                // the file.
                m_playbackController->setLoadFailed(file => impl->m_modalPopup->showAlert(Controller.Popup.ModalPopupController.text("TransportMsgErrorLoadingTrack"), file));
            }
            // The views are read only after all three controllers exist.
            a.modalPopupView = m_modalPopup->view();
            a.audioDeviceSelectionView = m_audioDeviceSelection->view();
            a.audioVolumeSettingsView = m_audioVolumeSettings->view();
            a.checkIfFirewallEnabled();
        }

        partial void closePopups()
        {
            // Deleted in reverse order of creation: the device selection was given the modal
            // popup, so that popup goes last. The fields are nulled so the accessors return null
            // afterwards.
            Controller.Popup.AudioVolumeSettingsController.Delete(m_audioVolumeSettings);
            Controller.Popup.AudioDeviceSelectionController.Delete(m_audioDeviceSelection);
            Controller.Popup.ModalPopupController.Delete(m_modalPopup);
            m_audioVolumeSettings = null;
            m_audioDeviceSelection = null;
            m_modalPopup = null;
        }

        public Controller.Popup.ModalPopupController* modalPopupController()
        {
            return m_modalPopup;
        }

        public Controller.Popup.AudioDeviceSelectionController* audioDeviceSelectionController()
        {
            return m_audioDeviceSelection;
        }

        public Controller.Popup.AudioVolumeSettingsController* audioVolumeSettingsController()
        {
            return m_audioVolumeSettings;
        }

        // The header's warning: set when the Windows firewall is on and blocks every incoming connection
        // (network renderers, remotes) on the private or public network profile; with showPopup, shown in a popup.
        public void checkIfFirewallEnabled(bool publicNetwork, bool showPopup)
        {
            string text = Controller.Popup.ModalPopupController.text(publicNetwork ? "FirewallBlockingIncomingPublicMsgText" : "FirewallBlockingIncomingPrivateMsgText");
            // With showPopup the firewall isn't asked: the popup shows the header warning already
            // set, else the text for the chosen profile, and the header stays as it is.
            if (showPopup)
            {
                m_modalPopup->showAlert(Controller.Popup.ModalPopupController.text("FirewallBlockingIncomingMsgTitle"), app().HeaderWarningMsg ?? text);
                return;
            }
            int profile = publicNetwork ? 4 : 2; // NET_FW_PROFILE2_PUBLIC, NET_FW_PROFILE2_PRIVATE
            bool blocked;
            try
            {
                // Late-bound COM calls; the profile indexes both properties, and the profile
                // counts as blocked only when the firewall is on and all inbound traffic is
                // blocked.
                dynamic policy = Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2", true));
                blocked = policy.FirewallEnabled[profile] && policy.BlockAllInboundTraffic[profile];
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                blocked = false; // the firewall service doesn't answer (stopped): there is nothing to warn of
            }
            // A null message clears the header warning; the property notification updates what is
            // bound to it.
            app().HeaderWarningMsg = blocked ? text : null;
            app().NotifyPropertyChanged("HeaderWarningMsg");
        }

        public void showAudioDeviceSelection()
        {
            // Reloaded first so the popup lists the devices as they are now.
            m_audioDeviceSelection->reload();
            app().ShowAudioDeviceSelectionPopup(true);
        }

        public void reloadAudioVolumeSettings()
        {
            m_audioVolumeSettings->reload();
        }
    }
}
