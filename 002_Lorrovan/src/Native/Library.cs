using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

// The music library: folders the user adds, their audio files' tags, the albums and artists made of them.
// Entry points, on the database (impl->database()):
//   folders:    addFolder(path) → tracks added; rescanFolder(path) → (added, removed), files changed since read are read again; removeFolder(path); folders()
//   tracks:     tracks(); track(id); trackByPath(path); albumTracks(albumId) (disc/track order);
//               artistTracks(name); categoryTracks(category, value); folderTracks(path) (the folder and below)
//   albums:     albums() (by album artist, then title); album(id); artistAlbums(name); categoryAlbums(category, value)
//   artists:    artists() (by name); artist(id)
//   categories: categoryValues(category) → each genre, composer, label or year once, sorted
//   search:     searchTracks(text), searchAlbums(text), searchArtists(text) (case-insensitive "contains")
//   trash:      moveToTrash(tracks) (out of every view and search, kept in the table trash); trashTracks(); deleteFromTrash(tracks)
//   edits:      setTrackRating(id, rating or null); setTrackFavorite(id, bool); setTrackMbid(id, mbid); setAlbumFavorite(id, bool);
//               setArtistFavorite(id, bool); updateTrack(Track) (after its tags were written to the file)
//   Library.readTrack(path) reads one file's tags (null when it is not audio); Library.isAudioFile(path).
// The library's pages (album, artist and category grids) are in Native/LibraryViews.cs (LibraryPages).
// Empty tags stay empty in the database: a track without title is listed under its file name, an album
// without title or artist under Library.UnknownAlbum / Library.UnknownArtist.
namespace Lorrovan.Data
{
    // A track of the library.
    public sealed class Track
    {
        public long id, folderId, albumId;
        public string path, title, artists, album, albumArtist, genre, composer, label, format, mbid;   // mbid: its MusicBrainz id, "" when it has none
        public int year, trackNumber, discNumber, sampleRate, bitsPerSample, channels;
        public double duration;   // seconds
        public int? rating;       // 0..5, null when not rated
        public bool favorite, hasCover;
        public DateTime added;
        public long modified;     // the file's last write time (UTC ticks) when its tags were read

        // Each performer of the track.
        public string[] artistNames()
        {
            return string.IsNullOrEmpty(artists) ? new string[0] : artists.Split(Library.ArtistSeparator);
        }
    }

    // An album: the tracks sharing album title and album artist (their first artist when they have none).
    public sealed class Album
    {
        public long id;
        public string title, artist, genre, label;
        public int year, trackCount;
        public double duration;
        public bool favorite;
        public string coverPath;  // a track file with an embedded picture, null when none has one
    }

    public sealed class Artist
    {
        public long id;
        public string name;
        public int albumCount, trackCount;
        public bool favorite;
    }

    // What the items selection lists.
    public enum Category { Genre, Composer, Label, Year }

    public static class Library
    {
        public const string ArtistSeparator = "; ";
        public const string UnknownArtist = "Unknown Artist";
        public const string UnknownAlbum = "Unknown Album";

        static readonly HashSet<string> AudioExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".mp3", ".flac", ".wav", ".aif", ".aiff", ".m4a", ".mp4", ".aac", ".ogg", ".oga", ".opus", ".wma", ".ape", ".wv", ".dsf", ".mpc"
        };

        public static bool isAudioFile(string path)
        {
            return AudioExtensions.Contains(Path.GetExtension(path));
        }

        // The file's tags and audio properties; null when it can't be read as audio.
        public static Track readTrack(string path)
        {
            try
            {
                using (TagLib.File f = TagLib.File.Create(path))
                {
                    if (f.Properties == null || f.Properties.AudioSampleRate == 0) return null;
                    TagLib.Tag t = f.Tag;
                    return new Track
                    {
                        path = path,
                        title = t.Title ?? "",
                        artists = string.Join(ArtistSeparator, t.Performers.Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim())),
                        album = t.Album ?? "",
                        albumArtist = t.FirstAlbumArtist ?? "",
                        year = (int)t.Year,
                        genre = t.FirstGenre ?? "",
                        composer = t.FirstComposer ?? "",
                        label = t.Publisher ?? "",
                        trackNumber = (int)t.Track,
                        discNumber = (int)t.Disc,
                        duration = f.Properties.Duration.TotalSeconds,
                        format = Path.GetExtension(path).TrimStart('.').ToUpperInvariant(),
                        sampleRate = f.Properties.AudioSampleRate,
                        bitsPerSample = f.Properties.BitsPerSample,
                        channels = f.Properties.AudioChannels,
                        hasCover = t.Pictures.Length > 0,
                        mbid = t.MusicBrainzTrackId ?? "",
                        added = DateTime.UtcNow,
                        modified = File.GetLastWriteTimeUtc(path).Ticks
                    };
                }
            }
            catch (Exception) { return null; }
        }

        // The first embedded picture of the file, null when it has none.
        public static byte[] readCover(string path)
        {
            try
            {
                using (TagLib.File f = TagLib.File.Create(path))
                {
                    return f.Tag.Pictures.Length > 0 ? f.Tag.Pictures[0].Data.Data : null;
                }
            }
            catch (Exception) { return null; }
        }

        // The comment of the file (an album's description), null when it can't be read.
        public static string readComment(string path)
        {
            try
            {
                using (TagLib.File f = TagLib.File.Create(path)) return f.Tag.Comment;
            }
            catch (Exception) { return null; }
        }

        // The name shown for a track: its title, else its file name.
        public static string displayTitle(Track t)
        {
            return string.IsNullOrEmpty(t.title) ? Path.GetFileNameWithoutExtension(t.path) : t.title;
        }

        public static string displayAlbum(string title) { return string.IsNullOrEmpty(title) ? UnknownAlbum : title; }

        public static string displayArtist(string name) { return string.IsNullOrEmpty(name) ? UnknownArtist : name; }
    }

    public unsafe partial struct LibraryDatabase
    {
        const string TrackColumns = "id, folder_id, album_id, path, title, artists, album, album_artist, genre, composer, label, format, year, track_number, disc_number, " +
            "sample_rate, bits_per_sample, channels, duration, rating, favorite, has_cover, added, modified, mbid";
        const string AlbumColumns = "a.id, a.title, a.artist, a.genre, a.label, a.year, a.favorite, " +
            "(SELECT COUNT(*) FROM tracks t WHERE t.album_id = a.id), (SELECT SUM(duration) FROM tracks t WHERE t.album_id = a.id), " +
            "(SELECT path FROM tracks t WHERE t.album_id = a.id AND t.has_cover = 1 ORDER BY disc_number, track_number LIMIT 1)";
        const string ArtistColumns = "r.id, r.name, r.favorite, " +
            "(SELECT COUNT(DISTINCT t.album_id) FROM tracks t JOIN track_artists x ON x.track_id = t.id WHERE x.artist_id = r.id), " +
            "(SELECT COUNT(*) FROM track_artists x WHERE x.artist_id = r.id)";
        string AlbumOrder => sortOrder(" ORDER BY a.artist COLLATE NOCASE, a.title COLLATE NOCASE");
        string TrackOrder => sortOrder(" ORDER BY album_artist COLLATE NOCASE, album COLLATE NOCASE, disc_number, track_number, path");

        // The library's lists follow the sort order of the settings (LocalCurrentSortOrder: 0 ascending, 1 descending).
        string sortOrder(string order) { return setting("LocalCurrentSortOrder", 0L) == 1 ? order.Replace(",", " DESC,") + " DESC" : order; }

        // Adds the folder and scans it and its subfolders; returns the count of tracks added.
        public int addFolder(string path)
        {
            path = Path.GetFullPath(path);
            execute("INSERT OR IGNORE INTO folders (path) VALUES ($p)", ("$p", path));
            return rescanFolder(path).added;
        }

        // Adds the folder's new audio files, drops the tracks whose file is gone and reads again the files changed since they were read.
        public (int added, int removed) rescanFolder(string path)
        {
            path = Path.GetFullPath(path);
            object folder = scalar("SELECT id FROM folders WHERE path = $p", ("$p", path));
            if (folder == null) return (0, 0);
            long folderId = (long)folder;
            Dictionary<string, Track> known = readTracks("SELECT " + TrackColumns + " FROM tracks WHERE folder_id = $f", ("$f", folderId)).ToDictionary(t => t.path);
            HashSet<string> present = new HashSet<string>(Directory.Exists(path)
                ? Directory.EnumerateFiles(path, "*", new EnumerationOptions { RecurseSubdirectories = true, AttributesToSkip = 0 }).Where(Library.isAudioFile) : Enumerable.Empty<string>());
            int added = 0, removed = 0;
            using (SqliteTransaction transaction = connection().BeginTransaction())
            {
                foreach (string file in known.Keys.Where(f => !present.Contains(f)))
                {
                    deleteTrack(file);
                    removed++;
                }
                foreach (string file in present.Where(f => !known.ContainsKey(f)).OrderBy(f => f, StringComparer.Ordinal))
                {
                    Track t = Library.readTrack(file);
                    if (t == null || scalar("SELECT id FROM tracks WHERE path = $p UNION SELECT id FROM trash WHERE path = $p", ("$p", file)) != null) continue;
                    t.folderId = folderId;
                    insertTrack(t);
                    added++;
                }
                foreach (Track old in known.Values.Where(t => present.Contains(t.path) && File.GetLastWriteTimeUtc(t.path).Ticks != t.modified))
                {
                    Track t = Library.readTrack(old.path);
                    if (t == null) continue;
                    (t.id, t.folderId, t.rating, t.favorite, t.added) = (old.id, old.folderId, old.rating, old.favorite, old.added);
                    insertTrack(t);
                }
                dropEmpty();
                transaction.Commit();
            }
            return (added, removed);
        }

        // Removes the folder and its tracks from the library (the files stay).
        public void removeFolder(string path)
        {
            path = Path.GetFullPath(path);
            object folder = scalar("SELECT id FROM folders WHERE path = $p", ("$p", path));
            if (folder == null) return;
            execute("DELETE FROM track_artists WHERE track_id IN (SELECT id FROM tracks WHERE folder_id = $f)", ("$f", folder));
            execute("DELETE FROM tracks WHERE folder_id = $f", ("$f", folder));
            execute("DELETE FROM trash WHERE folder_id = $f", ("$f", folder));
            execute("DELETE FROM folders WHERE id = $f", ("$f", folder));
            dropEmpty();
        }

        public List<string> folders()
        {
            return strings("SELECT path FROM folders ORDER BY path");
        }

        // Writes the track's row (a new one when its id is 0) with its album and artists.
        void insertTrack(Track t)
        {
            string albumArtist = !string.IsNullOrEmpty(t.albumArtist) ? t.albumArtist : t.artistNames().FirstOrDefault() ?? "";
            execute("INSERT OR IGNORE INTO albums (title, artist, year, genre, label) VALUES ($t, $a, $y, $g, $l)",
                ("$t", t.album), ("$a", albumArtist), ("$y", t.year), ("$g", t.genre), ("$l", t.label));
            t.albumId = (long)scalar("SELECT id FROM albums WHERE title = $t AND artist = $a", ("$t", t.album), ("$a", albumArtist));
            execute("INSERT OR REPLACE INTO tracks (id, folder_id, album_id, path, title, artists, album, album_artist, genre, composer, label, format, year, track_number, disc_number, " +
                "sample_rate, bits_per_sample, channels, duration, rating, favorite, has_cover, added, modified, mbid) VALUES ($id, $folder, $albumId, $path, $title, $artists, $album, $albumArtist, " +
                "$genre, $composer, $label, $format, $year, $track, $disc, $rate, $bits, $channels, $duration, $rating, $favorite, $cover, $added, $modified, $mbid)",
                ("$id", t.id == 0 ? null : t.id), ("$folder", t.folderId), ("$albumId", t.albumId), ("$path", t.path), ("$title", t.title), ("$artists", t.artists), ("$album", t.album),
                ("$albumArtist", t.albumArtist), ("$genre", t.genre), ("$composer", t.composer), ("$label", t.label), ("$format", t.format), ("$year", t.year),
                ("$track", t.trackNumber), ("$disc", t.discNumber), ("$rate", t.sampleRate), ("$bits", t.bitsPerSample), ("$channels", t.channels),
                ("$duration", t.duration), ("$rating", t.rating), ("$favorite", t.favorite ? 1 : 0), ("$cover", t.hasCover ? 1 : 0),
                ("$added", t.added.ToString("o", CultureInfo.InvariantCulture)), ("$modified", t.modified), ("$mbid", t.mbid));
            if (t.id == 0) t.id = (long)scalar("SELECT last_insert_rowid()");
            execute("DELETE FROM track_artists WHERE track_id = $t", ("$t", t.id));
            foreach (string name in t.artistNames().Append(albumArtist).Where(n => n != "").Distinct())
            {
                execute("INSERT OR IGNORE INTO artists (name) VALUES ($n)", ("$n", name));
                execute("INSERT INTO track_artists (track_id, artist_id) SELECT $t, id FROM artists WHERE name = $n", ("$t", t.id), ("$n", name));
            }
        }

        // The track's tags changed (written to its file): its row, album and artists follow them.
        public void updateTrack(Track t)
        {
            insertTrack(t);
            dropEmpty();
        }

        void deleteTrack(string path)
        {
            execute("DELETE FROM track_artists WHERE track_id IN (SELECT id FROM tracks WHERE path = $p)", ("$p", path));
            execute("DELETE FROM tracks WHERE path = $p", ("$p", path));
        }

        // Takes the tracks out of the library into its trash (their files stay; a rescan doesn't add them again).
        public void moveToTrash(IEnumerable<Track> tracks)
        {
            foreach (Track t in tracks)
            {
                execute("INSERT INTO trash SELECT * FROM tracks WHERE path = $p", ("$p", t.path));
                deleteTrack(t.path);
            }
            dropEmpty();
        }

        public List<Track> trashTracks() { return readTracks("SELECT " + TrackColumns + " FROM trash" + TrackOrder); }

        // Removes the trashed tracks from the database (their files stay).
        public void deleteFromTrash(IEnumerable<Track> tracks)
        {
            foreach (Track t in tracks) execute("DELETE FROM trash WHERE path = $p", ("$p", t.path));
        }

        // Drops the albums and artists left without tracks.
        void dropEmpty()
        {
            execute("DELETE FROM albums WHERE id NOT IN (SELECT album_id FROM tracks)");
            execute("DELETE FROM artists WHERE id NOT IN (SELECT artist_id FROM track_artists)");
        }

        public List<Track> tracks() { return readTracks("SELECT " + TrackColumns + " FROM tracks" + TrackOrder); }

        public Track track(long id) { return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE id = $i", ("$i", id)).FirstOrDefault(); }

        public Track trackByPath(string path) { return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE path = $p", ("$p", path)).FirstOrDefault(); }

        public List<Track> albumTracks(long albumId)
        {
            return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE album_id = $a ORDER BY disc_number, track_number, path", ("$a", albumId));
        }

        public List<Track> artistTracks(string name)
        {
            return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE id IN (SELECT x.track_id FROM track_artists x JOIN artists r ON r.id = x.artist_id WHERE r.name = $n)" + TrackOrder, ("$n", name));
        }

        public List<Track> categoryTracks(Category category, string value)
        {
            return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE " + column(category) + " = $v" + TrackOrder, ("$v", value));
        }

        // The tracks of the folder and its subfolders.
        public List<Track> folderTracks(string path)
        {
            string prefix = Path.TrimEndingDirectorySeparator(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE substr(path, 1, length($p)) = $p ORDER BY path", ("$p", prefix));
        }

        public List<Album> albums() { return readAlbums("SELECT " + AlbumColumns + " FROM albums a" + AlbumOrder); }

        public Album album(long id) { return readAlbums("SELECT " + AlbumColumns + " FROM albums a WHERE a.id = $i", ("$i", id)).FirstOrDefault(); }

        // The albums the artist plays on or is the album artist of.
        public List<Album> artistAlbums(string name)
        {
            return readAlbums("SELECT " + AlbumColumns + " FROM albums a WHERE a.artist = $n OR a.id IN (SELECT t.album_id FROM tracks t JOIN track_artists x ON x.track_id = t.id " +
                "JOIN artists r ON r.id = x.artist_id WHERE r.name = $n) ORDER BY a.year, a.title COLLATE NOCASE", ("$n", name));
        }

        public List<Album> categoryAlbums(Category category, string value)
        {
            return readAlbums("SELECT " + AlbumColumns + " FROM albums a WHERE a.id IN (SELECT album_id FROM tracks WHERE " + column(category) + " = $v)" + AlbumOrder, ("$v", value));
        }

        public List<Artist> artists() { return readArtists("SELECT " + ArtistColumns + " FROM artists r" + sortOrder(" ORDER BY r.name COLLATE NOCASE")); }

        public Artist artist(long id) { return readArtists("SELECT " + ArtistColumns + " FROM artists r WHERE r.id = $i", ("$i", id)).FirstOrDefault(); }

        // Each value of the category once (tracks without one are left out).
        public List<string> categoryValues(Category category)
        {
            string c = column(category);
            return strings("SELECT DISTINCT CAST(" + c + " AS TEXT) FROM tracks WHERE " + c + " <> '' AND " + c + " <> 0 ORDER BY " + c + " COLLATE NOCASE");
        }

        public List<Track> searchTracks(string text)
        {
            return readTracks("SELECT " + TrackColumns + " FROM tracks WHERE instr(lower(title), lower($s)) > 0 OR instr(lower(artists), lower($s)) > 0" + TrackOrder, ("$s", text));
        }

        public List<Album> searchAlbums(string text)
        {
            return readAlbums("SELECT " + AlbumColumns + " FROM albums a WHERE instr(lower(a.title), lower($s)) > 0 OR instr(lower(a.artist), lower($s)) > 0" + AlbumOrder, ("$s", text));
        }

        public List<Artist> searchArtists(string text)
        {
            return readArtists("SELECT " + ArtistColumns + " FROM artists r WHERE instr(lower(r.name), lower($s)) > 0 ORDER BY r.name COLLATE NOCASE", ("$s", text));
        }

        public void setTrackRating(long id, int? rating) { execute("UPDATE tracks SET rating = $r WHERE id = $i", ("$r", rating), ("$i", id)); }

        public void setTrackFavorite(long id, bool favorite) { execute("UPDATE tracks SET favorite = $f WHERE id = $i", ("$f", favorite ? 1 : 0), ("$i", id)); }

        public void setTrackMbid(long id, string mbid) { execute("UPDATE tracks SET mbid = $m WHERE id = $i", ("$m", mbid), ("$i", id)); }

        public void setAlbumFavorite(long id, bool favorite) { execute("UPDATE albums SET favorite = $f WHERE id = $i", ("$f", favorite ? 1 : 0), ("$i", id)); }

        public void setArtistFavorite(long id, bool favorite) { execute("UPDATE artists SET favorite = $f WHERE id = $i", ("$f", favorite ? 1 : 0), ("$i", id)); }

        static string column(Category category)
        {
            switch (category)
            {
                case Category.Composer: return "composer";
                case Category.Label: return "label";
                case Category.Year: return "year";
                default: return "genre";
            }
        }

        List<string> strings(string sql, params (string name, object value)[] parameters)
        {
            List<string> list = new List<string>();
            using (SqliteCommand c = command(sql, parameters))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read()) list.Add(r.GetString(0));
            }
            return list;
        }

        List<Track> readTracks(string sql, params (string name, object value)[] parameters)
        {
            List<Track> list = new List<Track>();
            using (SqliteCommand c = command(sql, parameters))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read())
                {
                    list.Add(new Track
                    {
                        id = r.GetInt64(0), folderId = r.GetInt64(1), albumId = r.GetInt64(2), path = r.GetString(3), title = r.GetString(4), artists = r.GetString(5),
                        album = r.GetString(6), albumArtist = r.GetString(7), genre = r.GetString(8), composer = r.GetString(9), label = r.GetString(10), format = r.GetString(11),
                        year = r.GetInt32(12), trackNumber = r.GetInt32(13), discNumber = r.GetInt32(14), sampleRate = r.GetInt32(15), bitsPerSample = r.GetInt32(16),
                        channels = r.GetInt32(17), duration = r.GetDouble(18), rating = r.IsDBNull(19) ? null : r.GetInt32(19), favorite = r.GetInt32(20) != 0,
                        hasCover = r.GetInt32(21) != 0, added = DateTime.Parse(r.GetString(22), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                        modified = r.GetInt64(23), mbid = r.GetString(24)
                    });
                }
            }
            return list;
        }

        List<Album> readAlbums(string sql, params (string name, object value)[] parameters)
        {
            List<Album> list = new List<Album>();
            using (SqliteCommand c = command(sql, parameters))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read())
                {
                    list.Add(new Album
                    {
                        id = r.GetInt64(0), title = r.GetString(1), artist = r.GetString(2), genre = r.GetString(3), label = r.GetString(4), year = r.GetInt32(5),
                        favorite = r.GetInt32(6) != 0, trackCount = r.GetInt32(7), duration = r.IsDBNull(8) ? 0 : r.GetDouble(8), coverPath = r.IsDBNull(9) ? null : r.GetString(9)
                    });
                }
            }
            return list;
        }

        List<Artist> readArtists(string sql, params (string name, object value)[] parameters)
        {
            List<Artist> list = new List<Artist>();
            using (SqliteCommand c = command(sql, parameters))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read())
                {
                    list.Add(new Artist { id = r.GetInt64(0), name = r.GetString(1), favorite = r.GetInt32(2) != 0, albumCount = r.GetInt32(3), trackCount = r.GetInt32(4) });
                }
            }
            return list;
        }
    }
}
