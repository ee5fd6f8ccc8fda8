/*
 * Binds a track list's display to its TracksListController through the pointer the view holds. The
 * controller sets Tracks, TotalRows, SelectedRows and IndexLetters, then raises
 * NotifyPropertyChanged for each. User actions such as play, rate, sort, column changes, copy,
 * cut, paste and drops call back into the controller. Every action that reaches the controller
 * checks the pointer first, so once close nulls it they do nothing. Row numbers passed back are
 * indexes into the controller's rows in the order shown.
 */
using System.Collections.Generic;
using System.Linq;
using Lorrovan.Controller.Item;
using Lorrovan.Data;

namespace Lorrovan.View
{
    // A list of tracks in the main stack: library tracks, an album's or a playlist's tracks, the play queue.
    // The list's rows, columns and sort come from its TracksListController; what the user does goes back to it.
    public unsafe partial class TracksListView : MainStackItemView
    {
        /// <summary>
        /// Only the column the list is sorted by is marked Ascending or Descending; the controller
        /// sets every other column to None.
        /// </summary>
        public enum Sorted { None, Ascending, Descending }

        /// <summary>
        /// Comes from the track source; for AlbumView the controller also passes that fact on when
        /// it sets up tag editing.
        /// </summary>
        public enum Type { Library, AlbumView, PlaylistView, PlaylistEditor }

        // A column of the list as the user arranged it; each change is kept by the list's controller.
        public class ColumnSettings
        {
            /// <summary>
            /// The controller's loadSettings sets this after filling in Order, Visible and Width,
            /// so those first values save nothing. From then on, each change saves all the columns.
            /// </summary>
            internal TracksListView owner;
            int m_order;
            bool m_visible;
            double m_width;

            public int columnId { get; set; }
            public string Name { get; set; }
            public double MinWidth { get; set; }
            public Sorted FirstSortCriteria { get; set; }
            public int Order { get { return m_order; } set { m_order = value; owner?.columnsChanged(); } }
            public bool Visible { get { return m_visible; } set { m_visible = value; owner?.columnsChanged(); } }
            public double Width { get { return m_width; } set { m_width = value; owner?.columnsChanged(); } }
        }

        /// <summary>
        /// The controller's first field is its MainItemController, so one pointer serves as both.
        /// </summary>
        public TracksListView(TracksListController* ctrl) : base((MainItemController*)ctrl)
        {
        }

        /// <summary>
        /// The controller calls this before freeing its handles, so later calls from the view no
        /// longer reach it.
        /// </summary>
        public void close()
        {
            m_controller = null;
        }

        TracksListController* controller => (TracksListController*)m_controller;

        /// <summary>
        /// Rebuilt by each reload, with one ClrTrack per row whose rowIndex is its position.
        /// </summary>
        public TracksCollection Tracks { get; set; } = new TracksCollection();
        public int TotalRows { get; set; }
        /// <summary>
        /// Indexes into Tracks; each reload replaces the list with an empty one.
        /// </summary>
        public List<int> SelectedRows { get; set; } = new List<int>();
        public long lastVisibleRow;
        public int? idxToScrollTrackTo { get; set; }
        public double EmbeddedHeaderHeight { get; set; }
        public bool CanSetSort { get; set; } = true;
        public List<ColumnSettings> DisplaySettings { get; set; } = new List<ColumnSettings>();
        public List<ClrIndexLetter> IndexLetters { get; set; } = new List<ClrIndexLetter>();
        public Type ViewType { get; set; }
        // The rows show their track's cover (Appearance setting "AppearanceTracksListShowCovers").
        public bool ShowCovers { get; set; }
        /// <summary>
        /// The controller invokes this only when it is set, passing the playing track's row and
        /// true.
        /// </summary>
        public IntBoolDelegate ScrollToTrack;
        /// <summary>
        /// Invoked by the controller after it sets each column's FirstSortCriteria.
        /// </summary>
        public VoidDelegate ReloadColumnSortIndicators;

        /// <summary>
        /// Saves every column's id, order, visibility and width under this kind of list's setting,
        /// so each Width set saves all the columns again.
        /// </summary>
        void columnsChanged() { if (controller != null) controller->saveColumns(); }

        public void viewScrolled(ulong first, ulong last, bool forward) { lastVisibleRow = (long)last; }

        /// <summary>
        /// Caps how many index letters are shown: with 5 slots and 12 initials, only the first 5
        /// are kept.
        /// </summary>
        public void IndexColumnSizeChanged(uint letterSlots, bool fromCore) { if (controller != null) controller->setLetterSlots(letterSlots); }

        /// <summary>
        /// Plays a queue of all the rows, starting at this one; playRow ignores an out-of-range
        /// row.
        /// </summary>
        public void PlayTrack(ClrTrack track) { if (controller != null) controller->playRow((int)track.rowIndex); }

        /// <summary>
        /// Saves the rating to the database and updates the row's track and its ClrTrack without
        /// reloading the list.
        /// </summary>
        public void setTrackRating(ClrTrack track, int? rating) { if (controller != null) controller->setRating((int)track.rowIndex, rating); }

        /// <summary>
        /// Saves the sort for this kind of list, then reloads, which also clears the selection.
        /// </summary>
        public void setFirstSortedColumn(int columnId, bool ascending) { if (controller != null) controller->sort(columnId, ascending); }

        public bool canCopy() { return SelectedRows.Count > 0; }

        /// <summary>
        /// Needs a selection and a source that allows removal: library lists move the tracks to the
        /// trash, while the trash deletes them.
        /// </summary>
        public bool canCut() { return controller != null && SelectedRows.Count > 0 && controller->source().canRemove(); }

        public string copySelection() { return selectedTracksJson(SelectedRows); }

        /// <summary>
        /// The JSON is taken first because removal reloads the list and empties SelectedRows; when
        /// cutting is not allowed, the JSON is still returned.
        /// </summary>
        public string cutSelection()
        {
            string json = selectedTracksJson(SelectedRows);
            deleteSelection();
            return json;
        }

        public bool canPaste(string tracksJson) { return controller != null && controller->source().canDropTracks(tracksJson); }

        /// <summary>
        /// Inserts before the lowest selected row, or after the last row when nothing is selected;
        /// with rows 4 and 2 selected, the target is 2.
        /// </summary>
        public void pasteTracks(string tracksJson) { if (canPaste(tracksJson)) controller->dropTracks(tracksJson, SelectedRows.Count > 0 ? SelectedRows.Min() : Tracks.Count); }

        /// <summary>
        /// The controller drops out-of-range rows and sorts the rest before handing their tracks to
        /// the source.
        /// </summary>
        public void deleteSelection() { if (canCut()) controller->removeRows(SelectedRows); }

        /// <summary>
        /// False while a column sort is in force, because the rows then no longer follow the
        /// source's order.
        /// </summary>
        public bool canReorderTracks() { return controller != null && controller->canReorder(); }

        public void reorderTracks(List<int> rows, int targetRow) { if (canReorderTracks()) controller->reorder(rows, targetRow); }

        public bool canDropFiles() { return controller != null && controller->source().canDropFiles(); }

        public void dropFiles(List<string> paths, ulong targetRow) { if (canDropFiles()) controller->dropFiles(paths, (int)targetRow); }

        public bool canDropPlaylist(ClrPlaylist playlist) { return controller != null && controller->source().canDropPlaylist(playlist); }

        public void dropPlaylist(ClrPlaylist playlist, ulong targetRow) { if (canDropPlaylist(playlist)) controller->dropPlaylist(playlist, (int)targetRow); }

        // The rows as the playlists and the play queue take dropped tracks ("LorrovanTracks"); null cancels the drag.
        public string selectedTracksJson(List<int> rows) { return controller == null || rows.Count == 0 ? null : controller->tracksJson(rows); }
    }
}
