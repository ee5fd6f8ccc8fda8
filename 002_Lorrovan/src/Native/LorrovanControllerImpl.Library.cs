using Lorrovan.Controller.Item;

namespace Lorrovan
{
    // The library: its pages open from the source list's library items.
    public unsafe partial struct LorrovanControllerImpl
    {
        partial void initLibrary()
        {
            LibraryPages.init(database(), m_mainStack, m_playbackController);
            m_sourceList->itemPage = &LibraryPages.itemPage;
        }
    }
}
