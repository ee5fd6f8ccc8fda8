using System;
using System.IO;
using System.Linq;
using Lorrovan.Audio;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    // Playback and the transport bar as the transport view drives them, over three WAV files of 2, 3 and 4 seconds at 8 kHz;
    // the output device's clock is moved by hand.
    public unsafe class TransportTests : IDisposable
    {
        /// <summary>
        /// Frames per second for both the files and the hand-moved clock: 1.5 s is 12000 frames.
        /// </summary>
        const int Rate = 8000;
        readonly string m_dir = Directory.CreateTempSubdirectory("lorrovan-transport").FullName;
        readonly string[] m_files;
        readonly PlaybackController* m_pc;
        readonly PlaybackTransportController* m_ptc;
        readonly LibraryDatabase* m_db;
        readonly PlaybackTransportView m_view;

        public TransportTests()
        {
            // Lengths are i + 1 = 2, 3 and 4 s: a 440 Hz sine at half scale, 16-bit stereo. Only
            // the first file gets tags; the others show their file names, as in "Track 2".
            m_files = Enumerable.Range(1, 3).Select(i => wav("Track " + i, i + 1, Rate, 16, 2, t => 0.5 * Math.Sin(2 * Math.PI * 440 * t))).ToArray();
            // The tags are saved before any controller reads the file.
            using (var f = TagLib.File.Create(m_files[0]))
            {
                f.Tag.Title = "First";
                f.Tag.Performers = new[] { "Singer" };
                f.Tag.Album = "Album";
                f.Save();
            }
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            m_pc = PlaybackController.Create(false);
            m_ptc = PlaybackTransportController.Create(m_pc, m_db);
            m_view = new PlaybackTransportView(m_ptc, m_pc);
            // The view is made over both controllers first and then handed to the transport
            // controller.
            m_ptc->setView(m_view);
            // With index -1 nothing plays yet; the first Play starts track 0.
            m_pc->setQueue(m_files, -1);
        }

        public void Dispose()
        {
            // The transport controller goes before the playback controller it was created over.
            PlaybackTransportController.Delete(m_ptc);
            PlaybackController.Delete(m_pc);
            LibraryDatabase.Delete(m_db);
            Directory.Delete(m_dir, true);
        }

        string wav(string name, double seconds, int rate, int bits, int channels, Func<double, double> signal)
        {
            return TestAudio.Wav(Path.Combine(m_dir, name + ".wav"), seconds, rate, bits, channels, signal);
        }

        /// <summary>
        /// The output device's clock moves only here, counted in frames.
        /// </summary>
        void advanceSeconds(double seconds) { m_pc->device().advance((ulong)(seconds * Rate)); }

        // Play shows the first track and starts the clock, pause stops it, stop goes back to the start.
        [Fact]
        public void PlayPauseAndStop()
        {
            m_view.PlayingPlayCommand.Execute(null);
            Assert.True(m_view.IsPlaying);
            Assert.Equal("First", m_view.PlayingTitle);
            Assert.Equal("Singer", m_view.PlayingArtists.Single().Name);
            Assert.Equal("Album", m_view.PlayingAlbum.Name);
            // The 2 s file shows "00:02".
            Assert.Equal("00:02", m_view.PlayingTimeTotal);

            advanceSeconds(1);
            Assert.Equal("00:01", m_view.PlayingTimeActual);
            // The second press pauses, so the 0.5 s that follows leaves the position at Rate
            // frames.
            m_view.PlayingPlayCommand.Execute(null);
            advanceSeconds(0.5);
            Assert.True(m_view.IsPaused);
            Assert.Equal((ulong)Rate, m_view.PlayingFramesPosition);

            m_view.PlayingStopCommand.Execute(null);
            Assert.False(m_view.IsPlayingOrPaused);
            Assert.False(m_view.StopCommandEnabled);
            Assert.Equal(0ul, m_view.PlayingFramesPosition);
        }

        // Next and previous move in the queue; at the last track next is off unless the queue repeats;
        // previous restarts a track played for 3 seconds or more, except from the mini player's button.
        [Fact]
        public void NextAndPreviousFollowTheQueue()
        {
            m_view.PlayingPlayCommand.Execute(null);
            Assert.False(m_view.HasPreviousTrack);
            m_view.PlayingNextCommand.Execute(null);
            Assert.Equal("Track 2", m_view.PlayingTitle);
            m_view.PlayingPreviousCommand.Execute(null);
            Assert.Equal("First", m_view.PlayingTitle);

            m_view.PlayingNextCommand.Execute(null);
            m_view.PlayingNextCommand.Execute(null);
            Assert.Equal("Track 3", m_view.PlayingTitle);
            // On the last track, next is off and pressing it changes nothing.
            Assert.False(m_view.NextCommandEnabled);
            m_view.PlayingNextCommand.Execute(null);
            Assert.Equal("Track 3", m_view.PlayingTitle);
            // One press turns on queue repeat, so next wraps to the first track.
            m_view.PlayingRepeatCommand.Execute(null);
            Assert.True(m_view.NextCommandEnabled);
            m_view.PlayingNextCommand.Execute(null);
            Assert.Equal("First", m_view.PlayingTitle);

            m_view.PlayingPreviousCommand.Execute(null);
            advanceSeconds(3);
            m_view.PlayingPreviousCommand.Execute(null);
            Assert.Equal("Track 3", m_view.PlayingTitle);
            Assert.Equal(0ul, m_view.PlayingFramesPosition);
            advanceSeconds(3);
            // The mini player's button goes to the previous track even after 3 s.
            m_view.seekPreviousTrack();
            Assert.Equal("Track 2", m_view.PlayingTitle);
        }

        // Seeking moves the elapsed time; the remaining-time toggle shows the time left; a seek waits for the end of a slider drag.
        [Fact]
        public void SeekAndRemainingTime()
        {
            // Index 2 is the 4 s file.
            m_pc->playQueueIndex(2);
            m_view.SeekToFrame(Rate);
            Assert.Equal((ulong)Rate, m_pc->position());
            Assert.Equal("00:01", m_view.PlayingTimeActual);
            m_view.PlayingTimeIsRemaining = true;
            // 4 s minus the 1 s played leaves "-00:03".
            Assert.Equal("-00:03", m_view.PlayingTimeTotal);

            // While the slider is held, a seek is not applied and the position stays at Rate.
            m_view.IsUserGrabbingPlayingPositionSlider = true;
            m_view.SeekToFrame(3 * Rate);
            Assert.Equal((ulong)Rate, m_pc->position());
            m_view.IsUserGrabbingPlayingPositionSlider = false;
            // After release the seek to 3 s applies: 4 - 3 leaves "-00:01".
            m_view.SeekToFrame(3 * Rate);
            Assert.Equal("-00:01", m_view.PlayingTimeTotal);
        }

        // At the end of a track the device's clock starts the next one; after the last one playback stops,
        // and with the track repeated the same track starts again.
        [Fact]
        public void EndOfTrackPlaysTheNextOne()
        {
            m_view.PlayingPlayCommand.Execute(null);
            // Two seconds is the end of the first track, so the clock starts Track 2.
            advanceSeconds(2);
            Assert.Equal("Track 2", m_view.PlayingTitle);
            Assert.True(m_view.IsPlaying);

            m_view.PlayingNextCommand.Execute(null);
            // Track 3 lasts 4 s; with repeat off, its end stops playback.
            advanceSeconds(4);
            Assert.False(m_view.IsPlaying);

            // Two presses from off give LoopMode 2, the single-track repeat, so Track 3 plays
            // again after its 4 s.
            m_view.PlayingRepeatCommand.Execute(null);
            m_view.PlayingRepeatCommand.Execute(null);
            Assert.Equal(2, m_view.LoopMode);
            m_view.PlayingPlayCommand.Execute(null);
            advanceSeconds(4);
            Assert.Equal("Track 3", m_view.PlayingTitle);
            Assert.True(m_view.IsPlaying);
        }

        // Shuffle keeps the playing track and plays each other track once; the queue then ends.
        [Fact]
        public void ShufflePlaysEachTrackOnce()
        {
            m_pc->playQueueIndex(1);
            m_view.PlayingShuffleCommand.Execute(null);
            Assert.True(m_view.IsShuffle);
            Assert.Equal(1, m_pc->playingIndex());
            // The shuffled order starts at the playing track, so there is no previous one.
            Assert.False(m_view.HasPreviousTrack);

            var played = new[] { m_pc->playingIndex() }.ToList();
            // The loop ends when next turns off. Sorted, the indexes must be exactly 0, 1, 2: each
            // track once, with no repeats.
            while (m_view.NextCommandEnabled)
            {
                m_view.PlayingNextCommand.Execute(null);
                played.Add(m_pc->playingIndex());
            }
            Assert.Equal(new[] { 0, 1, 2 }, played.OrderBy(i => i));
        }

        // Main volume set, stepped and muted; DAC and software volumes are kept apart.
        [Fact]
        public void VolumeAndMutePerType()
        {
            m_view.SetAudioVolume(0.4, false);
            Assert.Equal("40 %", m_view.PlayingVolumeInfo);
            // One step up and two down: 0.4 + 0.05 - 0.1 = 0.35, a step of 0.05. The comparisons
            // round to 6 digits because of floating-point error.
            m_view.increaseVolume();
            m_view.decreaseVolume();
            m_view.decreaseVolume();
            Assert.Equal(0.35, m_view.PlayingVolumeValue, 6);
            // 0.35 + 0.05 = 0.45, kept as the user-set value.
            m_view.PlayingVolUpCommand.Execute(null);
            Assert.Equal(0.45, m_view.PlayingVolumeUserSetValue, 6);

            m_view.PlayingMuteCommand.Execute(null);
            Assert.True(m_view.VolumeIsMute);
            Assert.Equal("-", m_view.PlayingVolumeInfo);
            m_view.PlayingMuteCommand.Execute(null);
            Assert.Equal("45 %", m_view.PlayingVolumeInfo);

            // true sets the DAC volume; the main volume stays at 0.45.
            m_view.SetAudioVolume(0.7, true);
            m_view.SetSwAudioVolume(0.2);
            m_view.toggleSwMute();
            Assert.Equal(0.7, m_view.DacVolumeValue);
            Assert.Equal(0.2, m_view.SwVolumeValue);
            Assert.True(m_view.SwVolumeIsMute);
            Assert.False(m_view.DacVolumeIsMute || m_view.VolumeIsMute);
            Assert.Equal(0.45, m_view.PlayingVolumeValue, 6);
        }

        // Media keys: the PlaybackController calls that LorrovanController.mediaKeyPressed makes for keys 0 to 6.
        [Fact]
        public void MediaKeysDoWhatTheirNamesSay()
        {
            // The trailing numbers are the mediaKeyPressed key codes these calls stand for.
            m_pc->playPause();                                                  // 2 play/pause
            m_pc->nextTrack(false);                                             // 1 next
            Assert.Equal("Track 2", m_view.PlayingTitle);
            m_pc->prevTrack(false, true);                                       // 0 previous
            Assert.Equal("First", m_view.PlayingTitle);
            m_pc->stop();                                                       // 3 stop
            Assert.False(m_pc->isPlaying());

            m_pc->setVolume(0.5, VolumeCtrlType.mainVolume);
            m_pc->setMuteVolume(!m_pc->isVolumeMuted(VolumeCtrlType.mainVolume), VolumeCtrlType.mainVolume);   // 4 mute
            Assert.True(m_view.VolumeIsMute);
            // Volume up unmutes first, then raises 0.5 to 0.55.
            m_pc->setMuteVolume(false, VolumeCtrlType.mainVolume);              // 5 volume up: unmutes and raises
            m_pc->increaseVolumeValue();
            Assert.Equal(0.55, m_view.PlayingVolumeValue, 6);
            m_pc->decreaseVolumeValue();                                        // 6 volume down
            Assert.Equal(0.5, m_view.PlayingVolumeValue, 6);
        }

        // The lyrics of the playing track come from the .lrc beside it, without its tags; a track without lyrics
        // shows an empty pane while it is open.
        [Fact]
        public void LyricsFromTheLrcBesideTheTrack()
        {
            // [ar:] and [la:] are tags, not body lines; the timestamps are dropped and the lines
            // joined with \n. [la:en] gives the Language.
            File.WriteAllText(Path.ChangeExtension(m_files[0], ".lrc"), "[ar:Singer]\n[la:en]\n[00:01.00]Line one\n[00:02.50]Line two\n");
            LyricsView shown = null;
            // shown follows every lyrics change and becomes null when the pane closes.
            m_ptc->setLyricsChanged(() => shown = m_ptc->lyricsView());
            m_pc->playQueueIndex(0);
            Assert.True(m_view.PlayingTrackCanShowLyrics);

            m_ptc->toggleLyrics();
            Assert.True(m_view.LyricsPaneShown);
            Assert.Equal("Line one\nLine two", shown.Body);
            Assert.Equal("en", shown.Language);

            // The next track has no .lrc: the open pane shows an empty body and still allows
            // lyrics until it is closed.
            m_view.PlayingNextCommand.Execute(null);
            Assert.False(shown.HasBody);
            Assert.True(m_view.PlayingTrackCanShowLyrics);
            m_ptc->toggleLyrics();
            Assert.Null(shown);
            Assert.False(m_view.PlayingTrackCanShowLyrics);
        }

        // Mini player: opening the lyrics closes the technical view, whose place they take.
        [Fact]
        public void LyricsReplaceTheTechnicalView()
        {
            m_pc->playQueueIndex(0);
            // The technical view is switched on first, so the lyrics must replace it.
            m_view.switchMiniPlayerTechMode(true);
            m_ptc->toggleLyrics();
            Assert.True(m_view.LyricsPaneShown);
            Assert.False(m_view.TechnicalView || m_view.ShowHdAnalyzer);
        }

        // Favourite: a library track's heart is kept in its row of the database; a file outside the library has none.
        [Fact]
        public void FavouriteIsKeptInTheDatabase()
        {
            // Only the first file is in the tracks table, so the second cannot be a favourite.
            m_db->execute("INSERT INTO tracks (path, title) VALUES ($p, 'First')", ("$p", m_files[0]));
            m_pc->playQueueIndex(1);
            Assert.False(m_view.PlayingTrackCanFavorite);

            m_pc->playQueueIndex(0);
            m_view.ToggleTrackFavorite.Execute(null);
            Assert.True(m_view.PlayingTrackFavorite);
            // The favourite is stored as 1, which the scalar returns as a long.
            Assert.Equal(1L, m_db->scalar("SELECT favorite FROM tracks WHERE path = $p", ("$p", m_files[0])));
        }

        // A queued track whose file was deleted before it plays: nothing plays and the file is told for the alert.
        [Fact]
        public void DeletedFileIsToldAndNotPlayed()
        {
            string failed = null;
            // The callback is set before the file is deleted and queued, so the failure is seen.
            m_pc->setLoadFailed(file => failed = file);
            File.Delete(m_files[1]);
            m_pc->playQueueIndex(1);
            Assert.Equal(m_files[1], failed);
            Assert.False(m_view.IsPlaying || m_view.IsPlayingTrack);
        }

        // Waveform: the toggle draws the playing WAV file's peaks, top and bottom per column of the position bar.
        [Fact]
        public void WaveformToggle()
        {
            m_pc->playQueueIndex(0);
            m_view.ToggleWaveformDisplay.Execute(null);
            Assert.True(m_view.ShowWaveform);
            // One value per column of the bar: 800 for the 2 s file.
            Assert.Equal(800, m_view.WaveForm.Count);
            Assert.Equal(8, m_view.WaveForm.Min(), 1);
            Assert.Equal(24, m_view.WaveForm.Max(), 1);
        }

        // Waveform: switched on and off while no track has one, it stays off for the next WAV track.
        [Fact]
        public void WaveformToggleOffStaysOff()
        {
            m_view.ToggleWaveformDisplay.Execute(null);
            // Toggled on and off while nothing plays, so the off state must carry over to the next
            // track.
            m_view.ToggleWaveformDisplay.Execute(null);
            m_pc->playQueueIndex(0);
            Assert.False(m_view.ShowWaveform);
        }

        // The HD analysis of a playing WAV file fills the spectrum up to half its sample rate, with its peak at the
        // signal's frequency, and confirms the stated quality.
        [Fact]
        public void HdAnalysisFillsTheSpectrum()
        {
            // 96 kHz, 24-bit stereo, 30 kHz sine at half scale. The spectrum ends at 96000 / 2 =
            // 48000 Hz, and 20·log10(0.5) ≈ -6.02 dB rounds to -6.
            m_pc->setQueue(new[] { wav("hd", 1, 96000, 24, 2, t => 0.5 * Math.Sin(2 * Math.PI * 30000 * t)) }, 0);
            Assert.True(m_view.CanHdAnalyze);
            m_view.StartPlayingHdAudioAnalysis.Execute(null);

            AudioHdAnalyzerView hd = m_view.HdAnalyzerView;
            Assert.True(m_view.ShowHdAnalyzer);
            Assert.Equal(48000, hd.BandwidthSpectrum.Last().Frequency);
            Assert.Equal(30000, hd.BandwidthSpectrum.MaxBy(p => p.Amplitude).Frequency);
            Assert.Equal(-6, hd.BandwidthSpectrum.Max(p => p.Amplitude), 0);
            Assert.Equal("24-bit / 96 kHz", hd.DetectedQuality);
            Assert.True(hd.QualityConfirmed && hd.SpectrogramAvailable);
            Assert.Equal(0, hd.DcIssues);
        }

        // A bandwidth below 22 kHz in a 96 kHz file shows as 48 kHz, 16-bit samples in a 24-bit file as 16-bit;
        // a DC offset is counted per channel; a file that is not WAV PCM has no analysis.
        [Fact]
        public void HdAnalysisDetectsTheQualityReallyUsed()
        {
            // Read once; each new analysis below must fill this same view.
            AudioHdAnalyzerView hd = m_view.HdAnalyzerView;
            // A 1 kHz sine at quarter scale plus a 0.01 offset on both channels gives 2 DC issues.
            // With nothing above 22 kHz, the file is reported as 48 kHz.
            m_pc->setQueue(new[] { wav("upsampled", 1, 96000, 24, 2, t => 0.25 * Math.Sin(2 * Math.PI * 1000 * t) + 0.01) }, 0);
            m_view.StartPlayingHdAudioAnalysis.Execute(null);
            Assert.Equal("24-bit / 48 kHz", hd.DetectedQuality);
            Assert.False(hd.QualityConfirmed);
            Assert.Equal(2, hd.DcIssues);

            // Each sample is rounded to a 16-bit step, then scaled by 256 into 24-bit full scale,
            // so its low 8 bits are zero. For example, 0.25 × 32767 ≈ 8191.75 rounds to 8192, and
            // 8192 × 256 = 2097152.
            m_pc->setQueue(new[] { wav("padded", 1, 96000, 24, 2, t => Math.Round(0.25 * Math.Sin(2 * Math.PI * 1000 * t) * 32767) * 256 / 8388607) }, 0);
            m_view.StartPlayingHdAudioAnalysis.Execute(null);
            Assert.Equal("16-bit", hd.DetectedBitdepth);

            string text = Path.Combine(m_dir, "text.wav");
            File.WriteAllText(text, "not audio");
            // canAnalyze takes the path and rejects a file that is not WAV PCM.
            Assert.False(Controller.AudioHdAnalyzerController.canAnalyze(text));
        }
    }
}
