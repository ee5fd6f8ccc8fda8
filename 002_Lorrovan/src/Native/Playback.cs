using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorrovan.Data;
using Stubs.AudioOutput;
using Stubs.Lyrics;

namespace Lorrovan.Audio
{
    public enum VolumeCtrlType { mainVolume = 0, DAC = 1, Soft = 2 }

    // Format and tags of a track file.
    public class TrackInfo
    {
        public string Path, Title, Album, Composer, Grouping, Codec;
        public string[] Artists;
        public uint SampleRate;
        public int Channels, BitsPerSample;
        public ulong Frames;
        public double Duration;
        public byte[] Cover;   // the first embedded picture, null when none

        // Reads the file's tags and audio properties; null when the file can't be read as audio.
        public static TrackInfo read(string path)
        {
            try
            {
                using (TagLib.File f = TagLib.File.Create(path))
                {
                    var t = new TrackInfo { Path = path, Title = f.Tag.Title, Album = f.Tag.Album, Composer = f.Tag.FirstComposer, Grouping = f.Tag.Grouping,
                        Artists = f.Tag.Performers, Codec = f.Properties.Description, SampleRate = (uint)f.Properties.AudioSampleRate,
                        Channels = f.Properties.AudioChannels, BitsPerSample = f.Properties.BitsPerSample, Duration = f.Properties.Duration.TotalSeconds,
                        Cover = f.Tag.Pictures.Length > 0 ? f.Tag.Pictures[0].Data.Data : null };
                    if (string.IsNullOrEmpty(t.Title)) t.Title = System.IO.Path.GetFileNameWithoutExtension(path);
                    t.Frames = (ulong)Math.Round(t.Duration * t.SampleRate);
                    return t.SampleRate == 0 ? null : t;
                }
            }
            catch (Exception) { return null; }
        }

        public static string time(ulong seconds)
        {
            return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
        }
    }

    // Plays the play queue: order (shuffle), repeat, position, volumes; the audio goes to the output device.
    public unsafe struct PlaybackController
    {
        public const double VolumeStep = 0.05;
        const ulong RewindLimitSeconds = 3;

        GCHandle m_view;      // View.PlaybackTransportView
        GCHandle m_queue;     // List<string>: files of the play queue
        GCHandle m_order;     // List<int>: queue indexes in play order
        GCHandle m_device;    // OutputDevice
        GCHandle m_track;     // TrackInfo of the loaded track
        GCHandle m_history;   // List<string>: files played, the oldest first
        GCHandle m_changed;   // Action run after each change of the queue or of the playing track
        GCHandle m_autoplay;  // Func<string>: a file to play once the queue has ended, null when none
        GCHandle m_loadFailed; // Action<string>: told the file of a track that can't be loaded (deleted, unreadable)
        PlaybackTransportController* m_transport;
        int m_pos;            // place of the loaded track in the play order, -1 when none
        bool m_playing;
        bool m_paused;
        bool m_hasImage;      // the view shows the loaded track's cover
        bool m_hasPreviousImage, m_hasNextImage;   // the view shows the previous / next track's cover
        bool m_shuffle;
        int m_loopMode;       // 0 no repeat, 1 repeat the queue, 2 repeat the track
        fixed double m_volume[3];
        fixed bool m_mute[3];

        public static PlaybackController* Create(bool realtimeClock)
        {
            PlaybackController* pc = (PlaybackController*)NativeMemory.AllocZeroed((nuint)sizeof(PlaybackController));
            pc->m_queue = GCHandle.Alloc(new List<string>());
            pc->m_order = GCHandle.Alloc(new List<int>());
            pc->m_history = GCHandle.Alloc(new List<string>());
            IntPtr p = (IntPtr)pc;
            var device = new OutputDevice(realtimeClock);
            device.PositionChanged = () => ((PlaybackController*)p)->pushPosition();
            device.TrackEnded = () => ((PlaybackController*)p)->trackEnded();
            pc->m_device = GCHandle.Alloc(device);
            pc->m_pos = -1;
            for (int i = 0; i < 3; i++) pc->m_volume[i] = 1.0;
            return pc;
        }

        public static void Delete(PlaybackController* pc)
        {
            pc->device().Dispose();
            foreach (GCHandle h in new[] { pc->m_view, pc->m_queue, pc->m_order, pc->m_device, pc->m_track, pc->m_history, pc->m_changed, pc->m_autoplay, pc->m_loadFailed })
                if (h.IsAllocated) h.Free();
            NativeMemory.Free(pc);
        }

        internal void setTransport(PlaybackTransportController* transport) { m_transport = transport; }

        public void setView(View.PlaybackTransportView view)
        {
            m_view = GCHandle.Alloc(view);
            view.CanShowVolumeControl = true;
            view.HasSwVolumeControl = true;
            view.NotifyPropertyChanged("CanShowVolumeControl");
            view.NotifyPropertyChanged("HasSwVolumeControl");
            for (int i = 0; i < 3; i++) pushVolume((VolumeCtrlType)i);
            pushState();
        }

        View.PlaybackTransportView view() { return m_view.IsAllocated ? (View.PlaybackTransportView)m_view.Target : null; }
        public OutputDevice device() { return (OutputDevice)m_device.Target; }
        public List<string> queue() { return (List<string>)m_queue.Target; }
        public List<int> order() { return (List<int>)m_order.Target; }
        public List<string> history() { return (List<string>)m_history.Target; }

        // The output device that plays: the transport shows it with the format it is given.
        public void selectDevice(string uid, string name)
        {
            device().select(uid, name);
            pushState();
        }

        public void setChanged(Action changed) { m_changed = GCHandle.Alloc(changed); }

        public void setLoadFailed(Action<string> failed) { m_loadFailed = GCHandle.Alloc(failed); }

        public void setAutoplay(Func<string> next)
        {
            if (m_autoplay.IsAllocated) m_autoplay.Free();
            if (next != null) m_autoplay = GCHandle.Alloc(next);
        }

        // Takes the tracks at these indexes out of the play queue; the loaded track stays.
        public void removeFromQueue(IEnumerable<int> indexes)
        {
            int playing = playingIndex(), count = queue().Count;
            List<int> o = order();
            foreach (int i in indexes.Where(i => i >= 0 && i < count && i != playing).Distinct().OrderByDescending(i => i).ToList())
            {
                queue().RemoveAt(i);
                o.Remove(i);
                for (int k = 0; k < o.Count; k++) if (o[k] > i) o[k]--;
                if (i < playing) playing--;
            }
            m_pos = playing < 0 ? -1 : o.IndexOf(playing);
            pushState();
        }

        // Moves the tracks at these places of the play order before the one at target (to the end when past it), keeping their order.
        public void moveInOrder(IEnumerable<int> positions, int target)
        {
            int playing = playingIndex();
            List<int> o = order(), moved = positions.Where(p => p >= 0 && p < o.Count).Distinct().OrderBy(p => p).ToList(), entries = moved.Select(p => o[p]).ToList();
            int at = Math.Clamp(target, 0, o.Count) - moved.Count(p => p < target);
            foreach (int p in Enumerable.Reverse(moved)) o.RemoveAt(p);
            o.InsertRange(at, entries);
            m_pos = playing < 0 ? -1 : o.IndexOf(playing);
            pushState();
        }
        public TrackInfo track() { return m_track.IsAllocated ? (TrackInfo)m_track.Target : null; }

        // The file's tags were saved: when it is the loaded track, the views show them.
        public void tagsChanged(string path) { if (track()?.Path == path) setTrack(TrackInfo.read(path)); }

        public bool isPlaying() { return m_playing; }
        public bool isPaused() { return m_paused; }
        public bool isShuffle() { return m_shuffle; }
        public int loopMode() { return m_loopMode; }
        public int playingIndex() { return m_pos < 0 ? -1 : order()[m_pos]; }
        public ulong position() { return device().Position; }

        // Replaces the play queue with these track files and plays the one at startIndex (none when negative).
        public void setQueue(IEnumerable<string> files, int startIndex)
        {
            stop();
            queue().Clear();
            queue().AddRange(files);
            makeOrder(startIndex);
            m_pos = -1;
            if (startIndex >= 0 && startIndex < queue().Count) playQueueIndex(startIndex);
            else { setTrack(null); pushState(); }
        }

        // Adds these track files to the play queue: right after the playing track (next), or at its end.
        public void enqueue(IEnumerable<string> files, bool next)
        {
            List<string> add = files.ToList();
            int at = next && m_pos >= 0 ? playingIndex() + 1 : queue().Count;
            queue().InsertRange(at, add);
            List<int> o = order();
            for (int i = 0; i < o.Count; i++) if (o[i] >= at) o[i] += add.Count;
            o.InsertRange(next ? m_pos + 1 : o.Count, Enumerable.Range(at, add.Count));
            pushState();
        }

        // Plays the track at this index of the play queue.
        public void playQueueIndex(int index)
        {
            load(order().IndexOf(index), true);
        }

        public void playPause()
        {
            if (m_playing) { device().pause(); m_playing = false; m_paused = true; pushState(); }
            else if (m_pos >= 0) { device().play(); m_playing = true; m_paused = false; pushState(); }
            else if (queue().Count > 0) load(0, true);
        }

        public void stop()
        {
            device().stop();
            m_playing = false;
            m_paused = false;
            pushState();
            pushPosition();
        }

        // Previous track; with rewindIfStarted a track played for more than a few seconds is started again instead.
        public void prevTrack(bool stopAfter, bool rewindIfStarted)
        {
            if (rewindIfStarted && track() != null && device().Position >= RewindLimitSeconds * track().SampleRate) seekToFrame(0);
            else if (previousPos() >= 0) load(previousPos(), m_playing);
            if (stopAfter) stop();
        }

        public void nextTrack(bool stopAfter)
        {
            if (nextPos() >= 0) load(nextPos(), m_playing);
            if (stopAfter) stop();
        }

        public void seekToFrame(ulong frame)
        {
            device().seek(frame);
            pushPosition();
        }

        public void toggleShuffle()
        {
            m_shuffle = !m_shuffle;
            int playing = playingIndex();
            makeOrder(playing);
            if (playing >= 0) m_pos = order().IndexOf(playing);
            pushState();
        }

        // No repeat → repeat the queue → repeat the track → no repeat.
        public void toggleLoopMode()
        {
            m_loopMode = (m_loopMode + 1) % 3;
            pushState();
        }

        public double volume(VolumeCtrlType type) { return m_volume[(int)type]; }

        public void setVolume(double value, VolumeCtrlType type)
        {
            m_volume[(int)type] = Math.Clamp(value, 0.0, 1.0);
            pushVolume(type);
        }

        public bool isVolumeMuted(VolumeCtrlType type) { return m_mute[(int)type]; }

        public void setMuteVolume(bool mute, VolumeCtrlType type)
        {
            m_mute[(int)type] = mute;
            pushVolume(type);
        }

        public void increaseVolumeValue() { setVolume(volume(VolumeCtrlType.mainVolume) + VolumeStep, VolumeCtrlType.mainVolume); }

        public void decreaseVolumeValue() { setVolume(volume(VolumeCtrlType.mainVolume) - VolumeStep, VolumeCtrlType.mainVolume); }

        // Shuffled: the given queue index first, then the others at random; otherwise the queue's order.
        void makeOrder(int first)
        {
            List<int> o = order();
            o.Clear();
            o.AddRange(Enumerable.Range(0, queue().Count));
            if (!m_shuffle) return;
            Random.Shared.Shuffle(CollectionsMarshal.AsSpan(o));
            if (first >= 0 && o.Remove(first)) o.Insert(0, first);
        }

        int nextPos()
        {
            if (m_pos + 1 < order().Count) return m_pos + 1;
            return m_loopMode == 1 && order().Count > 0 ? 0 : -1;
        }

        int previousPos()
        {
            if (m_pos > 0) return m_pos - 1;
            return m_loopMode == 1 && order().Count > 0 ? order().Count - 1 : -1;
        }

        void trackEnded()
        {
            if (m_loopMode == 2) load(m_pos, true);
            else if (nextPos() >= 0) load(nextPos(), true);
            else if ((m_autoplay.IsAllocated ? ((Func<string>)m_autoplay.Target)() : null) is string next)
            {
                enqueue(new[] { next }, false);
                load(nextPos(), true);
            }
            else stop();
        }

        // Loads the track at this place of the play order into the device and plays it or leaves it stopped.
        void load(int pos, bool play)
        {
            if (pos < 0) return;
            m_pos = pos;
            TrackInfo t = TrackInfo.read(queue()[order()[pos]]);
            setTrack(t);
            device().open(t?.SampleRate ?? 0, t?.Channels ?? 0, t?.BitsPerSample ?? 0, t?.Frames ?? 0);
            m_playing = t != null && play;
            m_paused = false;
            if (m_playing)
            {
                device().play();
                history().Add(t.Path);
            }
            pushState();
            pushPosition();
            if (t == null && m_loadFailed.IsAllocated) ((Action<string>)m_loadFailed.Target)(queue()[order()[pos]]);
        }

        void setTrack(TrackInfo t)
        {
            if (m_track.IsAllocated) m_track.Free();
            if (t != null) m_track = GCHandle.Alloc(t);
            View.PlaybackTransportView v = view();
            if (v == null) return;
            v.IsPlayingTrack = t != null;
            v.PlayingTitle = t?.Title;
            v.PlayingGrouping = t?.Grouping;
            v.PlayingFullTitle = t == null ? null : (t.Artists != null && t.Artists.Length > 0 ? string.Join(", ", t.Artists) + " - " : "") + t.Title;
            v.PlayingArtists = t?.Artists == null ? null : new Collection<ClrItem>(t.Artists.Select(a => new ClrItem(0, null, 0, a) { artist = true }).ToList());
            v.PlayingComposer = string.IsNullOrEmpty(t?.Composer) ? null : new ClrItem(0, null, 0, t.Composer) { composer = true };
            v.PlayingAlbum = string.IsNullOrEmpty(t?.Album) ? null : new ClrItem(0, null, 0, t.Album);
            v.PlayingFramesTotal = t?.Frames ?? 0;
            v.PlayingDuration = t?.Duration ?? 0;
            v.outSampleRate = t?.SampleRate ?? 0;
            v.TransportInfoLine = v.PlayingFileTechInfos = t == null ? null : t.Codec + " " + t.BitsPerSample + "-bit " + (t.SampleRate / 1000.0).ToString("0.#") + " kHz " + t.Channels + " ch";
            v.PlayingFileIsHires = t != null && (t.SampleRate > 48000 || t.BitsPerSample > 16);
            v.PositionSliderEnabled = t != null;
            v.Load1Start = 0;
            v.Load1End = t?.Frames ?? 0;
            v.Load1Complete = t != null;
            if (t?.Cover != null || m_hasImage) setImage(v, "PlayingImage", t?.Cover);
            m_hasImage = t?.Cover != null;
            foreach (string n in new[] { "IsPlayingTrack", "PlayingTitle", "PlayingGrouping", "PlayingFullTitle", "PlayingArtists", "PlayingComposer",
                "PlayingAlbum", "PlayingFramesTotal", "PlayingDuration", "PlayingFileTechInfos", "TransportInfoLine", "PlayingFileIsHires", "PositionSliderEnabled",
                "Load1Start", "Load1End", "Load1Complete" })
                v.NotifyPropertyChanged(n);
            if (m_transport != null) m_transport->trackChanged(t);
        }

        // The cover of the track at this place of the play order, shown beside the playing one.
        void pushCover(string property, int pos, ref bool shown)
        {
            byte[] cover = pos < 0 ? null : Data.Library.readCover(queue()[order()[pos]]);
            if (cover != null || shown) setImage(view(), property, cover);
            shown = cover != null;
        }

        // A cover (image property of the view) as the views show it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void setImage(View.PlaybackTransportView v, string property, byte[] cover)
        {
            typeof(View.PlaybackTransportView).GetProperty(property).SetValue(v, View.Imaging.bitmap(cover));
            v.NotifyPropertyChanged(property);
        }

        void pushState()
        {
            (m_changed.IsAllocated ? (Action)m_changed.Target : null)?.Invoke();
            View.PlaybackTransportView v = view();
            if (v == null) return;
            v.IsPlaying = m_playing;
            v.IsPaused = m_paused;
            v.IsPlayingOrPaused = m_playing || m_paused;
            v.IsShuffle = m_shuffle;
            v.LoopMode = m_loopMode;
            v.PlayCommandEnabled = queue().Count > 0;
            v.StopCommandEnabled = m_playing || m_paused;
            v.HasNextTrack = v.NextCommandEnabled = nextPos() >= 0;
            v.HasPreviousTrack = previousPos() >= 0;
            v.PreviousCommandEnabled = v.HasPreviousTrack || m_pos >= 0;
            v.PlayQueueRemainingTracks = queue().Count == 0 ? "" : (order().Count - m_pos - 1).ToString();
            v.PlayingDacInfo = device().SampleRate == 0 ? device().DeviceName : device().DeviceName + " · " + Controller.AudioHdAnalyzerController.quality(device().BitsPerSample, device().SampleRate);
            pushCover("PreviousTrackImage", previousPos(), ref m_hasPreviousImage);
            pushCover("NextTrackImage", nextPos(), ref m_hasNextImage);
            foreach (string n in new[] { "IsPlaying", "IsPaused", "IsPlayingOrPaused", "IsShuffle", "LoopMode", "PlayCommandEnabled", "StopCommandEnabled",
                "HasNextTrack", "NextCommandEnabled", "HasPreviousTrack", "PreviousCommandEnabled", "PlayQueueRemainingTracks", "PlayingDacInfo" })
                v.NotifyPropertyChanged(n);
        }

        void pushPosition()
        {
            View.PlaybackTransportView v = view();
            if (v == null || v.IsUserGrabbingPlayingPositionSlider) return;
            v.PlayingFramesPosition = device().Position;
            v.NotifyPropertyChanged("PlayingFramesPosition");
            if (m_transport != null) m_transport->updateTimes();
        }

        void pushVolume(VolumeCtrlType type)
        {
            View.PlaybackTransportView v = view();
            if (v == null) return;
            double value = m_volume[(int)type];
            bool mute = m_mute[(int)type];
            string info = mute ? "-" : Math.Round(value * 100) + " %";
            if (type == VolumeCtrlType.mainVolume)
            {
                v.settingAudioVolume = true;
                v.PlayingVolumeValue = v.PlayingVolumeUserSetValue = value;
                v.VolumeIsMute = mute;
                v.PlayingVolumeInfo = info;
                foreach (string n in new[] { "PlayingVolumeValue", "PlayingVolumeUserSetValue", "VolumeIsMute", "PlayingVolumeInfo" }) v.NotifyPropertyChanged(n);
                v.settingAudioVolume = false;
            }
            else if (type == VolumeCtrlType.DAC)
            {
                v.settingAudioVolume = true;
                v.DacVolumeValue = v.DacVolumeUserSetValue = value;
                v.DacVolumeIsMute = mute;
                v.DacVolumeInfo = info;
                foreach (string n in new[] { "DacVolumeValue", "DacVolumeUserSetValue", "DacVolumeIsMute", "DacVolumeInfo" }) v.NotifyPropertyChanged(n);
                v.settingAudioVolume = false;
            }
            else
            {
                v.settingAudioSwVolume = true;
                v.SwVolumeValue = v.SwVolumeUserSetValue = value;
                v.SwVolumeIsMute = mute;
                v.SwVolumeInfo = info;
                foreach (string n in new[] { "SwVolumeValue", "SwVolumeUserSetValue", "SwVolumeIsMute", "SwVolumeInfo" }) v.NotifyPropertyChanged(n);
                v.settingAudioSwVolume = false;
            }
        }
    }
}

namespace Lorrovan
{
    // Transport bar state beside playback: time display, waveform, favourite, lyrics, HD analysis, mini player.
    public unsafe struct PlaybackTransportController
    {
        const int WaveFormColumns = 400;
        const double WaveFormHeight = 32;   // height of the position bar that draws the wave form

        GCHandle m_view;             // View.PlaybackTransportView
        GCHandle m_lyrics;           // View.LyricsView shown, when the lyrics pane is open
        GCHandle m_lyricsChanged;    // Action run when the shown lyrics change
        GCHandle m_showDspSettings;  // Action opening the DSP settings
        GCHandle m_playlistsMenu;    // Func<IEnumerable<View.MenuElement>>: the playlists a track can be added to
        GCHandle m_addToPlaylist;    // Action<object, string>: adds a track file to the playlist of a menu element
        Audio.PlaybackController* m_playback;
        Data.LibraryDatabase* m_database;   // favourites: the tracks table of the library
        Controller.AudioHdAnalyzerController* m_analyzer;
        bool m_timeRemaining;
        bool m_lyricsShown;
        bool m_waveform;             // the user asked for the wave form (shown for the tracks that have one)
        bool m_miniPlayer;

        public static PlaybackTransportController* Create(Audio.PlaybackController* playback, Data.LibraryDatabase* database)
        {
            PlaybackTransportController* c = (PlaybackTransportController*)NativeMemory.AllocZeroed((nuint)sizeof(PlaybackTransportController));
            c->m_playback = playback;
            c->m_database = database;
            c->m_analyzer = Controller.AudioHdAnalyzerController.Create();
            playback->setTransport(c);
            return c;
        }

        public static void Delete(PlaybackTransportController* c)
        {
            Controller.AudioHdAnalyzerController.Delete(c->m_analyzer);
            foreach (GCHandle h in new[] { c->m_view, c->m_lyrics, c->m_lyricsChanged, c->m_showDspSettings, c->m_playlistsMenu, c->m_addToPlaylist })
                if (h.IsAllocated) h.Free();
            NativeMemory.Free(c);
        }

        // Gives the view to this controller and to the playback controller.
        public void setView(View.PlaybackTransportView view)
        {
            m_view = GCHandle.Alloc(view);
            m_playback->setView(view);
        }

        View.PlaybackTransportView view() { return m_view.IsAllocated ? (View.PlaybackTransportView)m_view.Target : null; }
        public View.LyricsView lyricsView() { return m_lyrics.IsAllocated ? (View.LyricsView)m_lyrics.Target : null; }
        public View.AudioHdAnalyzerView hdAnalyzerView() { return m_analyzer->view(); }
        public bool isMiniPlayer() { return m_miniPlayer; }

        static void set(ref GCHandle h, object value)
        {
            if (h.IsAllocated) h.Free();
            if (value != null) h = GCHandle.Alloc(value);
        }

        public void setLyricsChanged(Action action) { set(ref m_lyricsChanged, action); }
        public void setShowDspSettings(Action action) { set(ref m_showDspSettings, action); }
        public void setPlaylistsMenu(Func<IEnumerable<View.MenuElement>> menu, Action<object, string> addToPlaylist)
        {
            set(ref m_playlistsMenu, menu);
            set(ref m_addToPlaylist, addToPlaylist);
        }

        public void setPlayingTimeRemaining(bool remaining) { m_timeRemaining = remaining; }

        public void recomputePlayingTimes(ulong framesTotal, double seconds)
        {
            View.PlaybackTransportView v = view();
            ulong played = v.outSampleRate == 0 ? 0 : v.PlayingFramesPosition / v.outSampleRate;
            ulong total = (ulong)seconds;
            v.PlayingTimeActual = Audio.TrackInfo.time(played);
            v.PlayingTimeTotal = m_timeRemaining ? "-" + Audio.TrackInfo.time(total > played ? total - played : 0) : Audio.TrackInfo.time(total);
            v.NotifyPropertyChanged("PlayingTimeActual");
            v.NotifyPropertyChanged("PlayingTimeTotal");
        }

        internal void updateTimes()
        {
            View.PlaybackTransportView v = view();
            recomputePlayingTimes(v.PlayingFramesTotal, v.outSampleRate == 0 ? 0.0 : (double)v.PlayingFramesTotal / v.outSampleRate);
        }

        internal void trackChanged(Audio.TrackInfo t)
        {
            View.PlaybackTransportView v = view();
            v.CanHdAnalyze = t != null && Controller.AudioHdAnalyzerController.canAnalyze(t.Path);
            v.HdAnalyzerPlotQuarterFreqLimit = t == null ? null : (t.SampleRate / 4000.0).ToString("0.##") + " kHz";
            v.HdAnalyzerPlotHalfFreqLimit = t == null ? null : (t.SampleRate / 2000.0).ToString("0.##") + " kHz";
            foreach (string n in new[] { "CanHdAnalyze", "HdAnalyzerPlotQuarterFreqLimit", "HdAnalyzerPlotHalfFreqLimit" }) v.NotifyPropertyChanged(n);
            pushFavorite();
            pushLyrics();
            pushWaveform();
            if (v.ShowHdAnalyzer) startHdAnalysis();
        }

        // A track of the library can be a favourite; the flag is kept in its row of the tracks table.
        void pushFavorite()
        {
            string path = m_playback->track()?.Path;
            object favorite = path == null ? null : m_database->scalar("SELECT favorite FROM tracks WHERE path = $p", ("$p", path));
            view().PlayingTrackCanFavorite = favorite != null;
            view().PlayingTrackFavorite = favorite is long f && f != 0;
            view().NotifyPropertyChanged("PlayingTrackCanFavorite");
            view().NotifyPropertyChanged("PlayingTrackFavorite");
        }

        public void toggleTrackFavorite()
        {
            string path = m_playback->track()?.Path;
            if (path == null) return;
            m_database->execute("UPDATE tracks SET favorite = 1 - favorite WHERE path = $p", ("$p", path));
            pushFavorite();
        }

        public void toggleWaveform()
        {
            m_waveform = !m_waveform;
            pushWaveform();
        }

        // The wave form of the playing WAV file, per column the top and bottom of its peaks in pixels of the bar.
        void pushWaveform()
        {
            View.PlaybackTransportView v = view();
            v.WaveForm = null;
            using (Audio.WavPcm wav = m_waveform ? Audio.WavPcm.open(m_playback->track()?.Path) : null)
            {
                if (wav != null)
                {
                    v.WaveForm = new List<double>();
                    var samples = new int[Controller.AudioHdAnalyzerController.BlockFrames * wav.Channels];
                    double scale = Math.Pow(2, wav.BitsPerSample - 1);
                    for (int c = 0; c < WaveFormColumns; c++)
                    {
                        int count = wav.read(wav.Frames * c / WaveFormColumns, (int)Math.Clamp(wav.Frames / WaveFormColumns, 1, Controller.AudioHdAnalyzerController.BlockFrames), samples);
                        v.WaveForm.Add(WaveFormHeight / 2 * (1 - samples.Take(count * wav.Channels).DefaultIfEmpty().Max() / scale));
                        v.WaveForm.Add(WaveFormHeight / 2 * (1 - samples.Take(count * wav.Channels).DefaultIfEmpty().Min() / scale));
                    }
                }
            }
            v.DisplayScaleFactor = v.WaveForm == null ? 0 : 1;
            v.showWaveform = v.WaveForm != null;
            v.NotifyPropertyChanged("WaveForm");
            v.NotifyPropertyChanged("DisplayScaleFactor");
            v.NotifyPropertyChanged("ShowWaveform");
        }

        public void toggleLyrics()
        {
            m_lyricsShown = !m_lyricsShown;
            if (m_lyricsShown && view().TechnicalView) switchMiniPlayerTechMode(false);   // the mini player shows the lyrics in place of the technical view
            pushLyrics();
        }

        // While the pane is open it shows the lyrics of the playing track (a view without body when the track has none);
        // the lyrics button works for the tracks with lyrics and, to close it, while the pane is open.
        void pushLyrics()
        {
            View.PlaybackTransportView v = view();
            string path = m_playback->track()?.Path;
            v.LyricsPaneShown = m_lyricsShown;
            v.PlayingTrackCanShowLyrics = m_lyricsShown || LyricsSource.has(path);
            v.NotifyPropertyChanged("LyricsPaneShown");
            v.NotifyPropertyChanged("PlayingTrackCanShowLyrics");
            set(ref m_lyrics, m_lyricsShown ? new View.LyricsView(null, LyricsSource.read(path), LyricsSource.language(path), null, null, false) : null);
            (m_lyricsChanged.IsAllocated ? (Action)m_lyricsChanged.Target : null)?.Invoke();
        }

        public void showDspSettings()
        {
            (m_showDspSettings.IsAllocated ? (Action)m_showDspSettings.Target : null)?.Invoke();
        }

        public IEnumerable<View.MenuElement> addToPlaylistMenu()
        {
            return (m_playlistsMenu.IsAllocated ? ((Func<IEnumerable<View.MenuElement>>)m_playlistsMenu.Target)() : null) ?? new List<View.MenuElement>();
        }

        public void addPlayingTrackToPlaylist(object menuElement)
        {
            string path = m_playback->track()?.Path;
            if (path != null && m_addToPlaylist.IsAllocated) ((Action<object, string>)m_addToPlaylist.Target)(menuElement, path);
        }

        public void willSwitchToMiniPlayer(bool miniPlayer) { m_miniPlayer = miniPlayer; }

        // The mini player's technical mode shows the HD analysis of the playing track.
        public void switchMiniPlayerTechMode(bool technical)
        {
            view().TechnicalView = technical;
            view().NotifyPropertyChanged("TechnicalView");
            showHdAnalyzer(technical);
        }

        // Analyses the playing track and shows the analyzer.
        public void startHdAnalysis() { showHdAnalyzer(true); }

        void showHdAnalyzer(bool show)
        {
            view().ShowHdAnalyzer = show;
            view().NotifyPropertyChanged("ShowHdAnalyzer");
            if (show) m_analyzer->analyze(m_playback->track());
        }
    }
}
