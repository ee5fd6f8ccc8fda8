using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.Controller.Item
{
    // Where a track list's tracks come from, and what the user may do to them there. The library's lists
    // (all tracks, a folder's, an album's, search results) read the library and move tracks to its trash;
    // a list of another kind (the trash, the play queue, a playlist) gives a source of its own.
    public unsafe class TrackSource
    {
        public string settingsKey;
        public TracksListView.Type type;
        public Func<List<Track>> load;
        public bool removable = true;

        public TrackSource(string settingsKey, TracksListView.Type type, Func<List<Track>> load)
        {
            this.settingsKey = settingsKey;
            this.type = type;
            this.load = load;
        }

        public virtual bool canRemove() { return removable; }
        public virtual void remove(LibraryDatabase* db, List<Track> tracks) { db->moveToTrash(tracks); }
        public virtual bool canReorder() { return false; }
        public virtual void reorder(List<Track> moved, int targetRow) { }
        public virtual bool canDropFiles() { return false; }
        public virtual void dropFiles(List<string> paths, int targetRow) { }
        public virtual bool canDropTracks(string tracksJson) { return false; }
        public virtual void dropTracks(string tracksJson, int targetRow) { }
        public virtual bool canDropPlaylist(ClrPlaylist playlist) { return false; }
        public virtual void dropPlaylist(ClrPlaylist playlist, int targetRow) { }
    }

    // The library's trash: "Delete" removes its tracks from the library for good.
    public unsafe class TrashTrackSource : TrackSource
    {
        public TrashTrackSource(LibraryDatabase* db) : base("trash", TracksListView.Type.Library, () => db->trashTracks()) { }

        public override void remove(LibraryDatabase* db, List<Track> tracks) { db->deleteFromTrash(tracks); }
    }

    // A list of tracks: sorted by the column the user chose, with the columns arranged as the user left them
    // (kept in the database for each kind of list); a double-click plays the list from that track.
    public unsafe struct TracksListController
    {
        // A column of the lists: the resource key of its title, its width and whether lists show it at first.
        public struct Column
        {
            public string nameKey;
            public double width;
            public bool visible;

            public Column(string nameKey, double width, bool visible)
            {
                this.nameKey = nameKey;
                this.width = width;
                this.visible = visible;
            }
        }

        public const int MinColumnWidth = 40;
        const string MenuPlay = "MoreMenuTracksPlayTrack";

        // Indexed by column id.
        public static readonly Column[] Columns =
        {
            new Column("LocalTrackSortKeyTitle", 250, true), new Column("LocalTrackSortKeyArtist", 180, true), new Column("LocalTrackSortKeyAlbumTitle", 180, true),
            new Column("LocalTrackSortKeyTotalTime", 70, true), new Column("LocalTrackSortKeyRating", 90, true), new Column("LocalTrackSortKeyTrackNumber", 50, true),
            new Column("LocalTrackSortKeyYear", 60, false), new Column("LocalTrackSortKeyGenre", 120, false), new Column("LocalTrackSortKeyComposer", 150, false),
            new Column("LocalTrackSortKeyFileType", 70, false), new Column("LocalTrackSortKeyDiscNumber", 50, false), new Column("LocalTrackSortKeyAddedDate", 140, false),
            new Column("LocalTrackSortKeyFileLocation", 300, false)
        };

        MainItemController m_item;
        LibraryDatabase* m_db;
        Audio.PlaybackController* m_playback;
        GCHandle m_source;   // TrackSource
        GCHandle m_rows;     // List<Track>, in the order shown
        int m_sortColumn;    // -1: the source's order
        bool m_sortAscending;
        uint m_letterSlots;
        long m_changes;      // the database's count of changes when the rows were read

        public static TracksListController* Create(LibraryDatabase* db, Audio.PlaybackController* playback, TrackSource source, string title)
        {
            TracksListController* c = (TracksListController*)NativeMemory.AllocZeroed((nuint)sizeof(TracksListController));
            c->m_db = db;
            c->m_playback = playback;
            c->m_source = GCHandle.Alloc(source);
            c->m_rows = GCHandle.Alloc(new List<Track>());
            // Copy, cut and delete are done by the list itself; the other entries come back to moreMenuAction.
            // The library's own lists move tracks to the trash; the others (the trash, playlists, the queue) delete them.
            string delete = source.GetType() == typeof(TrackSource) ? "MoreMenuMoveToTrash" : "MoreMenuDelete";
            string[] menu = source.canRemove() ? new[] { MenuPlay, "MoreMenuCopy", "MoreMenuCut", delete } : new[] { MenuPlay, "MoreMenuCopy" };
            c->m_item.m_view = GCHandle.Alloc(new TracksListView(c)
            {
                ViewTitle = title,
                ViewType = source.type,
                ShowCovers = db->setting("AppearanceTracksListShowCovers", true),
                MoreMenu = menu.Select(k => new MenuElement { Name = LibraryPages.text(k), Tag = k }).ToList()
            });
            c->m_item.close = &close;
            c->m_item.moreMenuAction = &moreMenuAction;
            c->m_item.playAll = &playAll;
            c->m_item.pageShown = &pageShown;
            c->m_item.toggleShufflePlayback = &LibraryPages.toggleShufflePlayback;
            c->m_item.scrollToPlayingItem = &scrollToPlayingItem;
            // The trash's tracks are out of the library: their tags are not edited there.
            if (!(source is TrashTrackSource)) LorrovanControllerImpl.setMetadataOperations(&c->m_item, source.type == TracksListView.Type.AlbumView);
            c->loadSettings();
            c->reload();
            return c;
        }

        static void close(MainItemController* item)
        {
            TracksListController* c = (TracksListController*)item;
            c->view().close();
            c->m_source.Free();
            c->m_rows.Free();
        }

        static void playAll(MainItemController* item, bool shuffled)
        {
            LibraryPages.play(((TracksListController*)item)->rows(), shuffled);
        }

        static void moreMenuAction(MainItemController* item, object menuElement)
        {
            TracksListController* c = (TracksListController*)item;
            List<int> selected = c->view().SelectedRows;
            if ((menuElement as MenuElement)?.Tag as string == MenuPlay && selected.Count > 0) c->playRow(selected.Min());
        }

        // The row of the playing track is scrolled to the middle of the list.
        static void scrollToPlayingItem(MainItemController* item)
        {
            TracksListController* c = (TracksListController*)item;
            string playing = c->m_playback->track()?.Path;
            int row = c->rows().FindIndex(t => t.path == playing);
            if (row >= 0) c->view().ScrollToTrack?.Invoke(row, true);
        }

        // A list alone on its page, or without "see all" (an album's tracks above its description), fills it and scrolls its own rows.
        // Shown again after the database changed (tags saved, tracks trashed, playlists edited), it reads its tracks again.
        // It shows the covers as the settings ask when its rows are laid out again.
        static void pageShown(MainItemController* item, Stack.MainStackController* stack)
        {
            TracksListController* c = (TracksListController*)item;
            c->view().ShowCovers = c->m_db->setting("AppearanceTracksListShowCovers", true);
            if (c->m_changes != (long)c->m_db->scalar("SELECT total_changes()")) c->reload();
            c->view().ViewExpanded = c->view().ViewIsAlone || c->view().HideSeeAllButton;
            c->view().NotifyPropertyChanged("ViewExpanded");
            LibraryPages.showToolbar(stack, c->view().ViewTitle, c->rows().Count > 0, 0.5);
        }

        // The library's tracks, as the source list's Tracks item opens them.
        public static TracksListController* CreateLibrary(string title)
        {
            LibraryDatabase* db = LibraryPages.database();
            return Create(db, LibraryPages.playback(), new TrackSource("library", TracksListView.Type.Library, () => db->tracks()), title);
        }

        // The tracks in the library's trash, as the Local settings page opens them.
        public static TracksListController* CreateTrash()
        {
            LibraryDatabase* db = LibraryPages.database();
            return Create(db, LibraryPages.playback(), new TrashTrackSource(db), LibraryPages.text("LocalTrashViewTitle"));
        }

        public TracksListView view() { return (TracksListView)m_item.view(); }
        public TrackSource source() { return (TrackSource)m_source.Target; }
        public List<Track> rows() { return (List<Track>)m_rows.Target; }

        // The column settings and the sort saved for this kind of list, or the columns' defaults.
        void loadSettings()
        {
            TracksListView v = view();
            string[] saved = m_db->setting("TracksColumns." + source().settingsKey, "").Split('|', StringSplitOptions.RemoveEmptyEntries);
            for (int id = 0; id < Columns.Length; id++)
            {
                string[] s = saved.Select(x => x.Split(':')).FirstOrDefault(x => x[0] == id.ToString(CultureInfo.InvariantCulture));
                var settings = new TracksListView.ColumnSettings { columnId = id, Name = LibraryPages.text(Columns[id].nameKey), MinWidth = MinColumnWidth };
                settings.Order = s != null ? int.Parse(s[1], CultureInfo.InvariantCulture) : id;
                settings.Visible = s != null ? s[2] == "1" : Columns[id].visible;
                settings.Width = s != null ? double.Parse(s[3], CultureInfo.InvariantCulture) : Columns[id].width;
                settings.owner = v;
                v.DisplaySettings.Add(settings);
            }
            string[] sort = m_db->setting("TracksSort." + source().settingsKey, "-1:1").Split(':');
            m_sortColumn = int.Parse(sort[0], CultureInfo.InvariantCulture);
            m_sortAscending = sort[1] == "1";
            showSortIndicators();
        }

        public void saveColumns()
        {
            m_db->setSetting("TracksColumns." + source().settingsKey, string.Join("|", view().DisplaySettings.Select(s =>
                string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}:{3}", s.columnId, s.Order, s.Visible ? 1 : 0, s.Width))));
        }

        void showSortIndicators()
        {
            foreach (TracksListView.ColumnSettings s in view().DisplaySettings)
            {
                s.FirstSortCriteria = s.columnId != m_sortColumn ? TracksListView.Sorted.None : m_sortAscending ? TracksListView.Sorted.Ascending : TracksListView.Sorted.Descending;
            }
            view().ReloadColumnSortIndicators?.Invoke();
        }

        // Reads the tracks again from the source and shows them in the chosen order.
        public void reload()
        {
            m_changes = (long)m_db->scalar("SELECT total_changes()");
            List<Track> tracks = source().load();
            if (m_sortColumn >= 0)
            {
                Comparer<object> comparer = Comparer<object>.Create((x, y) => x is string s ? string.Compare(s, (string)y, StringComparison.CurrentCultureIgnoreCase) : ((IComparable)x).CompareTo(y));
                int column = m_sortColumn;
                tracks = (m_sortAscending ? tracks.OrderBy(t => sortKey(t, column), comparer) : tracks.OrderByDescending(t => sortKey(t, column), comparer)).ToList();
            }
            m_rows.Target = tracks;
            TracksListView v = view();
            TracksCollection collection = new TracksCollection();
            bool trash = source() is TrashTrackSource;
            for (int i = 0; i < tracks.Count; i++) collection.Add(clrTrack(tracks[i], i, collection, trash));
            v.Tracks = collection;
            v.TotalRows = tracks.Count;
            v.SelectedRows = new List<int>();
            v.NotifyPropertyChanged("Tracks");
            v.NotifyPropertyChanged("TotalRows");
            v.NotifyPropertyChanged("SelectedRows");
            showIndexLetters();
        }

        static object sortKey(Track t, int column)
        {
            switch (column)
            {
                case 0: return Library.displayTitle(t);
                case 1: return t.artists;
                case 2: return t.album;
                case 3: return t.duration;
                case 4: return t.rating ?? 0;
                case 5: return t.trackNumber;
                case 6: return t.year;
                case 7: return t.genre;
                case 8: return t.composer;
                case 9: return t.format;
                case 10: return t.discNumber;
                case 11: return t.added;
                default: return t.path;
            }
        }

        static ClrTrack clrTrack(Track t, int row, TracksCollection parent, bool trash)
        {
            string artists = Library.displayArtist(t.artists);
            return new ClrTrack
            {
                track_id = t.id, rowIndex = (ulong)row, parent = parent, Title = Library.displayTitle(t),
                Artists = new Collection<ClrItem>(t.artistNames().DefaultIfEmpty(artists).Select(n => new ClrItem(0, null, 0, n) { AllNames = artists }).ToList()),
                Album = new ClrItem(0, null, t.albumId, Library.displayAlbum(t.album)) { artist = false }, Composer = new ClrItem(0, null, 0, t.composer) { artist = false, composer = true },
                Genre = t.genre, Rating = t.rating, Duration = Audio.TrackInfo.time((ulong)t.duration), TrackNumber = t.trackNumber, DiscNumber = t.discNumber,
                Year = t.year, AddedDate = t.added, FileType = t.format, FileLocation = t.path, Favorite = t.favorite, IsPlayable = true, CanFavorite = true,
                IsInLocalTrash = trash
            };
        }

        // The user clicked a column header: the list is sorted by it, and the sort is kept for this kind of list.
        public void sort(int columnId, bool ascending)
        {
            m_sortColumn = columnId;
            m_sortAscending = ascending;
            m_db->setSetting("TracksSort." + source().settingsKey, string.Format(CultureInfo.InvariantCulture, "{0}:{1}", columnId, ascending ? 1 : 0));
            showSortIndicators();
            reload();
        }

        // Plays the list from the row given.
        public void playRow(int row)
        {
            List<Track> tracks = rows();
            if (row >= 0 && row < tracks.Count) m_playback->setQueue(tracks.Select(t => t.path), row);
        }

        public void setRating(int row, int? rating)
        {
            Track t = rows()[row];
            m_db->setTrackRating(t.id, rating);
            t.rating = rating;
            ClrTrack clr = view().Tracks[row];
            clr.Rating = rating;
            clr.NotifyPropertyChanged("Rating");
        }

        // The letters beside the list: where each initial of the sorted column starts, as many as there is room for.
        public void setLetterSlots(uint slots)
        {
            m_letterSlots = slots;
            showIndexLetters();
        }

        void showIndexLetters()
        {
            int column = m_sortColumn;
            List<ClrIndexLetter> letters = column < 0 ? new List<ClrIndexLetter>() : LibraryPages.indexLetters(rows().Select(t => sortKey(t, column) as string).ToList());
            view().IndexLetters = letters.Take((int)m_letterSlots).ToList();
            view().NotifyPropertyChanged("IndexLetters");
        }

        List<Track> rowTracks(List<int> rowIndexes)
        {
            List<Track> tracks = rows();
            return rowIndexes.Where(r => r >= 0 && r < tracks.Count).OrderBy(r => r).Select(r => tracks[r]).ToList();
        }

        // The rows' tracks as the playlists and the play queue take them (LibraryPages.tracksJson).
        public string tracksJson(List<int> rowIndexes)
        {
            return LibraryPages.tracksJson(rowTracks(rowIndexes));
        }

        public void removeRows(List<int> rowIndexes)
        {
            source().remove(m_db, rowTracks(rowIndexes));
            reload();
        }

        // Rows are moved by hand only in a list shown in its own order.
        public bool canReorder() { return m_sortColumn < 0 && source().canReorder(); }

        public void reorder(List<int> rowIndexes, int targetRow)
        {
            source().reorder(rowTracks(rowIndexes), targetRow);
            reload();
        }

        public void dropFiles(List<string> paths, int targetRow)
        {
            source().dropFiles(paths, targetRow);
            reload();
        }

        public void dropTracks(string tracksJson, int targetRow)
        {
            source().dropTracks(tracksJson, targetRow);
            reload();
        }

        public void dropPlaylist(ClrPlaylist playlist, int targetRow)
        {
            source().dropPlaylist(playlist, targetRow);
            reload();
        }
    }
}
