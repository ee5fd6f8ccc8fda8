/*
 * Serves as the base of the metadata editors. It holds the TrackTags being edited and exposes each
 * tag as a property whose setter writes the tag, then raises notifications for that field and for
 * HasUnsavedChanges. setTags loads new tags: subclasses rebuild their artist lists in tagsShown,
 * and then the unsaved flag is cleared. Suggestions, save, revert, open-in-explorer and ReplayGain
 * go to the controller pointer and do nothing without one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lorrovan.Controller.Editor;

namespace Lorrovan.View
{
    public partial class MetadataView
    {
        /// <summary>
        /// It starts as an empty TrackTags, so the getters work before setTags is first called.
        /// </summary>
        protected TrackTags m_tags = new TrackTags();

        // The values shown, as the user edited them.
        public TrackTags tags() { return m_tags; }

        // Shows tags with no unsaved changes; info tells of the track's file (null for several tracks).
        public void setTags(TrackTags tags, TrackInfo info, string subtitle)
        {
            // The object passed in is kept, not copied, so later edits change that same TrackTags.
            m_tags = tags;
            Info = info;
            Subtitle = subtitle;
            // This runs before the flag is cleared, so the list rebuilding in tagsShown never
            // leaves fresh tags marked as edited.
            tagsShown();
            HasUnsavedChanges = false;
            NotifyPropertyChanged(string.Empty);
        }

        protected virtual void tagsShown() { }

        protected void edited(string name)
        {
            HasUnsavedChanges = true;
            NotifyPropertyChanged(name);
            NotifyPropertyChanged("HasUnsavedChanges");
        }

        public TrackInfo Info { get; set; }
        public string Subtitle { get; set; }

        public string Title { get { return m_tags.Title; } set { m_tags.Title = value; edited("Title"); } }
        public string Album { get { return m_tags.Album; } set { m_tags.Album = value; edited("Album"); } }
        public string Genre { get { return m_tags.Genre; } set { m_tags.Genre = value; edited("Genre"); } }
        public string Composer { get { return m_tags.Composer; } set { m_tags.Composer = value; edited("Composer"); } }
        public string Grouping { get { return m_tags.Grouping; } set { m_tags.Grouping = value; edited("Grouping"); } }
        public string Comment { get { return m_tags.Comment; } set { m_tags.Comment = value; edited("Comment"); } }
        public uint? Year { get { return m_tags.Year; } set { m_tags.Year = value; edited("Year"); } }
        public uint? TrackNumber { get { return m_tags.TrackNumber; } set { m_tags.TrackNumber = value; edited("TrackNumber"); } }
        public uint? TrackCount { get { return m_tags.TrackCount; } set { m_tags.TrackCount = value; edited("TrackCount"); } }
        public uint? DiscNumber { get { return m_tags.DiscNumber; } set { m_tags.DiscNumber = value; edited("DiscNumber"); } }
        public uint? DiscCount { get { return m_tags.DiscCount; } set { m_tags.DiscCount = value; edited("DiscCount"); } }
        public byte[] Picture { get { return m_tags.Picture; } set { m_tags.Picture = value; edited("Picture"); } }

        // The names with the one at index replaced by name, or removed when name is null.
        protected static string[] changed(Collection<MetadataValue> values, ulong index, string name)
        {
            // With [A, B, C], index 1 and name D gives [A, D, C], and a null name gives [A, C]. An
            // index past the end leaves the names as they are.
            return values.Select((v, i) => (ulong)i == index ? name : v.Name).Where(n => n != null).ToArray();
        }

        protected static Collection<MetadataValue> values(string[] names)
        {
            // Null names give an empty collection.
            return new Collection<MetadataValue>((names ?? new string[0]).Select(n => new MetadataValue(n)).ToList());
        }

        unsafe public List<MetadataValue> getSuggestions(ItemType type, string text)
        {
            // Without a controller there are no suggestions.
            return controller == null ? new List<MetadataValue>() : controller->suggestions(type, text);
        }

        unsafe protected void save()
        {
            if (controller != null) controller->save();
        }

        unsafe protected void revert()
        {
            if (controller != null) controller->revert();
        }

        unsafe protected void openInExplorer()
        {
            if (controller != null) controller->openInExplorer();
        }

        unsafe public void ComputeRg()
        {
            // Album views ask for album ReplayGain, and every other view passes false.
            if (controller != null) controller->computeReplayGain(this is MetadataAlbumView);
        }
    }
}
