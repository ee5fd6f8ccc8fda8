using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Lorrovan.View;
using static Lorrovan.View.MetadataView;

namespace Lorrovan.Controller.Editor
{
    // The tags the metadata editors show and write: a track's, or those its selection has in common.
    public sealed class TrackTags
    {
        public string Title, Album, Genre, Composer, Grouping, Comment;
        public uint? Year, TrackNumber, TrackCount, DiscNumber, DiscCount;
        public string[] Artists, AlbumArtists;
        // The cover; an empty picture removes it.
        public byte[] Picture;

        /// <summary>
        /// `common` and `edit` go over every public field, so a public field added here takes part
        /// in both automatically.
        /// </summary>
        static readonly FieldInfo[] Fields = typeof(TrackTags).GetFields();

        // What reading or writing a missing, damaged or read-only file throws; a batch passes over such a file.
        public static bool unusable(Exception e) => e is IOException || e is UnauthorizedAccessException || e is TagLib.CorruptFileException || e is TagLib.UnsupportedFormatException;

        public static TrackTags read(string path)
        {
            using TagLib.File file = TagLib.File.Create(path);
            TagLib.Tag t = file.Tag;
            return new TrackTags
            {
                Title = t.Title, Album = t.Album, Genre = t.FirstGenre, Composer = t.FirstComposer, Grouping = t.Grouping, Comment = t.Comment,
                Year = number(t.Year), TrackNumber = number(t.Track), TrackCount = number(t.TrackCount), DiscNumber = number(t.Disc), DiscCount = number(t.DiscCount),
                Artists = t.Performers, AlbumArtists = t.AlbumArtists, Picture = t.Pictures.Length > 0 ? t.Pictures[0].Data.Data : new byte[0]
            };
        }

        // The tags as the library last read them, for a track whose file is gone.
        public static TrackTags of(Data.Track t)
        {
            return new TrackTags
            {
                Title = t.title, Album = t.album, Genre = t.genre, Composer = t.composer, Year = number((uint)t.year), TrackNumber = number((uint)t.trackNumber),
                DiscNumber = number((uint)t.discNumber), Artists = t.artistNames(), AlbumArtists = string.IsNullOrEmpty(t.albumArtist) ? new string[0] : new[] { t.albumArtist }, Picture = new byte[0]
            };
        }

        // Writes the tags into the file; an empty value removes the tag.
        public void write(string path)
        {
            using TagLib.File file = TagLib.File.Create(path);
            TagLib.Tag t = file.Tag;
            t.Title = Title; t.Album = Album; t.Grouping = Grouping; t.Comment = Comment;
            t.Genres = Genre == null ? new string[0] : new[] { Genre };
            t.Composers = Composer == null ? new string[0] : new[] { Composer };
            // Null becomes 0, which TagLib treats as no value.
            t.Year = Year ?? 0; t.Track = TrackNumber ?? 0; t.TrackCount = TrackCount ?? 0; t.Disc = DiscNumber ?? 0; t.DiscCount = DiscCount ?? 0;
            t.Performers = Artists; t.AlbumArtists = AlbumArtists;
            // Only the first picture is compared. When it is unchanged, the file's picture is kept
            // as is; when it changes, it is replaced by this single picture.
            if (Picture.Length == 0) t.Pictures = new TagLib.IPicture[0];
            else if (t.Pictures.Length == 0 || !t.Pictures[0].Data.Data.SequenceEqual(Picture)) t.Pictures = new TagLib.IPicture[] { new TagLib.Picture(new TagLib.ByteVector(Picture)) };
            file.Save();
        }

        /// <summary>
        /// TagLib uses 0 for an absent number; here that becomes null. For example, year 0 is shown
        /// empty.
        /// </summary>
        static uint? number(uint n) { return n == 0 ? null : n; }

        static bool same(object a, object b)
        {
            // Arrays are compared element by element. Two reads of the same names give distinct
            // arrays, and `Equals` would compare only references.
            return a is Array x && b is Array y ? x.Cast<object>().SequenceEqual(y.Cast<object>()) : Equals(a, b);
        }

        public TrackTags copy()
        {
            // The copy is shallow: arrays are shared with the original. The code here always
            // replaces a field's array and never changes one in place.
            return (TrackTags)MemberwiseClone();
        }

        // The values all the tags share; null where they differ.
        public static TrackTags common(IList<TrackTags> tags)
        {
            TrackTags c = new TrackTags();
            foreach (FieldInfo f in Fields)
            {
                // An empty list gives null for every field.
                object value = tags.Count > 0 ? f.GetValue(tags[0]) : null;
                // Where the tracks differ, the field stays null and the view shows it empty.
                if (tags.All(t => same(f.GetValue(t), value))) f.SetValue(c, value);
            }
            return c;
        }

        // These tags with what the user changed from shown to edited (blank text and zero numbers are empty).
        public TrackTags edit(TrackTags shown, TrackTags edited)
        {
            // This starts from this track's own saved tags. Only fields the user changed are
            // overwritten, so when editing together, an untouched field keeps each track's own
            // value.
            TrackTags result = copy();
            foreach (FieldInfo f in Fields)
            {
                object value = f.GetValue(edited);
                if (value is string s) value = string.IsNullOrWhiteSpace(s) ? null : s.Trim();
                if (value is string[] names) value = names.Where(n => !string.IsNullOrWhiteSpace(n)).Select(n => n.Trim()).ToArray();
                // A boxed `uint?` that has a value is a boxed `uint`, so this test matches it.
                // Zero becomes null, and `write` then removes the tag.
                if (value is uint n && n == 0) value = null;
                // Compared after cleaning, so "Rock " typed over "Rock" counts as unchanged.
                if (!same(f.GetValue(shown), value)) f.SetValue(result, value);
            }
            return result;
        }
    }

    // What the editor tells of a track's file.
    public sealed record TrackInfo(string FileName, string Location, string Type, string Duration, string Bitrate, string ReplayGain, string Peak)
    {
        public static TrackInfo read(string path)
        {
            using TagLib.File f = TagLib.File.Create(path);
            TagLib.Tag t = f.Tag;
            // Type comes from the extension: "a.flac" gives "FLAC". Duration is shown as h:mm:ss,
            // which leaves out whole days.
            return new TrackInfo(Path.GetFileName(path), Path.GetDirectoryName(path), Path.GetExtension(path).TrimStart('.').ToUpperInvariant(),
                f.Properties.Duration.ToString(@"h\:mm\:ss"), f.Properties.AudioBitrate + " kbps",
                double.IsNaN(t.ReplayGainTrackGain) ? null : t.ReplayGainTrackGain.ToString("+0.00;-0.00") + " dB", double.IsNaN(t.ReplayGainTrackPeak) ? null : t.ReplayGainTrackPeak.ToString("0.000000"));
        }
    }

    // The editing shared by the metadata editors: the tracks edited (all together, or one of them),
    // their tags as in their files, the values shown in the view; save writes the changed values into
    // the files and the library, revert shows the saved values again.
    public unsafe struct MetadataController
    {
        LorrovanControllerImpl* m_impl;
        Data.LibraryDatabase* m_database;
        GCHandle m_view;
        GCHandle m_tracks;    // List<Data.Track>
        GCHandle m_saved;     // List<TrackTags>, as in the files
        GCHandle m_shown;     // TrackTags shown before editing
        public int m_index;   // the track edited alone; -1 for all of them

        public void init(LorrovanControllerImpl* impl, Data.LibraryDatabase* database, MetadataView view, List<Data.Track> tracks)
        {
            m_impl = impl;
            m_database = database;
            m_view = GCHandle.Alloc(view);
            m_tracks = GCHandle.Alloc(tracks);
            m_saved = GCHandle.Alloc(new List<TrackTags>());
            m_shown = GCHandle.Alloc(new TrackTags());
            // A single track is edited alone; several are edited together.
            m_index = tracks.Count == 1 ? 0 : -1;
            view.SaveButton = text("MetadataSave");
            load();
        }

        public void free()
        {
            // Safe to call twice; the second call returns here.
            if (!m_view.IsAllocated) return;
            (view() as MetadataTrackView)?.close();
            view().close();
            m_view.Free(); m_tracks.Free(); m_saved.Free(); m_shown.Free();
        }

        public MetadataView view() { return (MetadataView)m_view.Target; }

        public List<Data.Track> tracks() { return (List<Data.Track>)m_tracks.Target; }

        List<TrackTags> saved() { return (List<TrackTags>)m_saved.Target; }

        public LorrovanControllerImpl* impl() { return m_impl; }

        IEnumerable<int> edited()
        {
            return m_index < 0 ? Enumerable.Range(0, tracks().Count) : new[] { m_index };
        }

        // Reads the tracks' tags from their files (the library's for a file that is gone) and shows them.
        public void load()
        {
            saved().Clear();
            saved().AddRange(tracks().Select(t => File.Exists(t.path) ? TrackTags.read(t.path) : TrackTags.of(t)));
            show();
        }

        // Shows the saved tags of the tracks edited; unsaved changes are dropped.
        public void show()
        {
            // Two copies are taken. `m_shown` stays the baseline that `save` compares against, and
            // the view edits its own copy, so neither changes `saved()`.
            TrackTags shown = m_index < 0 ? TrackTags.common(saved()) : saved()[m_index].copy();
            m_shown.Target = shown;
            string path = m_index < 0 ? null : tracks()[m_index].path;
            view().setTags(shown.copy(), path == null || !File.Exists(path) ? null : TrackInfo.read(path),
                path == null ? string.Format(text("MetadataTrackMultipleSubtitle"), tracks().Count) : Data.Library.displayTitle(tracks()[m_index]));
        }

        // Writes what was changed into the tracks edited and the library, then shows the files' tags.
        public void save()
        {
            MetadataView v = view();
            try
            {
                foreach (int i in edited())
                {
                    Data.Track track = tracks()[i];
                    saved()[i].edit((TrackTags)m_shown.Target, v.tags()).write(track.path);
                    // The track is read back from its file, so the library holds what was actually
                    // written. Rating and favorite are taken from the database's current row, not
                    // from the values loaded when the editor opened.
                    Data.Track read = Data.Library.readTrack(track.path);
                    Data.Track now = (m_database != null ? m_database->track(track.id) : null) ?? track;
                    read.id = track.id; read.folderId = track.folderId; read.rating = now.rating; read.favorite = now.favorite; read.added = track.added;
                    if (m_database != null) m_database->updateTrack(read);
                    tracks()[i] = read;
                }
                v.SavingError = null;
            }
            catch (Exception e)
            {
                // A failure ends the loop at that track. Tracks before it stay written and
                // updated.
                v.SavingError = text("MetadataErrorSave") + " " + e.Message;
            }
            v.NotifyPropertyChanged("SavingError");
            // Reloaded on failure too, so the view shows what the files now hold.
            load();
            if (m_impl != null) m_impl->metadataSaved();
        }

        public void revert()
        {
            show();
        }

        public void openInExplorer()
        {
            if (m_index >= 0) Process.Start("explorer.exe", "/select,\"" + tracks()[m_index].path + "\"");
        }

        // Computes the tracks' ReplayGain from their samples and writes it into their files; with album,
        // the album gain of all the tracks too. Tracks that can't be analysed are left as they are.
        public void computeReplayGain(bool album)
        {
            MetadataView v = view();
            List<Data.Track> tracks = this.tracks();
            List<(string path, ReplayGain.Analysis analysis)> analysed = edited().Select(i => tracks[i].path).Select(p => (p, ReplayGain.analyse(p))).ToList();
            List<ReplayGain.Analysis> found = analysed.Where(a => a.analysis != null).Select(a => a.analysis).ToList();
            // The album gain is pooled from the blocks of every track that could be analysed.
            double? albumGain = ReplayGain.gain(found.SelectMany(a => a.blocks));
            foreach ((string path, ReplayGain.Analysis a) in analysed.Where(a => a.analysis != null && ReplayGain.gain(a.analysis.blocks) != null))
            {
                using TagLib.File file = TagLib.File.Create(path);
                file.Tag.ReplayGainTrackGain = Math.Round(ReplayGain.gain(a.blocks).Value, 2);
                file.Tag.ReplayGainTrackPeak = Math.Round(a.peak, 6);
                if (album && albumGain != null)
                {
                    file.Tag.ReplayGainAlbumGain = Math.Round(albumGain.Value, 2);
                    // The album peak is the highest peak among the analysed tracks.
                    file.Tag.ReplayGainAlbumPeak = Math.Round(found.Max(f => f.peak), 6);
                }
                file.Save();
            }
            v.SavingError = analysed.Any(a => a.analysis == null) ? text("MetadataRgCantAnalyse") : null;
            v.NotifyPropertyChanged("SavingError");
            // ReplayGain isn't one of the tags, so `show` is enough: it reads `TrackInfo` from the
            // file again and the new gain appears.
            show();
        }

        // Values of the library that begin with or contain the text typed, for the suggestion lists.
        public List<MetadataValue> suggestions(ItemType type, string typed)
        {
            string column = type switch
            {
                ItemType.genre => "SELECT genre AS v FROM tracks",
                ItemType.composer => "SELECT composer AS v FROM tracks",
                ItemType.album => "SELECT title AS v FROM albums",
                ItemType.conductor or ItemType.soloist or ItemType.performer or ItemType.ensemble => "SELECT name AS v FROM artists",
                _ => null
            };
            List<MetadataValue> list = new List<MetadataValue>();
            if (column == null || m_database == null || string.IsNullOrEmpty(typed)) return list;
            // The typed text is passed as a parameter, never spliced into the query. Earlier
            // matches come first: typing "ro" lists "Rock" (position 1) before "Baroque" (position
            // 4). Ties sort case-insensitively, with at most 20 results.
            using var c = m_database->command("SELECT DISTINCT v FROM (" + column + ") WHERE v <> '' AND instr(lower(v), lower($s)) > 0 ORDER BY instr(lower(v), lower($s)), v COLLATE NOCASE LIMIT 20", ("$s", typed));
            using var r = c.ExecuteReader();
            while (r.Read()) list.Add(new MetadataValue(r.GetString(0)));
            return list;
        }

        public static string text(string key)
        {
            // With no resource manager or no entry, the key itself is shown.
            return Lorrovan.Common.LocalizedRm.Instance.rm?.GetString(key) ?? key;
        }
    }

    // The track editor: the selected tracks together, or one of them at a time with previous and next.
    public unsafe struct MetadataTrackController
    {
        public MetadataController m_MetadataController;

        public static MetadataTrackController* Create(LorrovanControllerImpl* impl, Data.LibraryDatabase* database, List<Data.Track> tracks)
        {
            MetadataTrackController* c = (MetadataTrackController*)NativeMemory.AllocZeroed((nuint)sizeof(MetadataTrackController));
            c->m_MetadataController.init(impl, database, new MetadataTrackView(c), tracks);
            return c;
        }

        public MetadataTrackView view() { return (MetadataTrackView)m_MetadataController.view(); }

        // Closes the panel.
        public void close()
        {
            if (m_MetadataController.impl() != null) m_MetadataController.impl()->closeMetadataEditor();
        }

        /// <summary>
        /// With one track there is no "all" view, so the first index is 0. With several, −1 (all
        /// together) comes before track 0.
        /// </summary>
        int first() { return m_MetadataController.tracks().Count == 1 ? 0 : -1; }

        public bool canPrevTrack() { return m_MetadataController.m_index > first(); }

        public bool canNextTrack() { return m_MetadataController.m_index < m_MetadataController.tracks().Count - 1; }

        public void goToPrevTrack() { if (canPrevTrack()) goTo(m_MetadataController.m_index - 1); }

        public void goToNextTrack() { if (canNextTrack()) goTo(m_MetadataController.m_index + 1); }

        void goTo(int index)
        {
            // Moving to another track doesn't save; `show` drops unsaved edits.
            m_MetadataController.m_index = index;
            m_MetadataController.show();
        }
    }

    // The album editor: the album's tracks together, opened with the header's editing.
    public unsafe struct MetadataAlbumController
    {
        public MetadataController m_MetadataController;

        public static MetadataAlbumController* Create(LorrovanControllerImpl* impl, Data.LibraryDatabase* database, List<Data.Track> tracks)
        {
            MetadataAlbumController* c = (MetadataAlbumController*)NativeMemory.AllocZeroed((nuint)sizeof(MetadataAlbumController));
            c->m_MetadataController.init(impl, database, new MetadataAlbumView(c), tracks);
            return c;
        }

        public MetadataAlbumView view() { return (MetadataAlbumView)m_MetadataController.view(); }
    }

    // An artist's page header: no tags of its own are edited.
    public unsafe struct MetadataArtistController
    {
        public MetadataController m_MetadataController;
    }

    // Nothing is selected: the panel says so.
    public unsafe struct MetadataNoSelectionController
    {
        public MetadataController m_MetadataController;

        public static MetadataNoSelectionController* Create()
        {
            MetadataNoSelectionController* c = (MetadataNoSelectionController*)NativeMemory.AllocZeroed((nuint)sizeof(MetadataNoSelectionController));
            // No library or controller impl is given here; `save` and `suggestions` check for null
            // before using them.
            c->m_MetadataController.init(null, null, new MetadataNoSelectionView(c), new List<Data.Track>());
            return c;
        }
    }
}
