using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Lorrovan.Controller.Editor;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    /// <summary>
    /// The editor is made only by the tests that call edit or Create, so Dispose frees it only when
    /// set.
    /// </summary>
    public unsafe class MetadataTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-metadata-" + Guid.NewGuid().ToString("N"));
        readonly LibraryDatabase* m_db;
        MetadataTrackController* m_editor;

        public MetadataTests()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "music"));
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
        }

        public void Dispose()
        {
            if (m_editor != null)
            {
                // The controller inside the editor's block is freed before the block that holds
                // it.
                m_editor->m_MetadataController.free();
                NativeMemory.Free(m_editor);
            }
            // The database is deleted after the editor that was given it.
            LibraryDatabase.Delete(m_db);
            Directory.Delete(m_dir, true);
        }

        // A 48 kHz stereo WAV file of a 1 kHz sine at amplitude for seconds, with these tags.
        string wav(string name, string title, double amplitude = 0, double seconds = 0.5)
        {
            // With the default amplitude of 0 the file is silence. An amplitude of 0.1 peaks at
            // 20·log10(0.1) = -20 dBFS.
            string path = TestAudio.Wav(Path.Combine(m_dir, "music", name), seconds, 48000, 16, 2, t => amplitude * Math.Sin(2 * Math.PI * 1000 * t));
            TestAudio.Tag(path, tag =>
            {
                // Two performers, so the artist list has two rows to remove or change.
                tag.Title = title; tag.Performers = new[] { "Ann", "Bob" }; tag.Album = "Blue"; tag.Year = 2001; tag.Genres = new[] { "Jazz" };
                // Only "Two" is track 2, so two files sort as One, Two.
                tag.Track = title == "Two" ? 2u : 1u;
            });
            return path;
        }

        MetadataTrackView edit()
        {
            // The editor opens on every library track. It is kept in the field so Dispose frees
            // it.
            m_db->addFolder(Path.Combine(m_dir, "music"));
            m_editor = MetadataTrackController.Create(null, m_db, m_db->tracks());
            return m_editor->view();
        }

        /// <summary>
        /// Each call opens the file again and so sees what was last saved to it.
        /// </summary>
        static TagLib.Tag read(string path)
        {
            using TagLib.File f = TagLib.File.Create(path);
            return f.Tag;
        }

        // The selected track's tags are shown; revert drops the edits; saving writes them into the file and the library.
        [Fact]
        public void TrackTagsAreShownRevertedAndSaved()
        {
            string path = wav("1.wav", "One");
            MetadataTrackView v = edit();
            Assert.Equal(("One", "Blue", 2001u, "Jazz", 1u), (v.Title, v.Album, v.Year.Value, v.Genre, v.TrackNumber.Value));
            Assert.Equal(new[] { "Ann", "Bob" }, v.TrackArtists.Select(a => a.Name));

            v.Title = "Changed";
            // Removing row 0 drops Ann. Revert must bring back both the title and the two artists.
            v.RemoveTrackArtist(0);
            Assert.True(v.HasUnsavedChanges);
            v.RevertCommand.Execute(null);
            Assert.Equal(("One", 2, false), (v.Title, v.TrackArtists.Count, v.HasUnsavedChanges));

            v.Title = "Uno";
            // Row 1 (Bob) becomes Cid, giving Ann;Cid.
            v.ChangeTrackArtist(1, new MetadataView.MetadataValue("Cid"));
            v.SaveCommand.Execute(null);
            Assert.Equal(("Uno", "Ann;Cid"), (read(path).Title, string.Join(";", read(path).Performers)));
            Assert.Equal(("Uno", "Ann;Cid", false), (v.Title, string.Join(";", v.TrackArtists.Select(a => a.Name)), v.HasUnsavedChanges));
            // The library joins artists with "; ", unlike the ";" join used for the file's values
            // here.
            Assert.Equal(("Uno", "Ann; Cid"), (m_db->trackByPath(path).title, m_db->trackByPath(path).artists));
        }

        // Two tracks are edited together (only the values changed), then one at a time with previous and next.
        [Fact]
        public void TwoTracksEditedTogetherThenOneByOne()
        {
            string one = wav("1.wav", "One"), two = wav("2.wav", "Two");
            MetadataTrackView v = edit();
            // The two titles differ, so the joint view shows no title. The shared album does show.
            Assert.Equal((null, "Blue", false, true), (v.Title, v.Album, v.CanPrevItem, v.CanNextItem));

            v.Album = "Red";
            v.SaveCommand.Execute(null);
            // Only the changed album is written. Each file keeps its own title.
            Assert.Equal(("One", "Red", "Two", "Red"), (read(one).Title, read(one).Album, read(two).Title, read(two).Album));
            Assert.Equal(new[] { "Red" }, m_db->albums().Select(a => a.title));

            // Next leaves the joint view for the first track. From there Previous is still
            // possible.
            v.GoToNextItem.Execute(null);
            Assert.Equal(("One", true, true), (v.Title, v.CanPrevItem, v.CanNextItem));
            v.GoToNextItem.Execute(null);
            Assert.Equal(("Two", false), (v.Title, v.CanNextItem));
            v.GoToPrevItem.Execute(null);
            Assert.Equal("One", v.Title);
        }

        // A track whose file is gone opens with the library's tags; saving it is told as an error.
        [Fact]
        public void MissingFileOpensAndItsSaveIsAnError()
        {
            string path = wav("1.wav", "One");
            m_db->addFolder(Path.Combine(m_dir, "music"));
            // The file is removed after the scan, so the editor can only show the library's
            // values.
            File.Delete(path);
            m_editor = MetadataTrackController.Create(null, m_db, m_db->tracks());
            MetadataTrackView v = m_editor->view();
            Assert.Equal("One", v.Title);
            v.Title = "Uno";
            v.SaveCommand.Execute(null);
            // The error begins with the save-error text; more may follow it.
            Assert.StartsWith(MetadataController.text("MetadataErrorSave"), v.SavingError);
        }

        // An empty title removes the title tag; the library lists the track under its file name.
        [Fact]
        public void EmptyTitleRemovesTheTag()
        {
            string path = wav("song.wav", "One");
            MetadataTrackView v = edit();
            // A title of blanks only counts as empty.
            v.Title = " ";
            v.SaveCommand.Execute(null);
            Assert.Null(read(path).Title);
            // With no title tag, the file name without extension is shown.
            Assert.Equal("song", Library.displayTitle(m_db->trackByPath(path)));
        }

        // The album editor (the header's editing): album artists and a cover are written to each track; an empty cover removes it.
        [Fact]
        public void AlbumEditorWritesArtistsAndCover()
        {
            string one = wav("1.wav", "One"), two = wav("2.wav", "Two");
            m_db->addFolder(Path.Combine(m_dir, "music"));
            MetadataAlbumController* album = MetadataAlbumController.Create(null, m_db, m_db->tracks());
            MetadataAlbumView v = album->view();
            v.AddAlbumArtist(new MetadataView.MetadataValue("Ann"));
            // Seven bytes. The 7 checked below is each file's first picture size.
            v.Picture = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            album->m_MetadataController.save();
            Assert.Equal(("Ann", 7, "Ann", 7), (read(one).FirstAlbumArtist, read(one).Pictures[0].Data.Count, read(two).FirstAlbumArtist, read(two).Pictures[0].Data.Count));

            // An empty array, not null, is what removes the cover.
            v.Picture = new byte[0];
            album->m_MetadataController.save();
            Assert.Equal((0, 0), (read(one).Pictures.Length, read(two).Pictures.Length));
            // This editor is not in the field, so it is freed here in the same order as in
            // Dispose.
            album->m_MetadataController.free();
            NativeMemory.Free(album);
        }

        // ReplayGain: a sine at -20 dBFS on both channels has a loudness of -20 LUFS, so a gain of +2 dB to -18 LUFS;
        // a file that isn't WAV is reported and left as it is.
        [Fact]
        public void ReplayGainOfWavSamplesAndNonWavReported()
        {
            // Three seconds of the 0.1 sine. The gain is -18 - (-20) = +2 dB.
            string path = wav("1.wav", "One", 0.1, 3);
            string mp3 = Path.Combine(m_dir, "music", "2.mp3");
            // Twenty blocks of 4 + 413 = 417 bytes, 8340 bytes in all.
            File.WriteAllBytes(mp3, Enumerable.Repeat(new byte[] { 0xFF, 0xFB, 0x90, 0x00 }.Concat(new byte[413]), 20).SelectMany(b => b).ToArray());
            MetadataTrackView v = edit();

            v.ComputeRg();
            // Checked to one decimal. The peak is checked to three and equals the amplitude.
            Assert.Equal(2.0, read(path).ReplayGainTrackGain, 1);
            Assert.Equal(0.1, read(path).ReplayGainTrackPeak, 3);
            // NaN means no gain tag was written to that file.
            Assert.True(double.IsNaN(read(mp3).ReplayGainTrackGain));
            // The WAV is still tagged although the other file fails.
            Assert.Equal(MetadataController.text("MetadataRgCantAnalyse"), v.SavingError);
        }
    }
}
