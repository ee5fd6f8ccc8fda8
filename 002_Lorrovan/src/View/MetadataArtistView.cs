/*
 * Keeps three separate changed flags, for artist name, sort name and picture, on a metadata view
 * built from the artist controller's embedded metadata controller; setting a flag only stores the
 * value.
 */
using Lorrovan.Controller;
using Lorrovan.Controller.Editor;

namespace Lorrovan.View
{
    unsafe public class MetadataArtistView : MetadataView
    {
        /// <summary>
        /// Passes the base the address of the m_MetadataController field inside ctrl, not ctrl
        /// itself.
        /// </summary>
        public MetadataArtistView(MetadataArtistController* ctrl) : base(&ctrl->m_MetadataController)
        {
        }

        private bool artistNameChanged;
        public bool ArtistNameChanged
        {
            get => artistNameChanged;
            set { artistNameChanged = value; }
        }
        private bool artistSortNameChanged;
        public bool ArtistSortNameChanged
        {
            get => artistSortNameChanged;
            set { artistSortNameChanged = value; }
        }
        private bool artistPictureChanged;
        public bool ArtistPictureChanged
        {
            get => artistPictureChanged;
            set { artistPictureChanged = value; }
        }
    }
}
