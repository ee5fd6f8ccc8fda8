using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;
using Lorrovan.Controller.Editor;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.Data
{
    // What a search result, or a "see all" of results, stands for.
    public enum ObjectType { Album, Track, Artist, Playlist }
}

namespace Lorrovan.Controller.Item
{
    // The search page: the library's albums, artists, tracks, composers and playlists whose name holds the query,
    // a few of each kind; "see all" opens a page with every result of one kind. An empty query shows the results last opened.
    public unsafe struct GlobalSearchController
    {
        // The kinds of results, one section of the page each (radios and podcasts come from streaming services only).
        public enum CollectionId { Tracks, Albums, Artists, Composers, Playlists, Radios, Podcasts }

        // Results a section shows before its "see all"; the history keeps as many.
        public const int SectionSize = 6;

        MainItemController m_item;
        LibraryDatabase* m_db;
        Audio.PlaybackController* m_playback;
        Stack.MainStackController* m_stack;
        PlaylistsEditor* m_playlists;
        Settings.Streaming* m_streaming;
        GCHandle m_query;
        int m_only;          // -1: every kind; else the one CollectionId the page shows whole
        bool m_libraryOff;   // the library switched off among the search sources
        int m_servicesOff;   // the streaming services switched off, one bit each
        long m_changes;      // the database's count of changes when the results were found

        public static GlobalSearchController* Create(LibraryDatabase* db, Audio.PlaybackController* playback, Stack.MainStackController* stack, PlaylistsEditor* playlists, int only, Settings.Streaming* streaming = null)
        {
            db->execute("CREATE TABLE IF NOT EXISTS search_history (kind INTEGER, type INTEGER, id INTEGER, title TEXT, subtitle TEXT, image TEXT)");
            GlobalSearchController* c = (GlobalSearchController*)NativeMemory.AllocZeroed((nuint)sizeof(GlobalSearchController));
            c->m_db = db;
            c->m_playback = playback;
            c->m_stack = stack;
            c->m_playlists = playlists;
            c->m_only = only;
            c->m_streaming = streaming;
            c->m_query = GCHandle.Alloc("");
            c->m_item.m_view = GCHandle.Alloc(new GlobalSearchView(c) { HasOnlyHistoricResults = true, HideSeeAllButton = only >= 0 });
            c->m_item.close = &close;
            c->m_item.switchSearchSource = &switchSearchSource;
            c->m_item.pageShown = &pageShown;
            return c;
        }

        static void close(MainItemController* item)
        {
            ((GlobalSearchView)item->view()).close();
            ((GlobalSearchController*)item)->m_query.Free();
        }

        // Shown again after the database changed (tags saved, tracks trashed), the page searches again.
        static void pageShown(MainItemController* item, Stack.MainStackController* stack)
        {
            GlobalSearchController* c = (GlobalSearchController*)item;
            if (c->m_changes != (long)c->m_db->scalar("SELECT total_changes()")) c->search(c->query());
            if (stack->hasView()) showSources(stack, c->view().ViewTitle, !c->m_libraryOff, c->services(), c->m_servicesOff);
        }

        // The toolbar of the search page holds the search sources: the library, and each streaming service signed in (id: service + 1).
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void showSources(Stack.MainStackController* stack, string title, bool libraryOn, IEnumerable<SettingsService> services, int servicesOff)
        {
            LibraryPages.showToolbar(stack, title, false, 0);
            View.MainStackView v = stack->view();
            v.ToolbarIsNormal = v.ToolbarCanZoom = false;
            v.ToolbarIsSearch = true;
            v.ToolbarSearchSources = new Collection<ToolbarSearchSource> { new ToolbarSearchSource { SourceId = 0, Title = LibraryPages.text("FtsSearchLocationLocalLibrary"), IsActive = libraryOn } };
            foreach (SettingsService s in services) v.ToolbarSearchSources.Add(new ToolbarSearchSource { SourceId = (uint)s.ServiceId + 1, Title = s.Name, IsActive = (servicesOff & 1 << s.ServiceId) == 0 });
            foreach (string n in new[] { "ToolbarIsNormal", "ToolbarCanZoom", "ToolbarIsSearch", "ToolbarSearchSources" }) v.NotifyPropertyChanged(n);
        }

        // A search source switched off gives no results.
        static void switchSearchSource(MainItemController* item, uint sourceId, bool isActive)
        {
            GlobalSearchController* c = (GlobalSearchController*)item;
            if (sourceId == 0) c->m_libraryOff = !isActive;
            else c->m_servicesOff = isActive ? c->m_servicesOff & ~(1 << (int)sourceId - 1) : c->m_servicesOff | 1 << (int)sourceId - 1;
            c->search(c->query());
        }

        // The streaming services signed in.
        IEnumerable<SettingsService> services()
        {
            return m_streaming == null ? new SettingsService[0] : m_streaming->services().Where(s => s.IsConnected).ToList();
        }

        public GlobalSearchView view() { return (GlobalSearchView)m_item.view(); }
        public string query() { return (string)m_query.Target; }
        public bool showsOneKind() { return m_only >= 0; }

        // A result: what the page shows of it; imagePath is the file that holds its picture.
        public sealed record Result(ObjectType type, long id, string title, string subtitle, string imagePath);

        // The results of each kind: a section's first ones, or all of them on the page of one kind.
        // An empty query, or the library switched off, finds nothing.
        public Dictionary<CollectionId, List<Result>> find(string query)
        {
            Dictionary<CollectionId, List<Result>> found = new Dictionary<CollectionId, List<Result>>();
            query = (query ?? "").Trim();
            if (query.Length == 0 || m_libraryOff) return found;
            keep(found, CollectionId.Albums, m_db->searchAlbums(query).Select(a => new Result(ObjectType.Album, a.id, Library.displayAlbum(a.title), Library.displayArtist(a.artist), a.coverPath)));
            keep(found, CollectionId.Artists, m_db->searchArtists(query).Select(a => new Result(ObjectType.Artist, a.id, a.name, null, null)));
            keep(found, CollectionId.Tracks, m_db->searchTracks(query).Select(t => new Result(ObjectType.Track, t.id, Library.displayTitle(t), Library.displayArtist(t.artists), t.hasCover ? t.path : null)));
            keep(found, CollectionId.Composers, m_db->categoryValues(Category.Composer).Where(n => contains(n, query)).Select(n => new Result(ObjectType.Artist, 0, n, null, null)));
            if (m_playlists != null) keep(found, CollectionId.Playlists, playlists(m_playlists->store().root, query).Select(p => new Result(ObjectType.Playlist, p.id, p.name, null, null)));
            return found;
        }

        void keep(Dictionary<CollectionId, List<Result>> found, CollectionId id, IEnumerable<Result> results)
        {
            if (m_only < 0 || m_only == (int)id) found[id] = (m_only < 0 ? results.Take(SectionSize) : results).ToList();
        }

        // Shows the query's results, each kind in its section, with the first of them as the library's top result.
        public void search(string query)
        {
            query = (query ?? "").Trim();
            m_query.Target = query;
            m_changes = (long)m_db->scalar("SELECT total_changes()");
            Dictionary<CollectionId, List<Result>> found = find(query);
            GlobalSearchView v = view();
            v.ViewTitle = m_only >= 0 ? LibraryPages.text(SectionKeys[m_only]) : query.Length == 0 ? LibraryPages.text("SearchTitle") : string.Format(LibraryPages.text("SearchResultsTitle"), query);
            show(v, v.ResultAlbums, found, CollectionId.Albums);
            show(v, v.ResultArtists, found, CollectionId.Artists);
            show(v, v.ResultTracks, found, CollectionId.Tracks);
            show(v, v.ResultComposers, found, CollectionId.Composers);
            show(v, v.ResultPlaylists, found, CollectionId.Playlists);
            v.TopResults.Clear();
            GlobalSearchView.Item top = v.ResultAlbums.Concat(v.ResultArtists).Concat(v.ResultTracks).Concat(v.ResultComposers).Concat(v.ResultPlaylists).FirstOrDefault();
            if (top != null && m_only < 0) v.TopResults.Add(new GlobalSearchView.TopResultItem { SourceTitle = LibraryPages.text("FtsSearchLocationLocalLibrary"), ResultItem = top });
            // A streaming service's top result: the first entry of its catalogue holding the query.
            foreach (SettingsService s in services())
            {
                if (query.Length == 0 || m_only >= 0 || (m_servicesOff & 1 << s.ServiceId) != 0) continue;
                string entry = m_streaming->catalogue((Lorrovan.Streaming.Service)s.ServiceId).FirstOrDefault(n => contains(n, query));
                if (entry != null) v.TopResults.Add(new GlobalSearchView.TopResultItem { SourceTitle = s.Name, ResultItem = new GlobalSearchView.Item { Title = entry, StreamingService = s.ServiceId, parentSearchView = v } });
            }
            v.HistoricResults.Clear();
            if (query.Length == 0) foreach ((CollectionId kind, Result r) in history()) v.HistoricResults.Add(item(v, r, kind, (ulong)v.HistoricResults.Count));
            v.HasAlbums = v.ResultAlbums.Count > 0;
            v.HasArtists = v.ResultArtists.Count > 0;
            v.HasTracks = v.ResultTracks.Count > 0;
            v.HasComposers = v.ResultComposers.Count > 0;
            v.HasPlaylists = v.ResultPlaylists.Count > 0;
            v.HasAllResults = v.TopResults.Count > 0;
            v.HasOnlyHistoricResults = query.Length == 0;
            foreach (string name in new[] { "ViewTitle", "HasAlbums", "HasArtists", "HasTracks", "HasComposers", "HasPlaylists", "HasAllResults", "HasOnlyHistoricResults" })
            {
                v.NotifyPropertyChanged(name);
            }
        }

        static void show(GlobalSearchView v, ObservableCollection<GlobalSearchView.Item> section, Dictionary<CollectionId, List<Result>> found, CollectionId id)
        {
            section.Clear();
            foreach (Result r in found.GetValueOrDefault(id) ?? new List<Result>()) section.Add(item(v, r, id, (ulong)section.Count));
        }

        static GlobalSearchView.Item item(GlobalSearchView v, Result r, CollectionId id, ulong index)
        {
            return new GlobalSearchView.Item
            {
                Type = (int)r.type, localId = r.id, Title = r.title, Subtitle = r.subtitle, imageUrl = r.imagePath, HasNoImage = r.imagePath == null,
                IsComposer = id == CollectionId.Composers, collId = id, index = index, parentSearchView = v
            };
        }

        // Keeps a result opened from the search at the head of the history, which holds the last SectionSize ones.
        public void remember(CollectionId kind, Result r)
        {
            m_db->execute("DELETE FROM search_history WHERE kind = $k AND id = $i AND title IS $t", ("$k", (long)kind), ("$i", r.id), ("$t", r.title));
            m_db->execute("INSERT INTO search_history VALUES ($k, $y, $i, $t, $s, $m)", ("$k", (long)kind), ("$y", (long)r.type), ("$i", r.id), ("$t", r.title), ("$s", r.subtitle), ("$m", r.imagePath));
            m_db->execute("DELETE FROM search_history WHERE rowid NOT IN (SELECT rowid FROM search_history ORDER BY rowid DESC LIMIT $n)", ("$n", (long)SectionSize));
        }

        // The results opened from the search, most recent first.
        public List<(CollectionId kind, Result result)> history()
        {
            List<(CollectionId, Result)> results = new List<(CollectionId, Result)>();
            using SqliteCommand c = m_db->command("SELECT kind, type, id, title, subtitle, image FROM search_history ORDER BY rowid DESC");
            using SqliteDataReader r = c.ExecuteReader();
            while (r.Read()) results.Add(((CollectionId)r.GetInt64(0), new Result((ObjectType)r.GetInt64(1), r.GetInt64(2), r.IsDBNull(3) ? null : r.GetString(3), r.IsDBNull(4) ? null : r.GetString(4), r.IsDBNull(5) ? null : r.GetString(5))));
            return results;
        }

        // Resource keys of the sections' titles, by CollectionId.
        static readonly string[] SectionKeys = { "HeaderTypeSelTracks", "AlbumSearchResultHeader", "ArtistSearchResultHeader", "ComposerSearchResultHeader", "HeaderTypeSelPlaylists", "SearchRadios", "SearchPodcasts" };

        static bool contains(string name, string query) { return name.Contains(query, StringComparison.CurrentCultureIgnoreCase); }

        static IEnumerable<PlaylistNode> playlists(PlaylistNode node, string query)
        {
            return node.children.SelectMany(child => playlists(child, query).Prepend(child)).Where(p => p.type != ClrPlaylist.Type.folder && contains(p.name, query));
        }

        // "See all": a page with every result of the kind.
        public void showAll(CollectionId id)
        {
            GlobalSearchController* all = Create(m_db, m_playback, m_stack, m_playlists, (int)id, m_streaming);
            all->search(query());
            m_stack->push(new MainItemController*[] { (MainItemController*)all }, null);
        }

        public void showAll(ObjectType type, bool composers)
        {
            showAll(composers ? CollectionId.Composers : type == ObjectType.Album ? CollectionId.Albums : type == ObjectType.Track ? CollectionId.Tracks :
                type == ObjectType.Artist ? CollectionId.Artists : CollectionId.Playlists);
        }

        // A track result plays the track results from it; an album, artist or composer opens as from the library's grids;
        // a playlist opens a page with its tracks; a streaming service's entry has nothing to open here.
        // The result goes to the head of the history; one the library no longer holds opens nothing.
        public void open(GlobalSearchView.Item result)
        {
            if (result.StreamingService != null) return;
            remember(result.collId, new Result((ObjectType)result.Type, result.localId, result.Title, result.Subtitle, result.imageUrl));
            switch (result.collId)
            {
                case CollectionId.Tracks:
                    List<Track> tracks = m_db->searchTracks(query());
                    m_playback->setQueue(tracks.Select(t => t.path), tracks.FindIndex(t => t.id == result.localId));
                    break;
                case CollectionId.Albums: if (m_db->album(result.localId) is Album album) LibraryPages.openAlbum(album); break;
                case CollectionId.Artists: if (m_db->artist(result.localId) is Artist artist) LibraryPages.openArtist(artist); break;
                case CollectionId.Composers: LibraryPages.openCategory(Category.Composer, result.Title); break;
                case CollectionId.Playlists:
                    LibraryDatabase* db = m_db;
                    PlaylistsEditor* playlists = m_playlists;
                    long id = result.localId;
                    TrackSource source = new TrackSource("library", TracksListView.Type.Library,
                        () => playlists->playlistTracks(id).Select(p => p.trackId != 0 ? db->track(p.trackId) : db->trackByPath(p.path)).Where(t => t != null).ToList()) { removable = false };
                    m_stack->push(new MainItemController*[] { (MainItemController*)TracksListController.Create(m_db, m_playback, source, result.Title) }, null);
                    break;
            }
        }
    }
}
