using System.Runtime.CompilerServices;

namespace Lorrovan
{
    // The playlists panel, undo/redo of playlist edits and the playing-tracks pane.
    public unsafe partial struct LorrovanControllerImpl
    {
        Controller.Editor.PlaylistsEditor* m_playlistsEditor;
        Controller.PlayingTracksPaneState m_playingTracksPaneState;

        partial void initPlaylists()
        {
            m_playlistsEditor = Controller.Editor.PlaylistsEditor.Create((LorrovanControllerImpl*)Unsafe.AsPointer(ref this), Lorrovan.Common.LocalizedRm.Instance.rm.GetString("PlaylistsPlaylists"));
            app().playlistsView = m_playlistsEditor->view();
        }

        partial void closePlaylists()
        {
            app().playlistsView = null;
            Controller.Editor.PlaylistsEditor.Delete(m_playlistsEditor);
            m_playlistsEditor = null;
        }

        public Controller.Editor.PlaylistsEditor* playlistController()
        {
            return m_playlistsEditor;
        }

        public void undoLastAction()
        {
            m_playlistsEditor->undoLastAction();
        }

        public void redoLastAction()
        {
            m_playlistsEditor->redoLastAction();
        }

        // Opens or closes the playlists panel at the left of the main window.
        public void setPlaylistsPanelVisible(bool visible)
        {
            m_playlistsEditor->setPanelVisible(visible);
            app().SwitchPlaylistsPanelVisibility(visible);
        }

        public void switchPlaylistsPanel()
        {
            setPlaylistsPanelVisible(!m_playlistsEditor->panelVisible());
        }

        public void showPlayQueuePanel(bool noHideIfAlreadyOpen)
        {
            m_playingTracksPaneState.showPlayQueue(noHideIfAlreadyOpen);
        }

        public void showHistoryPanel(bool noHideIfAlreadyOpen)
        {
            m_playingTracksPaneState.showHistory(noHideIfAlreadyOpen);
        }

        public void setPlayingTracksPaneEnlarged(bool enlarged)
        {
            m_playingTracksPaneState.setEnlarged(enlarged);
        }

        public void closePlayingTracksPane()
        {
            m_playingTracksPaneState.close();
        }

        public Controller.PlayingTracksPaneState playingTracksPaneState()
        {
            return m_playingTracksPaneState;
        }
    }
}
