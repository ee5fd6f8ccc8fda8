/*
 * Native-side members of an artists view: it records the scrolled range and the index column
 * width, opens an artist by its collection index, and hands image bytes to the cached artist.
 */
using System.Runtime.CompilerServices;
using Lorrovan.Controller.Item;
using Lorrovan.Data;

namespace Lorrovan.View
{
    public partial class ArtistsListView
    {
        private double m_vignetteWidth = 240.0;

        public double VignetteWidth { get { return m_vignetteWidth; } set { m_vignetteWidth = value; NotifyPropertyChanged("VignetteWidth"); } }

        public void viewScrolled(ulong first, ulong last, bool down)
        {
            firstVisibleArtist = first;
            lastVisibleArtist = last;
        }

        public void IndexColumnSizeChanged(uint letterSlots, bool fromCore)
        {
            currentMaxNbDisplayedLetters = letterSlots;
        }

        public unsafe void openArtist(object clrArtist)
        {
            // The index comes from ArtistsCollection.IndexOf: the cache first, then the controller
            // by id.
            if (m_controller != null && clrArtist is ClrArtist a) ((ArtistsListController*)m_controller)->open(m_artists.IndexOf(a));
        }

        // Shows the artist's image (none when data is null).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showArtistImage(int index, byte[] data)
        {
            // With no cached item at the index, the image is dropped; null data clears the image
            // and marks the artist as having none.
            m_artists.cached(index)?.setImage(Imaging.bitmap(data));
        }

        static unsafe void m_controller_loadImage(ArtistsListController* c, ulong artistIndex) { c->loadImage(artistIndex); }
    }
}
