using System;
using System.IO;
using System.Linq;
using Lorrovan.Audio;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.Stack;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own directory, database,
    /// stack and playback. LibraryPages points at them from the constructor until Dispose.
    /// </summary>
    public unsafe class LibraryTests : IDisposable
    {
        /// <summary>
        /// The random suffix keeps the directories of concurrent runs apart.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-library-" + Guid.NewGuid().ToString("N"));
        readonly LibraryDatabase* m_db;
        readonly MainStackController* m_stack = MainStackController.Create(null);
        readonly PlaybackController* m_playback = PlaybackController.Create(false);

        public LibraryTests()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "music"));
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            // LibraryPages needs the database, so it is initialised only after the database is
            // created.
            LibraryPages.init(m_db, m_stack, m_playback);
        }

        public void Dispose()
        {
            // Everything that was given the database is deleted before it. LibraryPages is then
            // reset so that no later code reaches freed pointers.
            MainStackController.Delete(m_stack);
            PlaybackController.Delete(m_playback);
            LibraryDatabase.Delete(m_db);
            LibraryPages.init(null, null, null);
            // The directory that holds the database file is removed last.
            Directory.Delete(m_dir, true);
        }

        // The page a library item of the source list opens (0 albums, 1 artists, 3 genres), shown on the stack.
        MainStackItemView open(ulong index)
        {
            // The page is pushed alone and with a null origin. The caller receives the view of
            // whichever item is then current.
            m_stack->push(new[] { LibraryPages.itemPage(new ClrSourceListItem { type = ClrSourceListItem.Type.localLibrary, index = index, displayName = "page" }) }, null);
            return m_stack->currentItem()->view();
        }

        // A one-second silent WAV file with these tags (none when title is null).
        string wav(string name, string title, string artist = null, string album = null, uint track = 0, uint year = 0, string genre = null)
        {
            // One second at 8000 Hz, 16-bit mono: 8000 samples, 16000 bytes of silence.
            string path = TestAudio.Wav(Path.Combine(m_dir, "music", name), 1, 8000, 16, 1, t => 0);
            if (title != null)
            {
                TestAudio.Tag(path, tag =>
                {
                    tag.Title = title; tag.Performers = new[] { artist }; tag.Album = album; tag.Track = track; tag.Year = year;
                    // A missing genre is written as an empty list, not as a list holding null.
                    tag.Genres = genre == null ? new string[0] : new[] { genre };
                });
            }
            return path;
        }

        /// <summary>
        /// Blue's tracks are written out of track order, so the sorted track lists come from the
        /// tags and not from file order. Red's second track is Jazz, so Red has two genres.
        /// </summary>
        void twoAlbums()
        {
            wav("a/2.wav", "Second", "Ann", "Blue", 2, 2001, "Jazz");
            wav("a/1.wav", "First", "Ann", "Blue", 1, 2001, "Jazz");
            wav("b/1.wav", "One", "Bob", "Red", 1, 1999, "Rock");
            wav("b/2.wav", "Two", "Bob", "Red", 2, 1999, "Jazz");
        }

        // A scanned folder's files are the library's tracks with their tags, grouped in albums and artists.
        [Fact]
        public void ScannedFolderFillsTracksAlbumsAndArtists()
        {
            twoAlbums();
            wav("untagged.wav", null);

            // Four tagged files plus the untagged one.
            Assert.Equal(5, m_db->addFolder(Path.Combine(m_dir, "music")));

            // Albums sort by album artist. The untagged file makes an album with an empty artist,
            // which sorts first, so Blue is at index 1.
            Assert.Equal(new[] { "", "Ann", "Bob" }, m_db->albums().Select(a => a.artist));
            Album blue = m_db->albums()[1];
            Assert.Equal(("Blue", 2001, 2), (blue.title, blue.year, blue.trackCount));
            Assert.Equal(new[] { "First", "Second" }, m_db->albumTracks(blue.id).Select(t => t.title));
            // The untagged album's empty artist is not listed as an artist.
            Assert.Equal(new[] { "Ann", "Bob" }, m_db->artists().Select(a => a.name));
            Assert.Equal(new[] { "Red" }, m_db->artistAlbums("Bob").Select(a => a.title));
            Track untagged = m_db->tracks().Single(t => t.title == "");
            // The title falls back to the file name without its extension. Album and artist fall
            // back to the placeholders.
            Assert.Equal(("untagged", Library.UnknownAlbum, Library.UnknownArtist), (Library.displayTitle(untagged), Library.displayAlbum(untagged.album), Library.displayArtist(untagged.albumArtist)));
        }

        // Rescanning a folder adds its new files and drops the removed ones; removing the folder empties the library.
        [Fact]
        public void RescanAddsNewFilesAndDropsRemovedOnes()
        {
            twoAlbums();
            string music = Path.Combine(m_dir, "music");
            m_db->addFolder(music);
            File.Delete(Path.Combine(music, "b", "1.wav"));
            File.Delete(Path.Combine(music, "b", "2.wav"));
            wav("a/3.wav", "Third", "Ann", "Blue", 3, 2001, "Jazz");

            // The result is (added, removed): one new file, two deleted ones.
            Assert.Equal((1, 2), m_db->rescanFolder(music));
            Assert.Equal(new[] { "First", "Second", "Third" }, m_db->tracks().Select(t => t.title));
            // Red and Bob disappear once their last tracks are gone.
            Assert.Equal(new[] { "Blue" }, m_db->albums().Select(a => a.title));
            Assert.Equal(new[] { "Ann" }, m_db->artists().Select(a => a.name));

            m_db->removeFolder(music);
            Assert.Empty(m_db->tracks());
            Assert.Empty(m_db->albums());
            Assert.Empty(m_db->folders());
        }

        // A rescan reads again the files whose tags another program changed; the track keeps its id and rating.
        [Fact]
        public void RescanReadsChangedTagsAgain()
        {
            string path = wav("1.wav", "First", "Ann", "Blue", 1, 2001, "Jazz");
            string music = Path.Combine(m_dir, "music");
            m_db->addFolder(music);
            long id = m_db->tracks().Single().id;
            // The rating is set before the tags change, to show the rescan keeps it.
            m_db->setTrackRating(id, 4);
            TestAudio.Tag(path, tag => { tag.Title = "Premier"; tag.Album = "Bleu"; });
            File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddMinutes(1));   // the file system's clock may not have moved since the scan

            m_db->rescanFolder(music);
            Track t = m_db->tracks().Single();
            // The same id shows the row was updated in place rather than dropped and added again.
            Assert.Equal(("Premier", "Bleu", id, 4), (t.title, t.album, t.id, t.rating));
            Assert.Equal(new[] { "Bleu" }, m_db->albums().Select(a => a.title));
        }

        // The album grid lists the library's albums with their index letters; Play album queues its tracks in order;
        // favourite toggles and is kept in the library. (The grid's ClrAlbum items hold WPF images: the controller is asked.)
        [Fact]
        public void AlbumGridPlaysAnAlbumAndKeepsItsFavourite()
        {
            twoAlbums();
            m_db->addFolder(Path.Combine(m_dir, "music"));
            AlbumsListView view = (AlbumsListView)open(0);
            AlbumsListController* albums = (AlbumsListController*)m_stack->currentItem();

            Assert.Equal(2, view.Albums.Count);
            Assert.Equal(new[] { "Blue", "Red" }, albums->albums().Select(a => a.title));
            // The letters come from the album artists (Ann, Bob), not from the titles (Blue, Red).
            Assert.Equal(new[] { "A", "B" }, view.IndexLetters.Select(l => l.Letter));

            albums->play(0, false);
            Assert.Equal(new[] { "1.wav", "2.wav" }, m_playback->queue().Select(Path.GetFileName));
            Assert.Equal(0, m_playback->playingIndex());
            // With true, Red's tracks go right after the playing track: [a/1, a/2] becomes [a/1,
            // b/1, b/2, a/2].
            albums->enqueue(1, true);
            Assert.Equal(new[] { "a", "b", "b", "a" }, m_playback->queue().Select(f => Path.GetFileName(Path.GetDirectoryName(f))));

            albums->switchFavorite(0);
            Assert.True(m_db->albums()[0].favorite);
        }

        // The artist grid lists the artists; opening one shows that artist's albums.
        [Fact]
        public void OpeningAnArtistShowsItsAlbums()
        {
            twoAlbums();
            m_db->addFolder(Path.Combine(m_dir, "music"));
            ArtistsListView artists = (ArtistsListView)open(1);

            Assert.Equal(new[] { "Ann", "Bob" }, Enumerable.Range(0, artists.Artists.Count).Select(i => ((ClrArtist)artists.Artists[i]).Name));
            // Opening Bob pushes his album grid, titled with his name.
            artists.OpenArtistCommand.Execute(artists.Artists[1]);

            Assert.Equal("Bob", m_stack->currentItem()->view().ViewTitle);
            Assert.Equal(new[] { "Red" }, ((AlbumsListController*)m_stack->currentItem())->albums().Select(a => a.title));
        }

        // An artist's album grid shown again (Back from an album's page) shows the album as the library has it since.
        [Fact]
        public void AlbumGridShownAgainRereadsItsAlbums()
        {
            twoAlbums();
            m_db->addFolder(Path.Combine(m_dir, "music"));
            LibraryPages.openArtist(m_db->artists()[1]);
            AlbumsListController* grid = (AlbumsListController*)m_stack->currentItem();
            grid->open(0);
            // The edit goes straight to the table, past every controller, so only a reread can
            // show it.
            m_db->execute("UPDATE albums SET title = 'Crimson' WHERE title = 'Red'");

            // One step back shows the grid again over the album page that was opened from it.
            m_stack->goBack(1);
            Assert.Equal(new[] { "Crimson" }, grid->albums().Select(a => a.title));
        }

        // The toolbar's heart on an album's page sets the album's favourite in the library and shows it.
        [Fact]
        public void AlbumPageHeartSetsTheAlbumFavourite()
        {
            twoAlbums();
            m_db->addFolder(Path.Combine(m_dir, "music"));
            Album red = m_db->albums()[1];
            LibraryPages.openAlbum(red);

            Module1.setFavorite(m_stack, true);
            MainItemController* page = m_stack->currentItem();
            // Both the library and the page must report the favourite.
            Assert.True(m_db->album(red.id).favorite && page->isFavorite(page));
        }

        // Each genre is listed once; opening one shows the albums with a track of that genre.
        [Fact]
        public void OpeningAGenreShowsItsAlbums()
        {
            twoAlbums();
            m_db->addFolder(Path.Combine(m_dir, "music"));

            // Jazz is on three tracks but is listed once, with the values sorted.
            Assert.Equal(new[] { "Jazz", "Rock" }, m_db->categoryValues(Category.Genre));
            LibraryPages.openCategory(Category.Genre, "Jazz");

            // Red counts as Jazz through only one of its tracks.
            Assert.Equal(new[] { "Blue", "Red" }, ((AlbumsListController*)m_stack->currentItem())->albums().Select(a => a.title));
        }
    }
}
