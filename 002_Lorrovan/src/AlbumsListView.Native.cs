/*
 * Native-side members of an albums view, plus the Imaging helper shared by the library views. The
 * view keeps the vignette size and maps album indexes to group sections. It forwards copy, play,
 * enqueue, open and cover-setting actions to its native controller, turning a ClrAlbum back into
 * an index through the AlbumsCollection. Covers come back as bytes through showAlbumImage, which
 * updates only an album already cached. Imaging.bitmap turns the bytes into a frozen bitmap, and
 * Imaging.later defers a load to background dispatcher priority.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Lorrovan.Controller.Item;
using Lorrovan.Data;

namespace Lorrovan.View
{
    public partial class AlbumsListView
    {
        private double m_vignetteWidth = 240.0;
        private bool m_showGroups;

        /// <summary>
        /// Setting the width also notifies VignetteHeight, because the height is derived from it.
        /// </summary>
        public double VignetteWidth { get { return m_vignetteWidth; } set { m_vignetteWidth = value; NotifyPropertyChanged("VignetteWidth"); NotifyPropertyChanged("VignetteHeight"); } }

        /// <summary>
        /// The height follows the width and the aspect ratio; for example, a width of 240 at a
        /// ratio of 1.2 gives 200.
        /// </summary>
        public double VignetteHeight { get { return m_vignetteWidth / m_vignetteAspectRatio; } }

        /// <summary>
        /// Unlike VignetteWidth, setting this raises no change notification.
        /// </summary>
        public bool ShowGroups { get { return m_showGroups; } set { m_showGroups = value; } }

        // The group (section) the album at this index is in.
        public int sectionFromAlbumIndex(int albumIndex)
        {
            int section = 0;
            ulong end = 0;
            if (m_groupsSizes == null) return 0;
            // Walks the running total of group sizes. With sizes 3, 5 and 2, index 4 is not below
            // 3 but is below 8, so it is in section 1. Without group sizes, everything is in
            // section 0, and an index past the last group gives the number of groups.
            foreach (ulong size in m_groupsSizes)
            {
                end += size;
                if ((ulong)albumIndex < end) return section;
                section++;
            }
            return section;
        }

        public void viewScrolled(ulong first, ulong last, bool down)
        {
            firstVisibleAlbum = first;
            lastVisibleAlbum = last;
        }

        public void IndexColumnSizeChanged(uint letterSlots, bool fromCore)
        {
            currentMaxNbDisplayedLetters = letterSlots;
        }

        unsafe AlbumsListController* controller() { return (AlbumsListController*)m_controller; }

        /// <summary>
        /// Copy needs a selection; cut, paste and delete do nothing in this view.
        /// </summary>
        public bool canCopy() { return selectedItemsInView.Count > 0; }
        public bool canCut() { return false; }
        public bool canPaste(string tracksJson) { return false; }
        /// <summary>
        /// Returns null once the controller is gone; otherwise returns the selected albums' tracks
        /// as JSON.
        /// </summary>
        public unsafe string copySelection() { return m_controller == null ? null : LibraryPages.tracksJson(controller()->tracks(selectedItemsInView)); }
        public string cutSelection() { return null; }
        public void pasteTracks(string tracksJson) { }
        public void deleteSelection() { }

        public unsafe string selectedAlbumTracksJson(int albumIndex)
        {
            return m_controller == null ? null : LibraryPages.tracksJson(controller()->tracks(new[] { albumIndex }));
        }

        // An image dropped on a cover becomes the cover of the album's files.
        public unsafe void setAlbumImage(ulong albumIndex, BitmapImage image)
        {
            // Only an image loaded from a local file is used, and the file's bytes, not the
            // decoded bitmap, go to the controller.
            if (m_controller != null && image.UriSource != null && image.UriSource.IsFile)
                controller()->setCover(albumIndex, File.ReadAllBytes(image.UriSource.LocalPath));
        }

        void selectionChanged() { }

        unsafe void playlistPlayAll()
        {
            if (m_controller != null) m_controller->playAll(m_controller, false);
        }

        unsafe void AlbumPlayNextCommand_Action(object clrAlbum)
        {
            // The album's index comes from the collection: its cache first, then the controller by
            // id.
            if (m_controller != null && clrAlbum is ClrAlbum a) controller()->enqueue((ulong)m_albums.IndexOf(a, false), true);
        }

        unsafe void AlbumAddToPlayQueueCommand_Action(object clrAlbum)
        {
            if (m_controller != null && clrAlbum is ClrAlbum a) controller()->enqueue((ulong)m_albums.IndexOf(a, false), false);
        }

        unsafe void OpenAlbumCommand_Action(object clrAlbum)
        {
            if (m_controller != null && clrAlbum is ClrAlbum a) controller()->open((ulong)m_albums.IndexOf(a, false));
        }

        // Shows the album's cover (none when data is null).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showAlbumImage(int index, byte[] data)
        {
            // Only an album already made gets the image; if no item has been made for the index,
            // the bytes are dropped.
            ClrAlbum album = m_albums.cached(index);
            if (album != null) album.setImage(Imaging.bitmap(data));
        }

        /// <summary>
        /// Static forwards that take the controller pointer and pass the album index straight to
        /// the native call.
        /// </summary>
        static unsafe void m_controller_loadImage(AlbumsListController* c, ulong albumIndex) { c->loadImage(albumIndex); }
        static unsafe void Album_playOnClick(AlbumsListController* c, ulong albumIndex, bool shuffled) { c->play(albumIndex, shuffled); }
        static unsafe void albumFavoriteSwitch(AlbumsListController* c, ulong albumIndex) { c->switchFavorite(albumIndex); }
    }

    // Pictures of the library (embedded covers) as images the views show.
    public static class Imaging
    {
        // Reads a picture once the binding that asked for it has its value (null until then): the picture comes as a change.
        public static void later(System.Action load)
        {
            // Uses the dispatcher of the calling thread, so a call from the UI thread runs after
            // pending higher-priority work such as binding and layout.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(load, System.Windows.Threading.DispatcherPriority.Background);
        }

        public static BitmapImage bitmap(byte[] data)
        {
            if (data == null) return null;
            // Bytes that fail to decode give null, the same result as no picture.
            try
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the MemoryStream is not
                // needed afterwards; Freeze makes the bitmap read-only and usable from other
                // threads.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(data);
                image.EndInit();
                image.Freeze();
                return image;
            }
            catch (System.Exception) { return null; }
        }
    }
}
