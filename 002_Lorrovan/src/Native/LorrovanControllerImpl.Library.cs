using Lorrovan.Controller.Item;

namespace Lorrovan
{
    // The library: its pages open from the source list's library items.
    public unsafe partial struct LorrovanControllerImpl
    {
        partial void initLibrary()
        {
            LibraryPages.init(database(), m_mainStack, m_playbackController);
            // The playing-tracks pane's lists are there from the start: the toolbar's pane row shows Autoplay and Prune and acts on them while the pane is closed.
            showPlayingTracksPane();
            m_sourceList->itemPage = &LibraryPages.itemPage;
        }
    }
}
