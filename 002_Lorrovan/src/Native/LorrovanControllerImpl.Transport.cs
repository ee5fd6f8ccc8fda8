using System;

namespace Lorrovan
{
    public unsafe partial struct LorrovanControllerImpl
    {
        Audio.PlaybackController* m_playbackController;
        PlaybackTransportController* m_transportController;

        // Playback and the transport bar: their controllers, the transport view and the lyrics shown on the application.
        // The media keys are captured as the settings ask once the window is there (settingsUiReady).
        partial void initTransport()
        {
            m_playbackController = Audio.PlaybackController.Create(true);
            m_transportController = PlaybackTransportController.Create(m_playbackController, m_database);
            var view = new View.PlaybackTransportView(m_transportController, m_playbackController);
            m_transportController->setView(view);
            Lorrovan.Application.LorrovanController application = app();
            IntPtr transport = (IntPtr)m_transportController;
            m_transportController->setLyricsChanged(() => application.lyricsTrackView = ((PlaybackTransportController*)transport)->lyricsView());
            application.playbackTransportView = view;
        }

        // Playback stops and the device's clock ends; the controllers stay for the views until the process ends,
        // but the media keys (mediaKeyPressed) no longer reach the playback, whose database is closed.
        partial void closeTransport()
        {
            m_playbackController->stop();
            m_playbackController->device().Dispose();
            m_playbackController = null;
        }

        public Audio.PlaybackController* playbackController() { return m_playbackController; }

        public PlaybackTransportController* transportController() { return m_transportController; }

        public void willSwitchToMiniPlayer(bool switchingToMiniPlayer) { m_transportController->willSwitchToMiniPlayer(switchingToMiniPlayer); }

        public void toggleLyrics() { m_transportController->toggleLyrics(); }

        public void switchToMiniPlayer(bool show) { app().DoSwitchToMiniPlayer(show); }

        // The mini player's window frame as the application writes it (null until it is first saved).
        public string miniPlayerSavedPosition() { return m_database->setting("MiniPlayerSavedPosition", (string)null); }

        public void setMiniPlayerSavedPosition(string frame) { m_database->setSetting("MiniPlayerSavedPosition", frame); }

        public void showAudioVolumeSettings() { app().ShowAudioVolumeSettingsPopup(true); }
    }
}
