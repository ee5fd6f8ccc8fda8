/*
 * Works as the track editor on top of the shared metadata view. It shows the tags' track artists
 * as a list, and each add, change or remove rewrites the Artists array, rebuilds that list and
 * marks the view edited.
 */
using System.Linq;
using Lorrovan.Controller.Editor;

namespace Lorrovan.View
{
    public partial class MetadataTrackView
    {
        unsafe public MetadataTrackView(MetadataTrackController* ctrl) : base(&ctrl->m_MetadataController)
        {
            // The view keeps its own typed pointer to the track controller besides the metadata
            // controller the base gets.
            m_controller = ctrl;
            ComputeRgButtonTitle = MetadataController.text("MetadataRecomputeRG");
            ComputeRgButtonEnabled = true;
        }

        protected override void tagsShown()
        {
            TrackArtists = values(m_tags.Artists);
        }

        public void AddTrackArtist(MetadataValue value)
        {
            m_tags.Artists = (m_tags.Artists ?? new string[0]).Append(value.Name).ToArray();
            artistsEdited();
        }

        public void ChangeTrackArtist(ulong index, MetadataValue value)
        {
            // An out-of-range index or an unchanged name returns early. With [A, B], removing
            // index 5 does nothing.
            if (index >= (ulong)TrackArtists.Count || TrackArtists[(int)index].Name == value.Name) return;
            m_tags.Artists = changed(TrackArtists, index, value.Name);
            artistsEdited();
        }

        public void RemoveTrackArtist(ulong index)
        {
            if (index >= (ulong)TrackArtists.Count) return;
            m_tags.Artists = changed(TrackArtists, index, null);
            artistsEdited();
        }

        void artistsEdited()
        {
            TrackArtists = values(m_tags.Artists);
            // Unlike the album editor, no separate changed flag is kept, and only
            // HasUnsavedChanges records the edit.
            edited("TrackArtists");
        }
    }
}
