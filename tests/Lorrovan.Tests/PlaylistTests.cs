using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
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
    /// The library holds four tracks on three albums: Kind (Miles, two Jazz tracks), Revolver
    /// (Beatles, Rock) and Nineteen (Adele, Pop).
    /// </summary>
    public unsafe class PlaylistTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-playlists-" + Guid.NewGuid().ToString("N"));
        readonly LibraryDatabase* m_db;
        readonly MainStackController* m_stack = MainStackController.Create(null);
        readonly PlaybackController* m_playback = PlaybackController.Create(false);
        PlaylistsEditor* m_playlists;

        public PlaylistTests()
        {
            // Default names then come from TestTexts, which the tests compare against.
            TestTexts.Use();
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            LibraryPages.init(m_db, m_stack, m_playback);
            wav("1.wav", "Blue", "Miles", "Kind", 1959, "Jazz");
            wav("2.wav", "So What", "Miles", "Kind", 1959, "Jazz");
            wav("3.wav", "Rain", "Beatles", "Revolver", 1966, "Rock");
            wav("4.wav", "Hey", "Adele", "Nineteen", 2008, "Pop");
            m_db->addFolder(Path.Combine(m_dir, "music"));
            m_playlists = PlaylistsEditor.Create(null, m_db, "Playlists");
        }

        public void Dispose()
        {
            // The editor goes before the database it was given.
            PlaylistsEditor.Delete(m_playlists);
            MainStackController.Delete(m_stack);
            PlaybackController.Delete(m_playback);
            LibraryDatabase.Delete(m_db);
            Directory.Delete(m_dir, true);
        }

        void wav(string name, string title, string artist, string album, uint year, string genre)
        {
            TestAudio.Tagged(Path.Combine(m_dir, "music", name), 1, tag =>
            {
                tag.Title = title; tag.Performers = new[] { artist }; tag.Album = album; tag.Year = year; tag.Genres = new[] { genre };
            });
        }

        /// <summary>
        /// Playlists created with parent 0 are the children of this root entry.
        /// </summary>
        ClrPlaylist root() { return m_playlists->view().playlists[0]; }

        static string[] names(IEnumerable<ClrPlaylist> playlists) { return playlists.Select(p => p.name).ToArray(); }

        string[] titles(long id) { return m_playlists->playlistTracks(id).Select(t => t.title).ToArray(); }

        /// <summary>
        /// Maps titles to library paths in the given order. Single throws if a title is missing or
        /// repeated.
        /// </summary>
        string[] tracks(params string[] titles) { return titles.Select(t => m_db->tracks().Single(x => x.title == t).path).ToArray(); }

        /// <summary>
        /// The page stays on the stack until Dispose deletes the stack.
        /// </summary>
        TracksListController* page(TrackSource source)
        {
            TracksListController* c = TracksListController.Create(m_db, m_playback, source, "page");
            m_stack->push(new[] { (MainItemController*)c }, null);
            return c;
        }

        // Playlists and folders made in the panel are kept in the library database: renamed, moved into a folder
        // (never into itself), with their dropped tracks, they are there again once the database is opened again.
        [Fact]
        public void PanelEditsAreKeptInTheDatabase()
        {
            PlaylistsView v = m_playlists->view();
            v.createPlaylist(ClrPlaylist.Type.folder, root());
            v.createPlaylist(ClrPlaylist.Type.normal, root());
            // A new folder and a new playlist get their default names, in creation order.
            Assert.Equal(new[] { new TestTexts().GetString("PlaylistsAddFolder"), new TestTexts().GetString("PlaylistsAddNormal") }, names(root().children));
            v.RenamePlaylist(root().children[1], "Trip");
            // A blank name is ignored, so the name stays Trip.
            v.RenamePlaylist(root().children[1], " ");
            // The Jazz tracks are Blue and So What.
            v.dropTracksOnPlaylist(root().children[1], LibraryPages.tracksJson(m_db->tracks().Where(t => t.genre == "Jazz")));
            Assert.False(v.CanMovePlaylist(root().children[0], root().children[0]));
            Assert.True(v.MovePlaylist(root().children[1], root().children[0]));

            PlaylistsEditor.Delete(m_playlists);
            // Reopening the database from its own path means everything checked next comes from
            // storage.
            m_db->open(m_db->path());
            m_playlists = PlaylistsEditor.Create(null, m_db, "Playlists");
            ClrPlaylist folder = root().children.Single();
            Assert.Equal(ClrPlaylist.Type.folder, folder.type);
            Assert.Equal("Trip", folder.children.Single().name);
            Assert.Equal(tracks("Blue", "So What"), m_playlists->playlistTracks(folder.children[0].localId).Select(t => t.path));
            // A null parent moves the playlist back to the root, which then holds two entries.
            Assert.True(m_playlists->view().MovePlaylist(folder.children[0], null));
            Assert.Equal(2, root().children.Count);
        }

        // An album dragged from the album grid onto a playlist's page adds its tracks; rows reordered or deleted
        // there change the playlist, not the library.
        [Fact]
        public void PlaylistPageEditsThePlaylist()
        {
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "Road");
            TracksListView list = page(new PlaylistTrackSource(m_playlists, m_db, id))->view();
            AlbumsListController* albums = AlbumsListController.Create("Albums", m_db->albums(), AlbumsListView.Type.localLibrary);
            // The JSON is what the grid drags for Kind. Its index comes from the library's album
            // order.
            string dragged = albums->view().selectedAlbumTracksJson(m_db->albums().FindIndex(a => a.title == "Kind"));
            // The dragged text is a plain string, so the grid can be deleted before it is pasted.
            MainItemController.Delete((MainItemController*)albums);

            Assert.True(list.canPaste(dragged));
            list.pasteTracks(dragged);
            // Row 1 goes to 0: Blue, So What becomes So What, Blue.
            list.reorderTracks(new List<int> { 1 }, 0);
            Assert.Equal(new[] { "So What", "Blue" }, list.Tracks.Select(t => t.Title));
            list.SelectedRows = new List<int> { 0 };
            list.deleteSelection();
            Assert.Equal(new[] { "Blue" }, titles(id));
            // Deleting a playlist row leaves all four library tracks in place.
            Assert.Equal(4, m_db->tracks().Count);
        }

        // Rows cut on one playlist's page are pasted on another's before its selected row; the library's list takes no paste.
        [Fact]
        public void RowsCutFromAPlaylistPasteIntoAnother()
        {
            long a = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "A"), b = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "B");
            m_playlists->insertTracks(a, 0, tracks("Blue", "Rain").Select(p => PlaylistTrackSource.entry(m_db, p)).ToList());
            m_playlists->insertTracks(b, 0, tracks("Hey", "So What").Select(p => PlaylistTrackSource.entry(m_db, p)).ToList());
            TracksListView first = page(new PlaylistTrackSource(m_playlists, m_db, a))->view(), second = page(new PlaylistTrackSource(m_playlists, m_db, b))->view();
            first.SelectedRows = new List<int> { 1 };
            // Rain is cut from A, leaving Blue.
            string clipboard = first.cutSelection();

            second.SelectedRows = new List<int> { 1 };
            // The paste goes before B's row 1: Hey, Rain, So What.
            second.pasteTracks(clipboard);
            Assert.Equal(new[] { "Blue" }, titles(a));
            Assert.Equal(new[] { "Hey", "Rain", "So What" }, titles(b));
            Assert.False(page(new TrackSource("library", TracksListView.Type.Library, () => m_db->tracks()))->view().canPaste(clipboard));
        }

        // A track moved to the trash from the Tracks page leaves the album's page and the playlist's page when they are
        // shown again; the playlist's rows still move its own tracks.
        [Fact]
        public void TrashedTrackLeavesThePagesShownAgain()
        {
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "Road");
            m_playlists->insertTracks(id, 0, tracks("Blue", "So What", "Rain").Select(p => PlaylistTrackSource.entry(m_db, p)).ToList());
            TracksListView playlist = page(new PlaylistTrackSource(m_playlists, m_db, id))->view();
            // The album page of Kind goes on top of the playlist page, and the library page on top
            // of both.
            LibraryPages.openAlbum(m_db->albums().Single(a => a.title == "Kind"));
            TracksListView album = (TracksListView)m_stack->currentViews()[0];
            TracksListView library = page(new TrackSource("library", TracksListView.Type.Library, () => m_db->tracks()))->view();
            library.SelectedRows = new List<int> { library.Tracks.ToList().FindIndex(t => t.Title == "Blue") };
            // Blue goes to the trash from the third page, while the other two pages are hidden.
            library.deleteSelection();

            m_stack->goBack(1);
            Assert.Equal(new[] { "So What" }, album.Tracks.Select(t => t.Title));
            m_stack->goBack(1);
            Assert.Equal(new[] { "So What", "Rain" }, playlist.Tracks.Select(t => t.Title));
            // The visible So What, Rain turn into Rain, So What. The stored playlist still holds
            // Blue first, so it becomes Blue, Rain, So What.
            playlist.reorderTracks(new List<int> { 1 }, 0);
            Assert.Equal(new[] { "Blue", "Rain", "So What" }, titles(id));
        }

        // A playlist exported to M3U and imported back is a new playlist with the same tracks in the same order.
        [Fact]
        public void ExportedPlaylistImportsWithTheSameTracks()
        {
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "Road");
            m_playlists->insertTracks(id, 0, tracks("Rain", "Blue", "Hey").Select(p => PlaylistTrackSource.entry(m_db, p)).ToList());
            string file = Path.Combine(m_dir, "export", "Road.m3u8");
            Directory.CreateDirectory(Path.GetDirectoryName(file));

            Assert.True(m_playlists->exportPlaylist(id, file, true, false));
            string binary = Path.Combine(m_dir, "cover.m3u");
            File.WriteAllText(binary, "\0\u0001PNG");
            // Of the exported file, a missing path and a file that is not text, only the first is
            // imported. The others fail without stopping the import.
            Assert.Equal(1, m_playlists->importPlaylists(0, new[] { file, Path.Combine(m_dir, "missing.m3u"), binary }));
            // The import is added after Road.
            ClrPlaylist imported = root().children[1];
            Assert.Equal("Road", imported.name);
            Assert.Equal(tracks("Rain", "Blue", "Hey"), m_playlists->playlistTracks(imported.localId).Select(t => t.path));
            Assert.Equal(titles(id), titles(imported.localId));
        }

        // Undo brings a deleted playlist back, redo deletes it again; a new edit drops what could be redone.
        [Fact]
        public void UndoAndRedoPlaylistEdits()
        {
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "Road");
            m_playlists->deletePlaylist(id);
            Assert.Empty(root().children);

            m_playlists->undoLastAction();
            Assert.Equal("Road", root().children.Single().name);
            Assert.True(m_playlists->canRedo());
            m_playlists->redoLastAction();
            Assert.Empty(root().children);
            m_playlists->undoLastAction();
            // A new edit after an undo empties the redo list.
            m_playlists->renamePlaylist(id, "Trip");
            Assert.False(m_playlists->canRedo());

            PlaylistsEditor.Delete(m_playlists);
            // A new editor on the same database still shows the rename.
            m_playlists = PlaylistsEditor.Create(null, m_db, "Playlists");
            Assert.Equal("Trip", root().children.Single().name);
        }

        // A playlist made a shortcut in the panel is listed in the source list: selected there it opens its page,
        // tracks dropped on it go at its end, its button takes it out again. With the panel open, the Playlists root's button adds a playlist.
        [Fact]
        public void ShortcutIsListedInTheSourceList()
        {
            Controller.PreferencesController* prefs = Controller.PreferencesController.Create(null);
            Controller.SourceList.SourceListController* list = Controller.SourceList.SourceListController.Create(m_stack, prefs, null);
            SourceListView sources = new SourceListView(list);
            list->setView(sources);
            // The source list gets the editor before the shortcut is made, so it lists the
            // shortcut as soon as it exists.
            list->setPlaylists(m_playlists);
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "Road");
            m_playlists->view().shortcutPlaylist(root().children[0]);

            // Group 1 holds the shortcuts.
            ClrSourceListItem road = sources.items[1].children.Single();
            Assert.Equal("Road", road.displayName);
            sources.selectItem(road);
            Assert.Equal(id, ((PlaylistTrackSource)((TracksListController*)m_stack->currentItem())->source()).id);
            // Dropped on the empty playlist, the tracks go at its end in library order.
            sources.dropTracksOnItem(road, LibraryPages.tracksJson(m_db->tracks().Where(t => t.genre == "Jazz")));
            Assert.Equal(new[] { "Blue", "So What" }, titles(id));
            m_playlists->setPanelVisible(true);
            // With the panel visible, the group's button adds a playlist with the default name
            // after Road.
            sources.accessoryAction(sources.items[1]);
            Assert.Equal(new[] { "Road", new TestTexts().GetString("PlaylistsAddNormal") }, names(root().children));
            sources.unsetShortcut(road);
            // The last shortcut gone, group 1 disappears, and the playlist is no longer marked.
            Assert.Single(sources.items);
            Assert.False(root().children[0].hasShortcut);

            Controller.SourceList.SourceListController.Delete(list);
            Controller.PreferencesController.Delete(prefs);
        }

        // The playlists group is no shortcut: only its playlists are.
        [Fact]
        public void GroupIsNoShortcut()
        {
            m_playlists->view().shortcutPlaylist(root());
            Assert.Empty(m_playlists->shortcuts());
        }

        // The pane's play queue lists the queue in play order, takes rows moved there as the new play order
        // and loses the tracks deleted there; the history lists the tracks played, the latest first; prune leaves the played ones out.
        [Fact]
        public void PlayQueueAndHistoryFollowPlayback()
        {
            // false gives the queue, true the history.
            TracksListController* queue = page(new QueueTrackSource(m_playback, m_db, m_playlists, false));
            TracksListController* history = page(new QueueTrackSource(m_playback, m_db, m_playlists, true));
            m_playback->setQueue(tracks("Blue", "Rain", "Hey"), 0);
            // Rain is now playing. The history holds Rain, then Blue.
            m_playback->nextTrack(false);
            // Both pages are reloaded after the queue changes.
            queue->reload();
            history->reload();
            Assert.Equal(new[] { "Blue", "Rain", "Hey" }, queue->view().Tracks.Select(t => t.Title));
            Assert.Equal(new[] { "Rain", "Blue" }, history->view().Tracks.Select(t => t.Title));
            // Hey moves from row 2 to 0: Hey, Blue, Rain.
            queue->view().reorderTracks(new List<int> { 2 }, 0);
            Assert.Equal(new[] { "Hey", "Blue", "Rain" }, queue->view().Tracks.Select(t => t.Title));
            Assert.Equal(1, m_playback->playingIndex());

            queue->view().SelectedRows = new List<int> { 0 };
            queue->view().deleteSelection();
            Assert.Equal(tracks("Blue", "Rain"), m_playback->queue());
            m_playback->removeFromQueue(new[] { 0 });
            Assert.Equal(tracks("Rain"), m_playback->queue());
            // Blue sat before the playing track, so the playing index drops from 1 to 0.
            Assert.Equal(0, m_playback->playingIndex());
        }

        // A smart playlist lists the library tracks its rules match: "Genre is Jazz", then none of them, then any of two.
        [Fact]
        public void SmartPlaylistFollowsItsRules()
        {
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.smart, 0, "Smart");
            RulesEditor* editor = RulesEditor.Create(null, m_playlists, id, null);
            RulesEditorView v = editor->view();
            // Each new row goes before the last row, which stays last. The key is applied before
            // the values, so they land on a row of that key.
            RulesEditorView.RulesPredicateRow add(int key, string text, long number)
            {
                RulesEditorView.RulesPredicateRow row = new RulesEditorView.RulesPredicateRow();
                v.RulesRows.Insert(v.RulesRows.Count - 1, row);
                row.SelectedKey = key;
                v.RulesRowKeyChanged(row);
                (row.DataString, row.DataInt) = (text, number);
                v.commitRulesChanges();
                return row;
            }

            // Lower-case "jazz" still matches the Jazz tracks.
            add(3, "jazz", 0);
            Assert.Equal(new[] { "Blue", "So What" }, titles(id).OrderBy(t => t));
            v.setRulesCompound(2);
            Assert.Equal(new[] { "Hey", "Rain" }, titles(id).OrderBy(t => t));
            v.setRulesCompound(1);
            // The second rule adds Hey to the two Jazz tracks.
            add(5, null, 2000).SelectedComparison = 2;
            // add committed before the comparison was set, so it is committed again.
            v.commitRulesChanges();
            Assert.Equal(new[] { "Blue", "Hey", "So What" }, titles(id).OrderBy(t => t));
            Assert.Equal(RulesEditorView.RulesDataType.integer, v.RulesRows[1].ConstantType);
            RulesEditor.Delete(editor);

            RulesEditor* again = RulesEditor.Create(null, m_playlists, id, null);
            // Two rules plus the trailing row.
            Assert.Equal(3, again->view().RulesRows.Count);
            Assert.Equal(1, again->view().RulesCompound);
            RulesEditor.Delete(again);

            // Once the playlist is deleted, its page's editor opens empty and keeps nothing.
            m_playlists->deletePlaylist(id);
            RulesEditor* gone = RulesEditor.Create(null, m_playlists, id, null);
            gone->view().setRulesCompound(2);
            // For a deleted playlist only the trailing row exists, and the compound change keeps
            // nothing.
            Assert.Single(gone->view().RulesRows);
            RulesEditor.Delete(gone);
        }

        // A rule's value typed key by key is one edit: one undo takes all of it back.
        [Fact]
        public void TypedRuleValueIsOneUndoStep()
        {
            long id = m_playlists->createPlaylist(ClrPlaylist.Type.smart, 0, "Smart");
            RulesEditor* editor = RulesEditor.Create(null, m_playlists, id, null);
            RulesEditorView.RulesPredicateRow row = new RulesEditorView.RulesPredicateRow { SelectedKey = 1 };
            editor->view().RulesRows.Insert(0, row);
            editor->view().RulesRowKeyChanged(row);
            // Five commits of "A" through "Adele" all become one edit.
            for (int n = 1; n <= 5; n++)
            {
                row.DataString = "Adele".Substring(0, n);
                editor->view().commitRulesChanges();
            }
            Assert.Equal(new[] { "Hey" }, titles(id));

            m_playlists->undoLastAction();
            // One undo goes back past every prefix to no text, not to "Adel".
            Assert.Null(m_playlists->rules(id).rows.Single().text);
            RulesEditor.Delete(editor);
        }

        string[] albumTitles(AlbumsListController* c) { return c->albums().Select(a => a.title).ToArray(); }

        // The album grid follows the sort criteria (artist, then year; descending reverses), its index letters too; revert restores the saved sort.
        [Fact]
        public void AlbumGridFollowsTheSortCriteria()
        {
            // Birth adds a second Miles album, earlier than Kind, so the year criterion has
            // something to order.
            wav("5.wav", "Early", "Miles", "Birth", 1949, "Jazz");
            m_db->addFolder(Path.Combine(m_dir, "music"));
            AlbumsListController* c = AlbumsListController.Create("Albums", m_db->albums(), AlbumsListView.Type.localLibrary);
            SortEditor* editor = SortEditor.Create(null, m_db, c);
            SortEditorView v = editor->view();

            v.AddCriteria();
            v.AddCriteria();
            v.SortItems[1].Criteria = 2;
            v.SortCriteriaUpdated(1);
            v.saveAll();
            // Saved order: by artist, then by year within Miles (Birth 1949, Kind 1959).
            Assert.Equal(new[] { "Nineteen", "Revolver", "Birth", "Kind" }, albumTitles(c));
            v.SortItems[0].Ascending = 1;
            v.SortAscendingUpdated(0);
            // Only the artist order reverses. Within Miles the years still ascend.
            Assert.Equal(new[] { "Birth", "Kind", "Revolver", "Nineteen" }, albumTitles(c));
            // Each letter comes with the index of its first album: M at 0, B at 2, A at 3.
            Assert.Equal(new[] { ("M", 0), ("B", 2), ("A", 3) }, c->view().IndexLetters.Select(l => (l.Letter, l.Index)));
            Assert.True(v.MoveSortItem(v.SortItems[1], v.SortItems[0]));
            // Year first happens to give the same order: 1949, 1959, 1966, 2008.
            Assert.Equal(new[] { "Birth", "Kind", "Revolver", "Nineteen" }, albumTitles(c));
            Assert.True(v.HasUnsavedChanges);
            v.revertChanges();
            // Revert returns to the order saved at saveAll.
            Assert.Equal(new[] { "Nineteen", "Revolver", "Birth", "Kind" }, albumTitles(c));
            SortEditor.Delete(editor);
            MainItemController.Delete((MainItemController*)c);
        }

        // The sort editor's grouping option shows the album grid in sections, one per value of the first criterion; save keeps it.
        [Fact]
        public void AlbumGridGroupsByTheFirstCriterion()
        {
            wav("5.wav", "Early", "Miles", "Birth", 1949, "Jazz");
            m_db->addFolder(Path.Combine(m_dir, "music"));
            AlbumsListController* c = AlbumsListController.Create("Albums", m_db->albums(), AlbumsListView.Type.localLibrary);
            SortEditor* editor = SortEditor.Create(null, m_db, c);
            // Cast to read the group key of each album.
            AlbumsShown shown = (AlbumsShown)c->albums();

            editor->view().AddCriteria();
            Assert.False(c->view().ShowGroups);
            editor->view().changeGroupByFirstKey(true);
            Assert.True(c->view().ShowGroups);
            // Sections of Adele, Beatles and Miles, of sizes 1, 1 and 2.
            Assert.Equal(new ulong[] { 1, 1, 2 }, c->view().GroupsSizes);
            Assert.Equal(new[] { "Adele", "Beatles", "Miles", "Miles" }, Enumerable.Range(0, 4).Select(shown.groupKey));
            // Album 3, Miles's second, is in section 2.
            Assert.Equal(2, c->view().sectionFromAlbumIndex(3));
            editor->view().saveAll();
            // A grid created after the save reads the grouping back from the database.
            AlbumsListController* again = AlbumsListController.Create("Albums", m_db->albums(), AlbumsListView.Type.localLibrary);
            Assert.Equal(new ulong[] { 1, 1, 2 }, again->view().GroupsSizes);
            SortEditor.Delete(editor);
            MainItemController.Delete((MainItemController*)c);
            MainItemController.Delete((MainItemController*)again);
        }

        // Filtering the album grid by a genre shows only its albums; the "all" line shows them all again.
        [Fact]
        public void AlbumGridShowsOnlyTheChosenFilterValues()
        {
            AlbumsListController* c = AlbumsListController.Create("Albums", m_db->albums(), AlbumsListView.Type.localLibrary);
            FiltersEditor* editor = FiltersEditor.Create(null, c);
            FiltersEditorView v = editor->view();

            v.ChangeCriteria(v.Filters[0], 3);
            v.SelectValue(v.Filters[0], v.Filters[0].Values.Single(x => x.Name == "Rock"), true);
            Assert.Equal(new[] { "Revolver" }, albumTitles(c));
            // The total counts only the albums shown.
            Assert.Equal(1, c->view().TotalAlbums);
            // Selecting a second value widens the filter.
            v.SelectValue(v.Filters[0], v.Filters[0].Values.Single(x => x.Name == "Pop"), true);
            Assert.Equal(new[] { "Nineteen", "Revolver" }, albumTitles(c));
            // Values[0] is the "all" line.
            v.SelectValue(v.Filters[0], v.Filters[0].Values[0], true);
            // This test adds no fifth file, so there are three albums.
            Assert.Equal(3, albumTitles(c).Length);
            FiltersEditor.Delete(editor);
            MainItemController.Delete((MainItemController*)c);
        }
    }
}
