/*
 * Works as the album editor on top of the shared metadata view. It shows the tags' album artists
 * as a list. Each add, change or remove rewrites the AlbumArtists array, rebuilds that list and
 * marks the view edited. A separate flag records that the artists changed.
 */
using System.Linq;
using Lorrovan.Controller.Editor;

namespace Lorrovan.View
{
    public partial class MetadataAlbumView
    {
        /// <summary>
        /// The base gets a pointer to the album controller's embedded m_MetadataController.
        /// </summary>
        unsafe public MetadataAlbumView(MetadataAlbumController* ctrl) : base(&ctrl->m_MetadataController)
        {
            ComputeRgButtonTitle = MetadataController.text("MetadataRecomputeRG");
            ComputeRgButtonEnabled = true;
        }

        protected override void tagsShown()
        {
            AlbumArtists = values(m_tags.AlbumArtists);
            AlbumArtistsChanged = false;
        }

        public void AddAlbumArtist(MetadataValue value)
        {
            // Null artists count as empty, so the first add gives a one-name array.
            m_tags.AlbumArtists = (m_tags.AlbumArtists ?? new string[0]).Append(value.Name).ToArray();
            artistsEdited();
        }

        public void ChangeAlbumArtist(ulong index, MetadataValue value)
        {
            // An out-of-range index or an unchanged name returns early, so nothing is flagged.
            // With [A, B], setting index 1 to B does nothing, and setting it to C gives [A, C].
            if (index >= (ulong)AlbumArtists.Count || AlbumArtists[(int)index].Name == value.Name) return;
            m_tags.AlbumArtists = changed(AlbumArtists, index, value.Name);
            artistsEdited();
        }

        public void RemoveAlbumArtist(ulong index)
        {
            if (index >= (ulong)AlbumArtists.Count) return;
            m_tags.AlbumArtists = changed(AlbumArtists, index, null);
            artistsEdited();
        }

        void artistsEdited()
        {
            AlbumArtists = values(m_tags.AlbumArtists);
            AlbumArtistsChanged = true;
            edited("AlbumArtists");
            // This is needed because edited only announces the field name and HasUnsavedChanges.
            NotifyPropertyChanged("AlbumArtistsChanged");
        }
    }
}
