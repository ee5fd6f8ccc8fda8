/*
 * Holds the playlists editor and its panel, the rules, sort and filters editors of the main
 * stack's toolbar, and the playing-tracks pane. Item controllers are unmanaged structs whose
 * toolbar hooks are function pointers, so static methods forward to the instance through
 * s_playlistsImpl, which initPlaylists sets; it must run before any hook fires. Each toolbar
 * editor is owned here: opening one deletes the previous instance, and a page change deletes all
 * three. The pane's stack is built on first show with two pages, the queue and then the history,
 * and moving back or forward picks one. Two TrackSource classes map a track list's rows to
 * playlist positions and to the play queue.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Lorrovan.Controller.Editor;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.Stack;
using Lorrovan.Data;

namespace Lorrovan
{
    // The playlists panel, the playlists' pages, undo/redo of playlist edits, the playing-tracks pane
    // and the rules, sort and filters editors of the main stack's toolbar.
    public unsafe partial struct LorrovanControllerImpl
    {
        /// <summary>
        /// Created in initPlaylists and deleted in closePlaylists, only after the toolbar editors
        /// that were created with it are gone.
        /// </summary>
        Controller.Editor.PlaylistsEditor* m_playlistsEditor;
        Controller.PlayingTracksPaneState m_playingTracksPaneState;
        /// <summary>
        /// Both pages stay null until the pane is first shown; playingTracksChanged relies on that
        /// to skip reloading.
        /// </summary>
        TracksListController* m_queuePage;
        TracksListController* m_historyPage;
        /// <summary>
        /// Each editor is null while closed, and there is at most one of each kind at a time.
        /// </summary>
        RulesEditor* m_rulesEditor;
        SortEditor* m_sortEditor;
        FiltersEditor* m_filtersEditor;
        /// <summary>
        /// Function-pointer hooks can't carry state, so the static methods reach the controller
        /// through this pointer; it is taken from ref this and is only valid while the struct stays
        /// at that address.
        /// </summary>
        static LorrovanControllerImpl* s_playlistsImpl;

        partial void initPlaylists()
        {
            s_playlistsImpl = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_playlistsEditor = Controller.Editor.PlaylistsEditor.Create(s_playlistsImpl, m_database, Lorrovan.Common.LocalizedRm.Instance.rm.GetString("PlaylistsPlaylists"));
            app().playlistsView = m_playlistsEditor->view();
            m_sourceList->setPlaylists(m_playlistsEditor);
            // Lambdas inside a struct can't capture this, so the pointers the menu callbacks need
            // are copied into locals.
            PlaylistsEditor* playlists = m_playlistsEditor;
            LibraryDatabase* db = m_database;
            // The menu lists every normal playlist at any depth below the root, and picking one
            // inserts the file's entry at position int.MaxValue, beyond any real position.
            m_transportController->setPlaylistsMenu(
                () => playlists->store().root.children.SelectMany(PlaylistTrackSource.normalPlaylists).Select(p => new View.MenuElement { Name = p.name, Tag = p.id }).ToList(),
                (menuElement, path) => playlists->insertTracks((long)((View.MenuElement)menuElement).Tag, int.MaxValue, new List<PlaylistTrack> { PlaylistTrackSource.entry(db, path) }));
            // The audio settings' pages shown follow the playing state too (they are locked while a track plays).
            m_playbackController->setChanged(() => { s_playlistsImpl->playingTracksChanged(); if (s_playlistsImpl->m_audioSettings != null) s_playlistsImpl->m_audioSettings->changed(); });
            // The stored Autoplay setting, false when unset, is applied to the playback at start.
            setAutoplay(m_database->setting("Autoplay", false));
        }

        partial void closePlaylists()
        {
            // The editors go first because the rules editor was created with the playlists editor
            // deleted below.
            closeEditors();
            app().playlistsView = null;
            Controller.Editor.PlaylistsEditor.Delete(m_playlistsEditor);
            m_playlistsEditor = null;
        }

        public Controller.Editor.PlaylistsEditor* playlistController()
        {
            return m_playlistsEditor;
        }

        public void undoLastAction()
        {
            // After an undo or redo, playlistsChanged reloads a shown playlist page and rebuilds
            // an open rules editor.
            m_playlistsEditor->undoLastAction();
            playlistsChanged();
        }

        public void redoLastAction()
        {
            m_playlistsEditor->redoLastAction();
            playlistsChanged();
        }

        // A playlist page shown lists the playlist as it now is; an open rules editor shows its rules.
        internal void playlistsChanged()
        {
            MainItemController* item = m_mainStack->currentItem();
            // Only a page whose view is a playlist track list is reloaded; other pages are left as
            // they are.
            if (item != null && item->view() is View.TracksListView v && v.ViewType == View.TracksListView.Type.PlaylistView) ((TracksListController*)item)->reload();
            // Calling setRulesEditorOpen(true) deletes the editor and creates a new one for the
            // current page, so it shows the rules as they now are.
            if (m_rulesEditor != null) setRulesEditorOpen(true);
        }

        // Opens or closes the playlists panel at the left of the main window.
        public void setPlaylistsPanelVisible(bool visible)
        {
            m_playlistsEditor->setPanelVisible(visible);
            app().SwitchPlaylistsPanelVisibility(visible);
            // The toolbar is refreshed because ToolbarShowPlaylistNavActive reads the panel's
            // visibility.
            if (m_mainStack->hasView()) showEditorsToolbar(m_mainStack->view(), m_mainStack->currentItem());
        }

        public void switchPlaylistsPanel()
        {
            setPlaylistsPanelVisible(!m_playlistsEditor->panelVisible());
        }

        // The toolbar's playlists button of the pages that have no first action of their own.
        static void togglePlaylistsPanel(MainItemController* item) { s_playlistsImpl->switchPlaylistsPanel(); }

        // A page of the playlist's tracks in the main stack.
        public void openPlaylistPage(long id)
        {
            // playlistPage returns null for the group's id or an id it can't find, and then
            // nothing is pushed.
            MainItemController* page = playlistPage(m_playlistsEditor, id);
            if (page != null) m_mainStack->push(new MainItemController*[] { page }, null);
        }

        // The page of the playlist's tracks (none for the group or a playlist no longer there); a smart playlist's page has the rules editor.
        public static MainItemController* playlistPage(PlaylistsEditor* playlists, long id)
        {
            PlaylistNode node = playlists->playlist(id);
            // The lookup runs first, but an id of 0 gives null whatever it returns.
            if (id == 0 || node == null) return null;
            // The method is static, so the database and playback come from LibraryPages rather
            // than from this controller.
            TracksListController* page = TracksListController.Create(LibraryPages.database(), LibraryPages.playback(), new PlaylistTrackSource(playlists, LibraryPages.database(), id), node.name);
            // Only smart playlists get the rules hook, so ToolbarCanSetRules is true only on their
            // pages.
            if (node.type == ClrPlaylist.Type.smart) ((MainItemController*)page)->setRulesEditorOpen = &setRulesEditorOpen;
            return (MainItemController*)page;
        }

        // Album grids sort and filter their albums with the toolbar's editors.
        public static void setAlbumsEditors(MainItemController* item)
        {
            // showEditorsToolbar tests these hooks and then treats the item as an
            // AlbumsListController, so only album grids are given them.
            item->setSortEditorOpen = &setSortEditorOpen;
            item->setFiltersEditorOpen = &setFiltersEditorOpen;
        }

        static void setRulesEditorOpen(MainItemController* item, bool open) { s_playlistsImpl->setRulesEditorOpen(open); }
        static void setSortEditorOpen(MainItemController* item, bool open) { s_playlistsImpl->setSortEditorOpen(open); }
        static void setFiltersEditorOpen(MainItemController* item, bool open) { s_playlistsImpl->setFiltersEditorOpen(open); }

        public void setRulesEditorOpen(bool open)
        {
            // Any existing editor is deleted first, so open=true rebuilds the editor and
            // open=false only closes it.
            if (m_rulesEditor != null) RulesEditor.Delete(m_rulesEditor);
            m_rulesEditor = null;
            TracksListController* page = (TracksListController*)m_mainStack->currentItem();
            // Only a page whose source is a PlaylistTrackSource gets a rules editor, bound to that
            // playlist's id and the page.
            if (open && page != null && page->source() is PlaylistTrackSource source) m_rulesEditor = RulesEditor.Create(s_playlistsImpl, m_playlistsEditor, source.id, page);
            showEditors();
        }

        public void setSortEditorOpen(bool open)
        {
            if (m_sortEditor != null) SortEditor.Delete(m_sortEditor);
            m_sortEditor = null;
            MainItemController* page = m_mainStack->currentItem();
            // The sort hook set by setAlbumsEditors is what marks the page as an album grid before
            // it is passed on as an AlbumsListController.
            if (open && page != null && page->setSortEditorOpen != null) m_sortEditor = SortEditor.Create(s_playlistsImpl, m_database, (AlbumsListController*)page);
            showEditors();
        }

        public void setFiltersEditorOpen(bool open)
        {
            if (m_filtersEditor != null) FiltersEditor.Delete(m_filtersEditor);
            m_filtersEditor = null;
            MainItemController* page = m_mainStack->currentItem();
            if (open && page != null && page->setFiltersEditorOpen != null) m_filtersEditor = FiltersEditor.Create(s_playlistsImpl, (AlbumsListController*)page);
            showEditors();
        }

        void closeEditors()
        {
            // The view is not updated here; callers that need it call showEditors afterwards.
            if (m_rulesEditor != null) RulesEditor.Delete(m_rulesEditor);
            if (m_sortEditor != null) SortEditor.Delete(m_sortEditor);
            if (m_filtersEditor != null) FiltersEditor.Delete(m_filtersEditor);
            m_rulesEditor = null;
            m_sortEditor = null;
            m_filtersEditor = null;
        }

        // The main stack shows another page: its editors close; the toolbar offers those the page has.
        internal void editorsPageChanged(MainStackController* stack)
        {
            closeEditors();
            if (!stack->hasView()) return;
            MainItemController* item = stack->currentItem();
            // The panel's selection survives only when the new page is the track list of the
            // selected playlist; any other page, or none, deselects it.
            if (!(item != null && item->view() is View.TracksListView && ((TracksListController*)item)->source() is PlaylistTrackSource p && p.id == m_playlistsEditor->selectedPlaylist())) m_playlistsEditor->deselect();
            // Pages with no first action get the playlists toggle; showEditorsToolbar later spots
            // that exact function pointer to show the playlists title.
            if (item != null && item->toolbarAction0 == null) item->toolbarAction0 = &togglePlaylistsPanel;
            showEditors();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void showEditors()
        {
            // Without a view nothing is shown, but the editors already opened or closed stay that
            // way.
            if (!m_mainStack->hasView()) return;
            View.MainStackView v = m_mainStack->view();
            v.RulesEditor = m_rulesEditor != null ? m_rulesEditor->view() : null;
            v.SortEditor = m_sortEditor != null ? m_sortEditor->view() : null;
            v.FiltersEditor = m_filtersEditor != null ? m_filtersEditor->view() : null;
            v.ToolbarSetRulesOpen = m_rulesEditor != null;
            v.ToolbarSetSortOpen = m_sortEditor != null;
            v.ToolbarSetFilterOpen = m_filtersEditor != null;
            foreach (string n in new[] { "RulesEditor", "SortEditor", "FiltersEditor", "ToolbarSetRulesOpen", "ToolbarSetSortOpen", "ToolbarSetFilterOpen" }) v.NotifyPropertyChanged(n);
            showEditorsToolbar(v, m_mainStack->currentItem());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void showEditorsToolbar(View.MainStackView v, MainItemController* item)
        {
            v.ToolbarCanSetRules = item != null && item->setRulesEditorOpen != null;
            v.ToolbarCanSetSort = item != null && item->setSortEditorOpen != null;
            v.ToolbarCanSetFilter = item != null && item->setFiltersEditorOpen != null;
            // Filters are counted only when the grid's albums are an AlbumsShown; for example 2
            // active filters shows "2", while 0 shows no badge (null).
            int filters = v.ToolbarCanSetFilter && ((AlbumsListController*)item)->albums() is AlbumsShown shown ? shown.activeFilters() : 0;
            v.ToolbarNbActiveFilters = filters > 0 ? filters.ToString() : null;
            // The title appears only on pages whose first action is the toggle given in
            // editorsPageChanged, compared by function pointer.
            v.ToolbarShowPlaylistNavTitle = item != null && item->toolbarAction0 == (delegate*<MainItemController*, void>)&togglePlaylistsPanel ? LibraryPages.text("PlaylistsPlaylists") : null;
            v.ToolbarShowPlaylistNavActive = m_playlistsEditor->panelVisible();
            foreach (string n in new[] { "ToolbarCanSetRules", "ToolbarCanSetSort", "ToolbarCanSetFilter", "ToolbarNbActiveFilters", "ToolbarShowPlaylistNavTitle", "ToolbarShowPlaylistNavActive" })
                v.NotifyPropertyChanged(n);
        }

        public void showPlayQueuePanel(bool noHideIfAlreadyOpen)
        {
            // Each pane action changes the state first and then rebuilds the pane from it.
            m_playingTracksPaneState.showPlayQueue(noHideIfAlreadyOpen);
            showPlayingTracksPane();
        }

        public void showHistoryPanel(bool noHideIfAlreadyOpen)
        {
            m_playingTracksPaneState.showHistory(noHideIfAlreadyOpen);
            showPlayingTracksPane();
        }

        public void setPlayingTracksPaneEnlarged(bool enlarged)
        {
            m_playingTracksPaneState.setEnlarged(enlarged);
            showPlayingTracksPane();
        }

        public void closePlayingTracksPane()
        {
            m_playingTracksPaneState.close();
            showPlayingTracksPane();
        }

        public Controller.PlayingTracksPaneState playingTracksPaneState()
        {
            return m_playingTracksPaneState;
        }

        // The pane's stack has two pages: the play queue, then the history; the pane shows one of them or none.
        void showPlayingTracksPane()
        {
            MainStackController* stack = m_playingTracksPaneStack;
            // On first show, both pages are built and pushed in order, the queue and then the
            // history, so the queue is the first page and the history the second.
            if (stack->pageCount() == 0)
            {
                m_queuePage = TracksListController.Create(m_database, m_playbackController, new QueueTrackSource(m_playbackController, m_database, m_playlistsEditor, false), LibraryPages.text("PlayingTracksPlayQueue"));
                m_historyPage = TracksListController.Create(m_database, m_playbackController, new QueueTrackSource(m_playbackController, m_database, m_playlistsEditor, true), LibraryPages.text("PlayingTracksHistory"));
                foreach (IntPtr p in new[] { (IntPtr)m_queuePage, (IntPtr)m_historyPage })
                {
                    TracksListController* page = (TracksListController*)p;
                    ((MainItemController*)page)->toolbarAction1 = &switchAutoplay;
                    ((MainItemController*)page)->toolbarAction2 = &prunePlayQueue;
                    // One page per push; after the loop the stack stands on the history page.
                    stack->push(new MainItemController*[] { (MainItemController*)page }, null);
                }
            }
            // With two pages, going forward reaches the history and going back one step reaches
            // the queue.
            if (m_playingTracksPaneState.showsHistory()) stack->goForward();
            else stack->goBack(1);
            if (stack->hasView()) showPlayingTracksPane(stack->view());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void showPlayingTracksPane(View.MainStackView v)
        {
            // A closed pane gets an empty list of views, and app()'s playingTracksPaneView is set
            // to null below.
            bool open = m_playingTracksPaneState.isOpen();
            v.StackViews = open ? m_playingTracksPaneStack->currentViews() : new Collection<View.MainStackItemView>();
            v.HasAViewExpanded = open && m_playingTracksPaneState.isEnlarged();
            v.ToolbarPlayQueueOpen = open && !m_playingTracksPaneState.showsHistory();
            v.ToolbarButton1Title = LibraryPages.text("PlayingTracksAutoplay");
            // The Autoplay button's state is read from the stored setting each time, so
            // switchAutoplay redraws the pane after changing it.
            v.ToolbarButton1Active = m_database->setting("Autoplay", false);
            v.ToolbarButton2Title = LibraryPages.text("PlayingTracksPrune");
            foreach (string n in new[] { "StackViews", "HasAViewExpanded", "ToolbarPlayQueueOpen", "ToolbarButton1Title", "ToolbarButton1Active", "ToolbarButton2Title" }) v.NotifyPropertyChanged(n);
            app().playingTracksPaneView = open ? v : null;   // null while no pane is shown
            app().NotifyPropertyChanged("playingTracksPaneView");
        }

        // The queue or the playing track changed: the pane's lists follow.
        void playingTracksChanged()
        {
            // The history page is created together with the queue page, so one null check covers
            // both.
            if (m_queuePage == null) return;
            m_queuePage->reload();
            m_historyPage->reload();
        }

        // Autoplay: once the queue has ended, a library track not in it is played.
        static void switchAutoplay(MainItemController* item)
        {
            LorrovanControllerImpl* impl = s_playlistsImpl;
            // Flips the stored setting, applies it to the playback, then redraws the pane so the
            // button shows the new state.
            bool on = !impl->m_database->setting("Autoplay", false);
            impl->m_database->setSetting("Autoplay", on);
            impl->setAutoplay(on);
            impl->showPlayingTracksPane();
        }

        void setAutoplay(bool on)
        {
            // Copied into locals because the lambda can't capture this inside a struct.
            LibraryDatabase* db = m_database;
            Audio.PlaybackController* playback = m_playbackController;
            // Passing null switches autoplay off; otherwise the playback asks autoplayTrack for a
            // random library track that isn't queued.
            playback->setAutoplay(on ? () => QueueTrackSource.autoplayTrack(db, playback) : null);
        }

        // Prune: the tracks already played leave the queue.
        static void prunePlayQueue(MainItemController* item)
        {
            Audio.PlaybackController* playback = s_playlistsImpl->m_playbackController;
            // Everything before the playing track in the play order is removed; for example order
            // [3, 0, 2] with index 2 playing gives pos 2 and removes queue indices 3 and 0. When
            // the playing index is not in the order, IndexOf gives -1, Math.Max makes it 0 and
            // nothing is removed.
            int pos = playback->order().IndexOf(playback->playingIndex());
            playback->removeFromQueue(playback->order().Take(Math.Max(0, pos)).ToList());
        }
    }
}

namespace Lorrovan.Controller.Item
{
    // A playlist's tracks in a track list: a normal playlist takes dropped, pasted or reordered tracks
    // and loses the deleted ones; a smart playlist or a folder is only listed. Tracks in the library's trash are not listed.
    public unsafe class PlaylistTrackSource : TrackSource
    {
        readonly Editor.PlaylistsEditor* m_playlists;
        readonly LibraryDatabase* m_db;
        public readonly long id;
        /// <summary>
        /// m_loaded holds every entry in playlist order, m_shown only the listed ones; positions
        /// are taken in m_loaded because the editor counts the entries hidden from the list too.
        /// </summary>
        List<Track> m_loaded = new List<Track>(), m_shown = new List<Track>();   // the playlist's tracks; those listed

        public PlaylistTrackSource(Editor.PlaylistsEditor* playlists, LibraryDatabase* db, long id) : base("playlist", View.TracksListView.Type.PlaylistView, null)
        {
            m_playlists = playlists;
            m_db = db;
            this.id = id;
            // A track with a non-zero id is always listed; a track with id 0 is listed only when
            // its path is not in the trash table.
            load = () => m_shown = (m_loaded = m_playlists->playlistTracks(this.id).Select(p => Editor.PlaylistsEditor.track(m_db, p)).ToList())
                .Where(t => t.id != 0 || m_db->scalar("SELECT 1 FROM trash WHERE path = $p", ("$p", t.path)) == null).ToList();
            // The playlist's editability also gates reordering and drops of files and playlists.
            removable = playlists->isEditable(id);
        }

        public static IEnumerable<Editor.PlaylistNode> normalPlaylists(Editor.PlaylistNode node)
        {
            // Walks the tree depth first, each node before its descendants, keeping only normal
            // playlists.
            return node.children.SelectMany(normalPlaylists).Prepend(node).Where(n => n.type == ClrPlaylist.Type.normal);
        }

        // The library's track of a file, or the file alone.
        public static Editor.PlaylistTrack entry(LibraryDatabase* db, string path)
        {
            Track t = db->trackByPath(path);
            // A file not in the library becomes an entry with id 0 that carries only its path.
            return t != null ? Editor.PlaylistsEditor.entry(t) : new Editor.PlaylistTrack(0, path, null, null, 0, null);
        }

        /// <summary>
        /// List.IndexOf returns the first matching entry in m_loaded, and -1 for a track not found
        /// there.
        /// </summary>
        List<int> positions(List<Track> tracks) { return tracks.Select(t => m_loaded.IndexOf(t)).ToList(); }
        /// <summary>
        /// A row outside the list maps to the end of the playlist; for example with 5 entries of
        /// which the second is hidden, row 2 is m_shown[2], found at index 3 in m_loaded, and row 4
        /// gives 5.
        /// </summary>
        int position(int row) { return row >= 0 && row < m_shown.Count ? m_loaded.IndexOf(m_shown[row]) : m_loaded.Count; }

        public override void remove(LibraryDatabase* db, List<Track> tracks) { m_playlists->removeTracks(id, positions(tracks)); }
        public override bool canReorder() { return removable; }
        public override void reorder(List<Track> moved, int targetRow) { m_playlists->moveTracks(id, positions(moved), position(targetRow)); }
        public override bool canDropFiles() { return removable; }
        public override void dropFiles(List<string> paths, int targetRow)
        {
            LibraryDatabase* db = m_db;
            // Dropped paths that aren't audio files are dropped silently.
            m_playlists->insertTracks(id, position(targetRow), paths.Where(Library.isAudioFile).Select(p => entry(db, p)).ToList());
        }
        public override bool canDropTracks(string tracksJson) { return m_playlists->canDropTracksOnPlaylist(id, tracksJson); }
        public override void dropTracks(string tracksJson, int targetRow) { m_playlists->insertTracks(id, position(targetRow), Editor.PlaylistsEditor.parseTracks(tracksJson)); }
        /// <summary>
        /// A playlist can't be dropped onto itself.
        /// </summary>
        public override bool canDropPlaylist(ClrPlaylist playlist) { return removable && playlist.localId != id; }
        public override void dropPlaylist(ClrPlaylist playlist, int targetRow) { m_playlists->insertTracks(id, position(targetRow), m_playlists->playlistTracks(playlist.localId)); }
    }

    // The playing-tracks pane's lists: the play queue in play order, or the history (the latest first).
    // Tracks deleted from the queue leave it, tracks moved there change the play order; tracks, files and playlists dropped on it are added at its end.
    public unsafe class QueueTrackSource : TrackSource
    {
        readonly Audio.PlaybackController* m_playback;
        readonly LibraryDatabase* m_db;
        readonly Editor.PlaylistsEditor* m_playlists;
        List<Track> m_loaded = new List<Track>();   // the tracks listed, in play order

        /// <summary>
        /// The history is listed as a plain library list and can't be edited; the queue uses the
        /// playlist editor's list.
        /// </summary>
        public QueueTrackSource(Audio.PlaybackController* playback, LibraryDatabase* db, Editor.PlaylistsEditor* playlists, bool history)
            : base(history ? "history" : "queue", history ? View.TracksListView.Type.Library : View.TracksListView.Type.PlaylistEditor, null)
        {
            m_playback = playback;
            m_db = db;
            m_playlists = playlists;
            // The history is reversed so the latest track comes first; the queue follows the play
            // order, each index picking a path from the queue.
            load = () => m_loaded = (history ? Enumerable.Reverse(m_playback->history()) : m_playback->order().Select(i => m_playback->queue()[i]))
                .Select(path => Editor.PlaylistsEditor.track(m_db, PlaylistTrackSource.entry(m_db, path))).ToList();
            removable = !history;
        }

        public override bool canReorder() { return removable; }
        /// <summary>
        /// m_loaded follows the play order, so its indexes are the play-order positions moveInOrder
        /// is given.
        /// </summary>
        public override void reorder(List<Track> moved, int targetRow) { m_playback->moveInOrder(moved.Select(t => m_loaded.IndexOf(t)), targetRow); }

        public override void remove(LibraryDatabase* db, List<Track> tracks)
        {
            List<int> order = m_playback->order();
            HashSet<string> paths = new HashSet<string>(tracks.Select(t => t.path));
            // Matching is by path, so every copy of a removed track leaves; for example order [2,
            // 0, 1] and queue [a, b, c], removing c matches order slot 0 and passes queue index 2.
            m_playback->removeFromQueue(Enumerable.Range(0, order.Count).Where(i => paths.Contains(m_playback->queue()[order[i]])).Select(i => order[i]).ToList());
        }

        public override bool canDropFiles() { return removable; }
        /// <summary>
        /// targetRow is not used; the audio files are passed to enqueue in the order given.
        /// </summary>
        public override void dropFiles(List<string> paths, int targetRow) { m_playback->enqueue(paths.Where(Library.isAudioFile), false); }
        /// <summary>
        /// A drop is accepted only on the queue and only when the JSON yields at least one track.
        /// </summary>
        public override bool canDropTracks(string tracksJson) { return removable && Editor.PlaylistsEditor.parseTracks(tracksJson).Count > 0; }
        public override void dropTracks(string tracksJson, int targetRow) { enqueue(Editor.PlaylistsEditor.parseTracks(tracksJson)); }
        public override bool canDropPlaylist(ClrPlaylist playlist) { return removable; }
        public override void dropPlaylist(ClrPlaylist playlist, int targetRow)
        {
            enqueue(m_playlists->playlistTracks(playlist.localId));
        }

        void enqueue(List<Editor.PlaylistTrack> tracks)
        {
            LibraryDatabase* db = m_db;
            // Entries that resolve to an empty path are skipped before enqueueing.
            m_playback->enqueue(tracks.Select(p => Editor.PlaylistsEditor.track(db, p).path).Where(p => p != ""), false);
        }

        // A library track the queue doesn't hold, drawn at random; null when there is none.
        public static string autoplayTrack(LibraryDatabase* db, Audio.PlaybackController* playback)
        {
            // Any path in the queue, played or not, excludes that track from the draw.
            HashSet<string> queued = new HashSet<string>(playback->queue());
            List<Track> left = db->tracks().Where(t => !queued.Contains(t.path)).ToList();
            return left.Count == 0 ? null : left[Random.Shared.Next(left.Count)].path;
        }
    }
}
