using System.Runtime.CompilerServices;
using Lorrovan.Controller.Item;

namespace Lorrovan
{
    // The audio settings, the settings' Audio page, the detailed audio settings and the dynamics batch analysis.
    public unsafe partial struct LorrovanControllerImpl
    {
        Settings.Audio* m_audioSettings;
        AudioSettingsController* m_audioSettingsPage;

        // Made on first use: the device and volume popups take them before the audio settings start.
        public Settings.Audio* audioSettings()
        {
            if (m_audioSettings == null)
            {
                LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
                m_audioSettings = Settings.Audio.Create(m_database, () => self->m_playbackController->isPlaying(), () => self->showSettingsLockedPopup());
            }
            return m_audioSettings;
        }

        partial void initAudioSettings()
        {
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_audioSettingsPage = AudioSettingsController.Create(audioSettings(), m_playbackController, m_audioDeviceSelection, self);
            m_transportController->setShowDspSettings(() => self->openDetailedAudioSettings(2));
        }

        partial void closeAudioSettings()
        {
            AudioSettingsController.Delete(m_audioSettingsPage);
            Settings.Audio.Delete(m_audioSettings);
            m_audioSettingsPage = null;
            m_audioSettings = null;
        }

        partial void makeAudioSettingsView(ref View.MainStackItemView view)
        {
            m_audioSettingsPage->reload();
            view = m_audioSettingsPage->view();
        }

        // The detailed audio settings at a tab (in the order of DetailedAudioSettingsController.TabNames).
        public void openDetailedAudioSettings(int tab)
        {
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_mainStack->push(new MainItemController*[] { (MainItemController*)DetailedAudioSettingsController.Create(audioSettings(), m_playbackController, m_audioDeviceSelection, self, tab) }, null);
        }

        partial void openDynamicsBatchAnalyze()
        {
            m_mainStack->push(new MainItemController*[] { (MainItemController*)DynamicsBatchAnalyzeController.Create(m_database, m_modalPopup) }, null);
        }

        // While a track plays the audio settings can't be changed; the popup's unlock button stops the playback.
        public void showSettingsLockedPopup()
        {
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_modalPopup->show(View.ModalPopupView.Type.alert, audioText("WarningPopupAudioSettingLockedTitle"), audioText("WarningPopupAudioSettingLockedText"),
                new[] { audioText("WarningPopupAudioSettingsLockedUnlockButton"), audioText("CancelButton") }, (i, t) =>
                {
                    if (i != 0) return;
                    self->m_playbackController->stop();
                    self->m_audioSettings->changed();
                });
        }

        static string audioText(string key) { return Controller.Popup.ModalPopupController.text(key); }
    }
}
