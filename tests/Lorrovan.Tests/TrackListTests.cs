using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorrovan.Audio;
using Lorrovan.Controller.Editor;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.Stack;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test has its own directory, database and
    /// controllers, and Dispose runs after it.
    /// </summary>
    public unsafe class TrackListTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-tracks-" + Guid.NewGuid().ToString("N"));
        readonly LibraryDatabase* m_db;
        readonly MainStackController* m_stack = MainStackController.Create(null);
        readonly PlaybackController* m_playback = PlaybackController.Create(false);

        public TrackListTests()
        {
            Directory.CreateDirectory(m_dir);
            // The database file lives in the test's directory, so it is created after that
            // directory and removed with it.
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
        }

        public void Dispose()
        {
            MainStackController.Delete(m_stack);
            PlaybackController.Delete(m_playback);
            LibraryDatabase.Delete(m_db);
            // The directory goes last, after the database it holds is deleted.
            Directory.Delete(m_dir, true);
        }

        // Tagged one-second silent WAV files under music/, scanned into the library.
        void scan(params (string file, string title, string album)[] files)
        {
            foreach ((string file, string title, string album) in files)
            {
                TestAudio.Tagged(Path.Combine(m_dir, "music", file), 1, tag => { tag.Title = title; tag.Album = album; });
            }
            // The folder is added once, after all files are written, so one scan sees them all.
            m_db->addFolder(Path.Combine(m_dir, "music"));
        }

        TracksListController* m_list;

        TracksListView libraryList()
        {
            LibraryDatabase* db = m_db;
            // The source's lambda is called when the list asks for tracks, so it sees the database
            // as it is then. m_list holds only the last list made; close deletes that one.
            m_list = TracksListController.Create(m_db, m_playback, new TrackSource("library", TracksListView.Type.Library, () => db->tracks()), "Tracks");
            return m_list->view();
        }

        void close() { MainItemController.Delete((MainItemController*)m_list); }

        static string[] titles(TracksListView view) { return view.Tracks.Select(t => t.Title).ToArray(); }

        // A click on a column header as Tracks.ColumnHeader_Click makes it.
        static void clickHeader(TracksListView view, int columnId)
        {
            // The second argument is true unless the column is already ascending. The first click
            // sorts ascending, the next one descending.
            view.setFirstSortedColumn(columnId, view.DisplaySettings[columnId].FirstSortCriteria != TracksListView.Sorted.Ascending);
        }

        // The library's list shows every scanned track; Title sorts, a second click reverses.
        [Fact]
        public void LibraryListShowsEveryTrackAndSortsByTitle()
        {
            scan(("1.wav", "Beta", "X"), ("2.wav", "Alpha", "Y"), ("3.wav", "Gamma", "Z"));
            TracksListView view = libraryList();

            Assert.Equal(3, view.TotalRows);
            // Before any click the rows keep the scan order of 1.wav, 2.wav, 3.wav.
            Assert.Equal(new[] { "Beta", "Alpha", "Gamma" }, titles(view));
            clickHeader(view, 0);
            Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, titles(view));
            clickHeader(view, 0);
            Assert.Equal(new[] { "Gamma", "Beta", "Alpha" }, titles(view));
            Assert.Equal(TracksListView.Sorted.Descending, view.DisplaySettings[0].FirstSortCriteria);
            close();
        }

        // Rating, sort and the columns' visibility, order and width are kept when the list is opened again.
        [Fact]
        public void ReopenedListKeepsRatingSortAndColumns()
        {
            scan(("1.wav", "Beta", "X"), ("2.wav", "Alpha", "Y"));
            TracksListView view = libraryList();
            clickHeader(view, 0);
            // After the ascending sort, row 1 is "Beta", so the rating goes to Beta. The reopened
            // list keeps the sort, which puts Beta second with 4 and Alpha first with no rating.
            view.setTrackRating(view.Tracks[1], 4);
            view.DisplaySettings[2].Visible = false;
            view.DisplaySettings[1].Width = 321;
            view.DisplaySettings[1].Order = 5;
            close();

            // A new controller over the same database; rating, sort and columns must come back
            // from it.
            view = libraryList();
            Assert.Equal(new int?[] { null, 4 }, view.Tracks.Select(t => t.Rating));
            Assert.Equal("Beta", view.Tracks[1].Title);
            Assert.False(view.DisplaySettings[2].Visible);
            Assert.Equal((321.0, 5), (view.DisplaySettings[1].Width, view.DisplaySettings[1].Order));
            close();
        }

        // A double-click plays the list from that track; "go to playing item" scrolls to its row.
        [Fact]
        public void DoubleClickPlaysThatTrack()
        {
            scan(("1.wav", "Beta", "X"), ("2.wav", "Alpha", "Y"));
            TracksListView view = libraryList();

            // The whole list becomes the queue, in view order, playing from row 1.
            view.PlayTrack(view.Tracks[1]);
            Assert.Equal(view.Tracks.Select(t => t.FileLocation), m_playback->queue());
            Assert.Equal(1, m_playback->playingIndex());
            Assert.True(m_playback->isPlaying());
            // Starts at -1 so a missing ScrollToTrack event fails the assertion.
            int scrolled = -1;
            view.ScrollToTrack += (row, middle) => scrolled = row;
            // The list is put on the stack so the stack's scroll to the playing item reaches it.
            m_stack->push(new[] { (MainItemController*)m_list }, null);
            m_stack->scrollToPlayingItem();
            Assert.Equal(1, scrolled);
        }

        // Copy gives the tracks as the playlists take them; delete takes them out of the library.
        [Fact]
        public void CopiedTracksGoToPlaylistsAndDeletedOnesLeaveTheLibrary()
        {
            scan(("1.wav", "Beta", "X"), ("2.wav", "Alpha", "Y"));
            TracksListView view = libraryList();
            // Rows are indexes in the view's current order: row 1 is "Alpha".
            view.SelectedRows = new List<int> { 1 };

            PlaylistTrack copied = PlaylistsEditor.parseTracks(view.copySelection()).Single();
            Assert.Equal((view.Tracks[1].track_id, view.Tracks[1].FileLocation, "Alpha"), (copied.trackId, copied.path, copied.title));
            view.deleteSelection();
            Assert.Equal(new[] { "Beta" }, titles(view));
            Assert.Single(m_db->tracks());
            close();
        }

        // A track deleted from the library's list goes to the trash (a rescan leaves it there), is counted on the Local
        // page and listed in the trash page, where "Delete" removes it for good.
        [Fact]
        public void DeletedTrackGoesToTheTrashAndIsDeletedThere()
        {
            // The trash texts compared below come from the program's resources.
            TestTexts.Use();
            LibraryPages.init(m_db, m_stack, m_playback);
            Lorrovan.Settings.Local* local = Lorrovan.Settings.Local.Create(null, m_db, null);
            scan(("1.wav", "Beta", "X"), ("2.wav", "Alpha", "Y"));
            TracksListView view = libraryList();
            view.SelectedRows = new List<int> { 1 };
            view.deleteSelection();
            close();
            // The deleted file is still on disk; the rescan must not bring it back into the
            // library.
            m_db->rescanFolder(Path.Combine(m_dir, "music"));
            Assert.Equal(new[] { "Beta" }, m_db->tracks().Select(t => t.title));
            Assert.Equal("1 track in the trash", local->trashText());

            // CreateTrash takes no arguments and works from what LibraryPages.init was given.
            TracksListController* trash = TracksListController.CreateTrash();
            Assert.Equal(new[] { "Alpha" }, titles(trash->view()));
            Assert.True(trash->view().Tracks[0].IsInLocalTrash);
            trash->view().SelectedRows = new List<int> { 0 };
            trash->view().deleteSelection();
            Assert.Empty(trash->view().Tracks);
            Assert.Equal("The trash is empty", local->trashText());
            MainItemController.Delete((MainItemController*)trash);
            Lorrovan.Settings.Local.Delete(local);
            LibraryPages.init(null, null, null);
        }

        GlobalSearchController* searchPage(GlobalSearchController.CollectionId? only = null)
        {
            // -1 asks for every kind; a kind's number limits the page to that kind.
            GlobalSearchController* c = GlobalSearchController.Create(m_db, m_playback, m_stack, null, only == null ? -1 : (int)only);
            m_stack->push(new[] { (MainItemController*)c }, null);
            return c;
        }

        static string[] titles(Dictionary<GlobalSearchController.CollectionId, List<GlobalSearchController.Result>> found, GlobalSearchController.CollectionId id)
        {
            // A kind with no entry in the dictionary gives an empty array, not an exception.
            return found.GetValueOrDefault(id, new List<GlobalSearchController.Result>()).Select(r => r.title).ToArray();
        }

        // A word in one album's title and one track's title finds both, each under its kind (the items the page
        // shows are WPF objects, so the results are read from the core); an empty query shows no results.
        [Fact]
        public void SearchFindsMatchingAlbumAndTrackUnderTheirKinds()
        {
            // "moon" must match "Moonlight" and "Blue Moon" whatever the case; the "Other" albums
            // do not match.
            scan(("1.wav", "Intro", "Moonlight"), ("2.wav", "Blue Moon", "Other"), ("3.wav", "Sun", "Other"));
            GlobalSearchController* c = searchPage();

            var found = c->find("moon");
            Assert.Equal(new[] { "Moonlight" }, titles(found, GlobalSearchController.CollectionId.Albums));
            Assert.Equal(new[] { "Blue Moon" }, titles(found, GlobalSearchController.CollectionId.Tracks));
            Assert.Empty(titles(found, GlobalSearchController.CollectionId.Artists));

            // A query of only spaces counts as empty, both for the page and for find.
            c->search("  ");
            GlobalSearchView view = c->view();
            Assert.Empty(c->find("  "));
            Assert.Empty(view.ResultAlbums.Concat(view.ResultTracks).Concat(view.ResultArtists).Concat(view.ResultComposers).Concat(view.ResultPlaylists));
            Assert.True(view.HasOnlyHistoricResults && !view.HasAllResults && !view.HasAlbums && !view.HasTracks);
        }

        // A section keeps its first results; the "see all" page of a kind has every result of that kind only.
        [Fact]
        public void SeeAllListsTheWholeKind()
        {
            // One album more than a section holds, each titled "Sea n", so the cut shows.
            scan(Enumerable.Range(1, GlobalSearchController.SectionSize + 1).Select(n => (n + ".wav", "Wave " + n, "Sea " + n)).ToArray());

            Assert.Equal(GlobalSearchController.SectionSize, titles(searchPage()->find("sea"), GlobalSearchController.CollectionId.Albums).Length);
            var all = searchPage(GlobalSearchController.CollectionId.Albums)->find("sea");
            Assert.Equal(GlobalSearchController.SectionSize + 1, titles(all, GlobalSearchController.CollectionId.Albums).Length);
            // A "see all" page returns only its own kind.
            Assert.Equal(new[] { GlobalSearchController.CollectionId.Albums }, all.Keys);
        }

        // The results opened from the search are kept in the database, most recent first, each once, the last SectionSize
        // of them; the library opened again gives them back.
        [Fact]
        public void SearchHistoryKeepsTheLastOpenedResults()
        {
            GlobalSearchController* c = searchPage();
            // Adds Album 0 to Album SectionSize. Newest first, the list is Album 3, Bach, 6, 5, 4,
            // 2, 1, 0, with the older Album 3 dropped as a duplicate. The six kept match the
            // titles expected below.
            for (int n = 0; n <= GlobalSearchController.SectionSize; n++) c->remember(GlobalSearchController.CollectionId.Albums, new GlobalSearchController.Result(ObjectType.Album, n, "Album " + n, null, null));
            c->remember(GlobalSearchController.CollectionId.Composers, new GlobalSearchController.Result(ObjectType.Artist, 0, "Bach", null, null));
            c->remember(GlobalSearchController.CollectionId.Albums, new GlobalSearchController.Result(ObjectType.Album, 3, "Album 3", null, null));

            // A second database over the same file shows the history was written to disk.
            LibraryDatabase* reopened = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            var history = GlobalSearchController.Create(reopened, m_playback, m_stack, null, -1)->history();
            Assert.Equal(new[] { "Album 3", "Bach", "Album 6", "Album 5", "Album 4", "Album 2" }, history.Select(h => h.result.title));
            // The kind is the one given to remember (Composers), not taken from the result's
            // ObjectType (Artist).
            Assert.Equal(GlobalSearchController.CollectionId.Composers, history[1].kind);
            LibraryDatabase.Delete(reopened);
        }

        // The tree shows the library folder; expanding it lists its subfolders; choosing one shows its tracks.
        // The "…" menu offers tracks or albums by their texts.
        [Fact]
        public void FolderBrowseShowsTheChosenFolderTracks()
        {
            TestTexts.Use();
            // b holds a subfolder c, so a folder's tracks can include nested ones.
            scan(("a/1.wav", "One", "X"), ("b/2.wav", "Two", "Y"), ("b/c/3.wav", "Three", "Y"));
            TreeBrowseController* c = TreeBrowseController.Create(m_db, m_playback, "Folders");
            FoldersBrowseView view = c->view();
            // The menu names are resource texts, which is why TestTexts.Use comes first.
            Assert.Equal(new[] { "Show tracks", "Show albums" }, view.MoreMenu.Select(m => m.Name));

            ClrFolder root = view.folders.Single();
            Assert.Equal(Path.Combine(m_dir, "music"), root.name);
            // Children are not loaded until the folder is expanded.
            Assert.True(root.LazyLoading);
            view.expandFolder(root, true);
            // Only direct subfolders are listed: c stays under b.
            Assert.Equal(new[] { "a", "b" }, root.children.Select(f => f.name));
            view.selectFolder(root.children[1]);
            // Choosing b lists its own track and the one in b/c.
            Assert.Equal(new[] { "Two", "Three" }, titles((TracksListView)view.FolderContentsView));
            MainItemController.Delete((MainItemController*)c);
        }
    }
}
