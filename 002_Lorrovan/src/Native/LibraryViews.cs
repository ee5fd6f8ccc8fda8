/*
 * Builds the library's pages for the main stack and the actions they share. LibraryPages holds the
 * database, stack and playback pointers that init stores, so init must run before any page is
 * built; itemPage maps a source-list item to a page, and the open methods push the next page. Each
 * grid controller is a struct allocated zeroed in native memory with a MainItemController as its
 * first field. It fills that item's function pointers, and the stack calls back through them with
 * an item pointer each callback casts to the struct. Views and managed lists stay reachable
 * through GCHandles, and every grid shares the toolbar, zoom, play and queue helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Json;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.Controller.Item
{
    // The library's pages in the main stack: the album grid, the artist grid and the category grid,
    // opened from the source list's library items and from one another.
    public static unsafe class LibraryPages
    {
        /// <summary>
        /// Null until init; every page method dereferences these without checking.
        /// </summary>
        static LibraryDatabase* s_db;
        static Stack.MainStackController* s_stack;
        static Audio.PlaybackController* s_playback;

        public static void init(LibraryDatabase* db, Stack.MainStackController* stack, Audio.PlaybackController* playback)
        {
            s_db = db;
            s_stack = stack;
            s_playback = playback;
        }

        public static LibraryDatabase* database() { return s_db; }
        public static Audio.PlaybackController* playback() { return s_playback; }

        // The page of a library item of the source list (Albums, Artists, Tracks, Genres, Folders); null for an EmptyView.
        public static MainItemController* itemPage(ClrSourceListItem item)
        {
            if (item.isRootItem || item.type != ClrSourceListItem.Type.localLibrary) return null;
            // Each page reads its rows from the database now, at creation; index 3 builds a
            // category grid fixed to genres.
            switch (item.index)
            {
                case 0: return (MainItemController*)AlbumsListController.Create(item.displayName, s_db->albums(), AlbumsListView.Type.localLibrary);
                case 1: return (MainItemController*)ArtistsListController.Create(item.displayName, s_db->artists());
                case 2: return (MainItemController*)TracksListController.CreateLibrary(item.displayName);
                case 3: return (MainItemController*)ItemsSelectionController.Create(item.displayName, Category.Genre);
                case 4: return (MainItemController*)TreeBrowseController.Create(s_db, s_playback, item.displayName);
                default: return null;
            }
        }

        /// <summary>
        /// Pushes a single page; the stack's second argument is left null.
        /// </summary>
        public static void push(MainItemController* item)
        {
            s_stack->push(new MainItemController*[] { item }, null);
        }

        // An album's page: its tracks, then its description (the comment of its files) when they have one.
        public static void openAlbum(Album album)
        {
            // The lambda below captures this pointer and the id, so each time the source calls it
            // the album's tracks are read again by id.
            LibraryDatabase* db = s_db;
            long id = album.id;
            TracksListController* tracks = TracksListController.Create(db, s_playback, new TrackSource("album", TracksListView.Type.AlbumView, () => db->albumTracks(id)), Library.displayAlbum(album.title));
            ((MainItemController*)tracks)->bookletUrl = &albumBooklet;
            ((MainItemController*)tracks)->isFavorite = &albumIsFavorite;
            ((MainItemController*)tracks)->setFavorite = &setAlbumFavorite;
            tracks->view().HideSeeAllButton = true;
            // Select and FirstOrDefault are lazy, so files are read in track order only until a
            // comment that is not blank turns up: comments "", "  ", "Live" give "Live". With no
            // such comment, only the track page is pushed.
            string description = tracks->rows().Select(t => Library.readComment(t.path)).FirstOrDefault(c => !string.IsNullOrWhiteSpace(c));
            s_stack->push(description == null ? new[] { (MainItemController*)tracks }
                : new[] { (MainItemController*)tracks, (MainItemController*)InlineTextController.Create(text("StackAlbumDetailsItemDescription"), description) }, null);
        }

        // The album's booklet: a PDF file in the folder of its first track.
        static string albumBooklet(MainItemController* item)
        {
            // Looks only in the first track's folder, not its subfolders, and takes the first PDF
            // in ordinal name order, where "B.pdf" comes before "a.pdf". No tracks or a missing
            // folder give null.
            List<Track> rows = ((TracksListController*)item)->rows();
            string folder = rows.Count > 0 ? System.IO.Path.GetDirectoryName(rows[0].path) : null;
            return folder == null || !System.IO.Directory.Exists(folder) ? null : System.IO.Directory.EnumerateFiles(folder, "*.pdf").OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        // The toolbar's heart on an album's page: the album's favourite mark, kept in the library.
        static long albumId(MainItemController* item)
        {
            // The album is taken from the first track's album id; a page with no tracks gives 0.
            List<Track> rows = ((TracksListController*)item)->rows();
            return rows.Count > 0 ? rows[0].albumId : 0;
        }

        /// <summary>
        /// The ?. and == true turn a missing album into false.
        /// </summary>
        static bool albumIsFavorite(MainItemController* item) { return s_db->album(albumId(item))?.favorite == true; }
        static void setAlbumFavorite(MainItemController* item, bool favorite) { s_db->setAlbumFavorite(albumId(item), favorite); }

        public static void openArtist(Artist artist)
        {
            // The artist's albums are looked up by name, not by id.
            push((MainItemController*)AlbumsListController.Create(artist.name, s_db->artistAlbums(artist.name), AlbumsListView.Type.localArtistAlbums));
        }

        public static void openCategory(Category category, string value)
        {
            push((MainItemController*)AlbumsListController.Create(value, s_db->categoryAlbums(category, value), AlbumsListView.Type.localLibrary));
        }

        // Plays these tracks from the first; enqueue puts them after the playing track (next) or at the queue's end.
        // Playing shuffled switches shuffle on and starts at a track drawn at random.
        public static void play(List<Track> tracks, bool shuffled = false)
        {
            // Shuffle is switched on if needed but never off here, so a plain play leaves an
            // active shuffle as it is.
            if (shuffled && !s_playback->isShuffle()) s_playback->toggleShuffle();
            // The start index is drawn from 0 to Count - 1; for an empty list Random.Next(0)
            // returns 0.
            s_playback->setQueue(tracks.Select(t => t.path), shuffled ? Random.Shared.Next(tracks.Count) : 0);
        }

        public static void enqueue(List<Track> tracks, bool next)
        {
            s_playback->enqueue(tracks.Select(t => t.path), next);
        }

        // The tracks as the track lists, the playlists and the play queue exchange them (copy, drag):
        // [{"id", "path", "title", "artist", "duration"}].
        public static string tracksJson(IEnumerable<Track> tracks)
        {
            // The anonymous type's property names become the JSON keys; title is the display form,
            // while artist is the track's raw artists field.
            return JsonSerializer.Serialize(tracks.Select(t => new { id = t.id, path = t.path, title = Library.displayTitle(t), artist = t.artists, duration = t.duration }));
        }

        // Each first letter of the names and the index of its first name (names in order).
        public static List<ClrIndexLetter> indexLetters(IList<string> names)
        {
            // A letter is added only when it differs from the previous one, so names must be
            // sorted for one entry per letter: ["abba", "Air", "4hero", "Beck"] gives A at 0, # at
            // 2, B at 3, while unsorted A, B, A names give three entries.
            List<ClrIndexLetter> letters = new List<ClrIndexLetter>();
            for (int i = 0; i < names.Count; i++)
            {
                string letter = indexLetter(names[i]);
                if (letters.Count == 0 || letters[letters.Count - 1].Letter != letter) letters.Add(new ClrIndexLetter { Letter = letter, Index = i });
            }
            return letters;
        }

        static string indexLetter(string name)
        {
            // Null, empty and non-letter first characters all fall under "#"; ToUpperInvariant
            // makes "é" and "É" one entry.
            char c = string.IsNullOrEmpty(name) ? '#' : char.ToUpperInvariant(name[0]);
            return char.IsLetter(c) ? c.ToString() : "#";
        }

        public static string text(string key)
        {
            // A missing resource manager or key yields the key itself.
            return Common.LocalizedRm.Instance.rm?.GetString(key) ?? key;
        }

        // What the stack's header and toolbar show for a library page.
        public static void showToolbar(Stack.MainStackController* stack, string title, bool canPlay, double zoom)
        {
            // Does nothing while the stack has no view.
            if (stack->hasView()) setToolbar(stack, title, canPlay, zoom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void setToolbar(Stack.MainStackController* stack, string title, bool canPlay, double zoom)
        {
            View.MainStackView v = stack->view();
            MainItemController* item = stack->currentItem();
            v.HeaderTitle = title;
            v.ShowToolbar = v.ToolbarIsNormal = true;
            v.ToolbarIsSearch = false;
            v.ToolbarCanPlayAll = v.ToolbarCanPlayShuffle = canPlay;
            // Only pages that set isFavorite (album pages) get the heart; the && keeps isFavorite
            // from being called through a null pointer.
            v.ToolbarCanSetFavorite = item != null && item->isFavorite != null;
            v.ToolbarIsFavorite = v.ToolbarCanSetFavorite && item->isFavorite(item);
            v.ToolbarCanZoom = true;
            v.ToolbarZoomValue = zoom;
            v.ToolbarMoreMenu = null;
            v.PlaybackIsShuffling = s_playback->isShuffle();
            foreach (string n in new[] { "HeaderTitle", "ShowToolbar", "ToolbarIsNormal", "ToolbarCanPlayAll", "ToolbarCanPlayShuffle", "ToolbarCanSetFavorite", "ToolbarIsFavorite",
                "ToolbarCanZoom", "ToolbarZoomValue", "ToolbarMoreMenu", "PlaybackIsShuffling", "ToolbarIsSearch" })
                v.NotifyPropertyChanged(n);
        }

        /// <summary>
        /// Switches shuffle for the playback, not for the page; the item is not used.
        /// </summary>
        public static void toggleShufflePlayback(MainItemController* item)
        {
            s_playback->toggleShuffle();
            if (s_stack->hasView()) showShuffle(s_stack);
        }

        // The toolbar's shuffle button follows the playback (the toolbar asks for the value again).
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void showShuffle(Stack.MainStackController* stack)
        {
            stack->view().PlaybackIsShuffling = s_playback->isShuffle();
        }

        // Ctrl+wheel: the grid's zoom a step up or down, and the toolbar's slider with it.
        public static void zoomIn(MainItemController* item) { stepZoom(item, 0.1); }
        public static void zoomOut(MainItemController* item) { stepZoom(item, -0.1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void stepZoom(MainItemController* item, double step)
        {
            View.MainStackView v = s_stack->view();
            v.ToolbarZoomValue = Math.Clamp(v.ToolbarZoomValue + step, 0, 1);
            item->zoom(item, v.ToolbarZoomValue, false);
            v.NotifyPropertyChanged("ToolbarZoomValue");
        }

        // The vignettes' width for a zoom value of 0..1.
        public static double vignetteWidth(double zoom) { return 120 + 240 * Math.Clamp(zoom, 0, 1); }
    }

    // A grid of albums: the library's, an artist's, a category's.
    public unsafe struct AlbumsListController
    {
        /// <summary>
        /// Each key is both the resource key for the menu entry's name and the Tag that
        /// moreMenuAction switches on.
        /// </summary>
        const string MenuPlay = "MoreMenuPlay", MenuPlayNext = "MoreMenuPlayNext", MenuAddToQueue = "MoreMenuAddToQueue", MenuOpen = "MoreMenuOpenAlbum";

        /// <summary>
        /// Must stay the first field: the callbacks cast the MainItemController pointer straight to
        /// this struct.
        /// </summary>
        MainItemController m_item;
        /// <summary>
        /// Its target is the Editor.AlbumsShown built in Create; albums() reads it as
        /// List&lt;Album&gt;, and clrAlbum and pageShown cast it back to AlbumsShown.
        /// </summary>
        GCHandle m_albums;  // List<Data.Album>
        double m_zoom;
        long m_changes;      // the database's count of changes when the albums were read

        /// <summary>
        /// m_zoom starts at 0.5, matching the view's first vignette width of 240. The function
        /// pointers set below are how the stack reaches this page.
        /// </summary>
        public static AlbumsListController* Create(string title, List<Album> albums, AlbumsListView.Type type)
        {
            AlbumsListController* c = (AlbumsListController*)NativeMemory.AllocZeroed((nuint)sizeof(AlbumsListController));
            Editor.AlbumsShown shown = new Editor.AlbumsShown(albums, LibraryPages.database());
            c->m_albums = GCHandle.Alloc(shown);
            c->m_zoom = 0.5;
            // total_changes() is SQLite's count of rows changed on this connection since it
            // opened; pageShown compares against it.
            c->m_changes = (long)LibraryPages.database()->scalar("SELECT total_changes()");
            LorrovanControllerImpl.setAlbumsEditors(&c->m_item);
            AlbumsListView v = new AlbumsListView(c)
            {
                ViewTitle = title,
                ViewType = type,
                TotalAlbums = albums.Count,
                IsEmpty = albums.Count == 0,
                CanFavorite = true,
                ShowGroups = shown.groupSizes != null,
                GroupsSizes = shown.groupSizes,
                PlaylistPlayAllEnabled = albums.Count > 0,
                VignetteWidth = LibraryPages.vignetteWidth(0.5),
                IndexLetters = shown.indexLetters(type),
                MoreMenu = new[] { MenuPlay, MenuPlayNext, MenuAddToQueue, MenuOpen }.Select(k => new MenuElement { Name = LibraryPages.text(k), Tag = k }).ToList()
            };
            c->m_item.m_view = GCHandle.Alloc(v);
            c->m_item.close = &close;
            c->m_item.pageShown = &pageShown;
            c->m_item.moreMenuAction = &moreMenuAction;
            c->m_item.playAll = &playAll;
            c->m_item.toggleShufflePlayback = &LibraryPages.toggleShufflePlayback;
            c->m_item.zoom = &zoom;
            c->m_item.zoomIn = &LibraryPages.zoomIn;
            c->m_item.zoomOut = &LibraryPages.zoomOut;
            return c;
        }

        /// <summary>
        /// After this, albums() can no longer be read.
        /// </summary>
        static void close(MainItemController* item)
        {
            AlbumsListController* c = (AlbumsListController*)item;
            c->view().close();
            c->m_albums.Free();
        }

        public AlbumsListView view() { return (AlbumsListView)m_item.view(); }

        public List<Album> albums() { return (List<Album>)m_albums.Target; }

        /// <summary>
        /// The index is unsigned, so a negative int cast to ulong, e.g. (ulong)(-1), is far past
        /// Count and gives null instead of throwing.
        /// </summary>
        public Album album(ulong index) { return index < (ulong)albums().Count ? albums()[(int)index] : null; }

        // The grid's item for the album at this index.
        public ClrAlbum clrAlbum(int index)
        {
            // No bounds check here: the index must be valid. The subtitle reads "Artist · 1999",
            // without the year when it is 0.
            Album a = albums()[index];
            return new ClrAlbum
            {
                album_id = (ulong)a.id,
                title = Library.displayAlbum(a.title),
                subtitle = Library.displayArtist(a.artist) + (a.year > 0 ? " · " + a.year : ""),
                groupingKeyValue = ((Editor.AlbumsShown)albums()).groupKey(index),
                hasCover = a.coverPath != null,
                favorite = a.favorite,
                canFavorite = true,
                IsPlayable = a.trackCount > 0,
                parent = view().Albums
            };
        }

        /// <summary>
        /// Returns -1 when no album has that id.
        /// </summary>
        public int indexOf(ulong albumId) { return albums().FindIndex(a => (ulong)a.id == albumId); }

        // Shows the cover embedded in the album's files.
        public void loadImage(ulong index)
        {
            Album a = album(index);
            // An album without a cover path sends null to the view.
            byte[] cover = a?.coverPath == null ? null : Library.readCover(a.coverPath);
            view().showAlbumImage((int)index, cover);
        }

        public void play(ulong index, bool shuffled)
        {
            Album a = album(index);
            // The tracks are read again from the database by id, not taken from the grid.
            if (a != null) LibraryPages.play(LibraryPages.database()->albumTracks(a.id), shuffled);
        }

        public void enqueue(ulong index, bool next)
        {
            Album a = album(index);
            if (a != null) LibraryPages.enqueue(LibraryPages.database()->albumTracks(a.id), next);
        }

        public void open(ulong index)
        {
            Album a = album(index);
            if (a != null) LibraryPages.openAlbum(a);
        }

        // Switches the album's favourite mark, kept in the library.
        public void switchFavorite(ulong index)
        {
            Album a = album(index);
            if (a == null) return;
            // The mark is flipped in memory first, then saved, then the grid reloads that one
            // cell.
            a.favorite = !a.favorite;
            LibraryPages.database()->setAlbumFavorite(a.id, a.favorite);
            view().Albums.reload((int)index);
        }

        // The tracks of the albums at these indexes.
        public List<Track> tracks(IEnumerable<int> indexes)
        {
            // Indexes out of range are skipped; an index given twice adds its album's tracks
            // twice.
            List<Track> list = new List<Track>();
            foreach (int i in indexes)
            {
                Album a = album((ulong)i);
                if (a != null) list.AddRange(LibraryPages.database()->albumTracks(a.id));
            }
            return list;
        }

        // Writes the image as the cover of each file of the album.
        public void setCover(ulong index, byte[] picture)
        {
            // Each file's pictures are replaced by this one front cover. If opening or saving a
            // file throws, the loop stops: earlier files keep the new cover and their rows are
            // updated, later ones are untouched.
            Album a = album(index);
            if (a == null) return;
            foreach (Track t in LibraryPages.database()->albumTracks(a.id))
            {
                using (TagLib.File f = TagLib.File.Create(t.path))
                {
                    f.Tag.Pictures = new TagLib.IPicture[] { new TagLib.Picture(new TagLib.ByteVector(picture)) { Type = TagLib.PictureType.FrontCover } };
                    f.Save();
                }
                t.hasCover = true;
                LibraryPages.database()->updateTrack(t);
            }
            // An existing cover path is kept; otherwise it is read again now that the tracks are
            // marked as having a cover.
            a.coverPath = a.coverPath ?? LibraryPages.database()->album(a.id)?.coverPath;
            view().showAlbumImage((int)index, picture);
        }

        static void pageShown(MainItemController* item, Stack.MainStackController* stack)
        {
            AlbumsListController* c = (AlbumsListController*)item;
            // Shown again after the database changed (an album's tags saved), it reads its albums again.
            LibraryDatabase* db = LibraryPages.database();
            // Any write on the connection, a saved setting included, changes the count. Each album
            // is then read again by id, and albums that no longer exist come back null and are
            // dropped.
            if (c->m_changes != (long)db->scalar("SELECT total_changes()"))
            {
                c->m_changes = (long)db->scalar("SELECT total_changes()");
                Editor.AlbumsShown shown = (Editor.AlbumsShown)c->albums();
                for (int i = 0; i < shown.all.Count; i++) shown.all[i] = db->album(shown.all[i].id);
                shown.all.RemoveAll(a => a == null);
                shown.apply();
                Editor.AlbumsShown.refresh(c);
            }
            LibraryPages.showToolbar(stack, c->view().ViewTitle, c->albums().Count > 0, c->m_zoom);
        }

        static void playAll(MainItemController* item, bool shuffled)
        {
            AlbumsListController* c = (AlbumsListController*)item;
            // Every album of the grid, in grid order.
            LibraryPages.play(c->tracks(Enumerable.Range(0, c->albums().Count)), shuffled);
        }

        static void moreMenuAction(MainItemController* item, object menuElement)
        {
            AlbumsListController* c = (AlbumsListController*)item;
            // No selection gives an empty list, so play or enqueue get no tracks.
            List<int> selected = c->view().SelectedItems ?? new List<int>();
            // A missing element or an unknown tag does nothing.
            switch ((menuElement as MenuElement)?.Tag as string)
            {
                case MenuPlay: LibraryPages.play(c->tracks(selected)); break;
                case MenuPlayNext: LibraryPages.enqueue(c->tracks(selected), true); break;
                case MenuAddToQueue: LibraryPages.enqueue(c->tracks(selected), false); break;
                // Only the first selected album opens.
                case MenuOpen: if (selected.Count > 0) c->open((ulong)selected[0]); break;
            }
        }

        /// <summary>
        /// fromCore is not used; the toolbar's slider is moved by stepZoom, not here.
        /// </summary>
        static void zoom(MainItemController* item, double value, bool fromCore)
        {
            AlbumsListController* c = (AlbumsListController*)item;
            c->m_zoom = Math.Clamp(value, 0, 1);
            c->view().VignetteWidth = LibraryPages.vignetteWidth(c->m_zoom);
        }
    }

    // A grid of artists; opening one shows its albums.
    public unsafe struct ArtistsListController
    {
        /// <summary>
        /// Must stay the first field, for the same pointer casts as in the album grid.
        /// </summary>
        MainItemController m_item;
        GCHandle m_artists;  // List<Data.Artist>
        double m_zoom;

        public static ArtistsListController* Create(string title, List<Artist> artists)
        {
            ArtistsListController* c = (ArtistsListController*)NativeMemory.AllocZeroed((nuint)sizeof(ArtistsListController));
            // The handle holds the caller's own list, not a copy.
            c->m_artists = GCHandle.Alloc(artists);
            c->m_zoom = 0.5;
            ArtistsListView v = new ArtistsListView(c)
            {
                ViewTitle = title,
                TotalArtists = artists.Count,
                VignetteWidth = LibraryPages.vignetteWidth(0.5),
                IndexLetters = LibraryPages.indexLetters(artists.Select(a => a.name).ToList())
            };
            c->m_item.m_view = GCHandle.Alloc(v);
            c->m_item.close = &close;
            c->m_item.pageShown = &pageShown;
            c->m_item.playAll = &playAll;
            c->m_item.toggleShufflePlayback = &LibraryPages.toggleShufflePlayback;
            c->m_item.zoom = &zoom;
            c->m_item.zoomIn = &LibraryPages.zoomIn;
            c->m_item.zoomOut = &LibraryPages.zoomOut;
            return c;
        }

        static void close(MainItemController* item)
        {
            ArtistsListController* c = (ArtistsListController*)item;
            c->view().close();
            c->m_artists.Free();
        }

        public ArtistsListView view() { return (ArtistsListView)m_item.view(); }

        public List<Artist> artists() { return (List<Artist>)m_artists.Target; }

        public int count() { return artists().Count; }

        public ClrArtist clrArtist(int index)
        {
            Artist a = artists()[index];
            // Infos reads "albums / tracks", e.g. "3 / 27".
            return new ClrArtist { Id = a.id, Name = a.name, Infos = a.albumCount + " / " + a.trackCount, Favorite = a.favorite, parent = view().Artists };
        }

        public int indexOf(long artistId) { return artists().FindIndex(a => a.id == artistId); }

        // The artist's image: the cover of one of its albums.
        public void loadImage(ulong index)
        {
            // An index out of range returns without telling the view. Otherwise the first album in
            // artistAlbums order that has a cover path is used, or null when none has one.
            if (index >= (ulong)count()) return;
            string path = LibraryPages.database()->artistAlbums(artists()[(int)index].name).Select(a => a.coverPath).FirstOrDefault(p => p != null);
            view().showArtistImage((int)index, path == null ? null : Library.readCover(path));
        }

        public void open(int index)
        {
            if (index >= 0 && index < count()) LibraryPages.openArtist(artists()[index]);
        }

        static void pageShown(MainItemController* item, Stack.MainStackController* stack)
        {
            ArtistsListController* c = (ArtistsListController*)item;
            LibraryPages.showToolbar(stack, c->view().ViewTitle, c->count() > 0, c->m_zoom);
        }

        static void playAll(MainItemController* item, bool shuffled)
        {
            // DistinctBy keeps the first occurrence of each track id, so a track listed under two
            // artists plays once, in the first artist's place.
            LibraryPages.play(((ArtistsListController*)item)->artists().SelectMany(a => LibraryPages.database()->artistTracks(a.name)).DistinctBy(t => t.id).ToList(), shuffled);
        }

        static void zoom(MainItemController* item, double value, bool fromCore)
        {
            ArtistsListController* c = (ArtistsListController*)item;
            c->m_zoom = Math.Clamp(value, 0, 1);
            c->view().VignetteWidth = LibraryPages.vignetteWidth(c->m_zoom);
        }
    }

    // A grid of the values of a category (genres, composers, labels, years); opening one shows its albums.
    public unsafe struct ItemsSelectionController
    {
        MainItemController m_item;
        /// <summary>
        /// Fixed at creation; open, loadImage and playAll all query this category.
        /// </summary>
        Category m_category;
        double m_zoom;

        public static ItemsSelectionController* Create(string title, Category category)
        {
            ItemsSelectionController* c = (ItemsSelectionController*)NativeMemory.AllocZeroed((nuint)sizeof(ItemsSelectionController));
            c->m_category = category;
            c->m_zoom = 0.5;
            // ItemsCategory is the enum value's name, e.g. "Genre".
            ItemsSelectionView v = new ItemsSelectionView(c) { ViewTitle = title, ItemsCategory = category.ToString(), VignetteWidth = LibraryPages.vignetteWidth(0.5) };
            List<string> values = LibraryPages.database()->categoryValues(category);
            // The values are read once here; each item's index is its position in that list.
            v.Items = new System.Collections.ObjectModel.Collection<ClrSelectionItem>(values.Select((n, i) => new ClrSelectionItem { Name = n, index = i, parent = v }).ToList());
            v.TotalItems = (ulong)values.Count;
            c->m_item.m_view = GCHandle.Alloc(v);
            c->m_item.close = &close;
            c->m_item.pageShown = &pageShown;
            c->m_item.playAll = &playAll;
            c->m_item.toggleShufflePlayback = &LibraryPages.toggleShufflePlayback;
            c->m_item.zoom = &zoom;
            c->m_item.zoomIn = &LibraryPages.zoomIn;
            c->m_item.zoomOut = &LibraryPages.zoomOut;
            return c;
        }

        /// <summary>
        /// Only the view is closed; this controller holds no other handle.
        /// </summary>
        static void close(MainItemController* item)
        {
            ((ItemsSelectionView)item->view()).close();
        }

        public ItemsSelectionView view() { return (ItemsSelectionView)m_item.view(); }

        public void open(ClrSelectionItem item)
        {
            // A null item is ignored.
            if (item != null) LibraryPages.openCategory(m_category, item.Name);
        }

        // The item's image: the cover of one of its albums.
        public void loadImage(ClrSelectionItem item)
        {
            // item must not be null, since its Name is read. The first album in categoryAlbums
            // order with a cover path supplies the image.
            string path = LibraryPages.database()->categoryAlbums(m_category, item.Name).Select(a => a.coverPath).FirstOrDefault(p => p != null);
            view().showItemImage(item, path == null ? null : Library.readCover(path));
        }

        static void pageShown(MainItemController* item, Stack.MainStackController* stack)
        {
            ItemsSelectionController* c = (ItemsSelectionController*)item;
            // canPlay comes from the item count read at creation.
            LibraryPages.showToolbar(stack, c->view().ViewTitle, c->view().TotalItems > 0, c->m_zoom);
        }

        static void playAll(MainItemController* item, bool shuffled)
        {
            ItemsSelectionController* c = (ItemsSelectionController*)item;
            // Tracks are gathered value by value in the grid's order; unlike the artist grid,
            // there is no removal of duplicates here.
            LibraryPages.play(c->view().Items.SelectMany(i => LibraryPages.database()->categoryTracks(c->m_category, i.Name)).ToList(), shuffled);
        }

        static void zoom(MainItemController* item, double value, bool fromCore)
        {
            ItemsSelectionController* c = (ItemsSelectionController*)item;
            c->m_zoom = Math.Clamp(value, 0, 1);
            c->view().VignetteWidth = LibraryPages.vignetteWidth(c->m_zoom);
        }
    }
}
