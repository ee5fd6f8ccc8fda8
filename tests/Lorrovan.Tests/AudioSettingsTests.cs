using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using Lorrovan.Audio;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.Popup;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    // The audio settings as their views set them, kept in a library database in a temporary folder;
    // playback runs on WAV files made here, with the output device's clock moved by hand.
    public unsafe class AudioSettingsTests : IDisposable
    {
        readonly string m_dir = Directory.CreateTempSubdirectory("lorrovan-audio").FullName;
        readonly PlaybackController* m_playback = PlaybackController.Create(false);
        readonly ModalPopupController* m_popups = ModalPopupController.Create(() => { });
        LibraryDatabase* m_db;
        Lorrovan.Settings.Audio* m_settings;
        AudioDeviceSelectionController* m_devices;
        int m_lockedPopups;

        public AudioSettingsTests()
        {
            start();
        }

        // The core's start: the database, the audio settings and the device popup.
        void start()
        {
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            m_settings = Lorrovan.Settings.Audio.Create(m_db, () => m_playback->isPlaying(), () => m_lockedPopups++);
            m_devices = AudioDeviceSelectionController.Create(m_popups, m_settings, m_playback, () => { });
        }

        void stop()
        {
            AudioDeviceSelectionController.Delete(m_devices);
            Lorrovan.Settings.Audio.Delete(m_settings);
            LibraryDatabase.Delete(m_db);
        }

        public void Dispose()
        {
            stop();
            ModalPopupController.Delete(m_popups);
            PlaybackController.Delete(m_playback);
            Directory.Delete(m_dir, true);
        }

        DetailedAudioSettingsController* detailed() => DetailedAudioSettingsController.Create(m_settings, m_playback, m_devices, null, 0);

        // A one-second stereo 16-bit WAV of a 440 Hz sine of this amplitude, with its album tag.
        string wav(string name, string album, double amplitude)
        {
            string path = TestAudio.Wav(Path.Combine(m_dir, name + ".wav"), 1, 8000, 16, 2, t => amplitude * Math.Sin(2 * Math.PI * 440 * t));
            TestAudio.Tag(path, tag => { tag.Album = album; tag.Performers = new[] { "Band" }; });
            return path;
        }

        // Upsampling by powers of two with SoX and its bandwidth, and the buffer size, are shown again
        // by a reopened settings view and after a restart.
        [Fact]
        public void SettingsKeepTheirValuesAfterReopenAndRestart()
        {
            DetailedAudioSettingsController* c = detailed();
            DetailedAudioSettingsView v = c->view();
            v.UpsamplingType = (uint)ForceUpsamplingType.PowerOfTwo;
            v.UpsamplingAlgorithm = 1;
            v.UpsamplingSoxBandwidth = 91.5;
            v.MaxAudioBufferSize = 2048;
            Assert.Equal(2048u, v.MaxAudioBufferSize);
            MainItemController.Delete((MainItemController*)c);

            for (int reopen = 0; reopen < 2; reopen++)
            {
                if (reopen == 1) { stop(); start(); }
                c = detailed();
                v = c->view();
                Assert.Equal((uint)ForceUpsamplingType.PowerOfTwo, v.UpsamplingType);
                Assert.True(v.UpsamplingOn);
                Assert.Equal(1u, v.UpsamplingAlgorithm);
                Assert.Equal(91.5, v.UpsamplingSoxBandwidth);
                Assert.Equal(2048u, v.MaxAudioBufferSize);
                MainItemController.Delete((MainItemController*)c);
            }
        }

        // While a track plays the settings are locked: a change is refused with the popup and the view keeps
        // the stored value; device and engine can't be chosen. Once stopped, the change goes through.
        [Fact]
        public void SettingsAreLockedWhilePlaying()
        {
            m_playback->setQueue(new[] { wav("Playing", "Album", 0.5) }, 0);
            DetailedAudioSettingsController* c = detailed();
            DetailedAudioSettingsView v = c->view();
            Assert.False(v.IsEditable);
            Assert.False(m_devices->view().SelectAudioDevice.CanExecute(m_devices->view().LocalDevicesList[0]));

            v.VolumeUseSwControl = true;
            Assert.Equal(1, m_lockedPopups);
            Assert.False(v.VolumeUseSwControl);

            v.stopPlayback();
            Assert.True(v.IsEditable);
            v.VolumeUseSwControl = true;
            Assert.Equal(1, m_lockedPopups);
            Assert.True(v.VolumeUseSwControl);
            MainItemController.Delete((MainItemController*)c);
        }

        // The DAC input tab's channel lists tell their selection when shown: the stored layout, or none, changes
        // nothing (no locked popup while playing); another layout is kept.
        [Fact]
        public void ChannelListShowingItsLayoutChangesNothing()
        {
            m_playback->setQueue(new[] { wav("Playing", "Album", 0.5) }, 0);
            DetailedAudioSettingsController* c = detailed();
            DetailedAudioSettingsView v = c->view();
            v.selectDeviceChannelLayout(1, (int)v.DeviceChannelLayouts[1].LayoutIndex);
            v.selectDeviceChannelLayout(1, -1);
            Assert.Equal(0, m_lockedPopups);
            v.stopPlayback();
            v.selectDeviceChannelLayout(1, 0);
            Assert.Equal(0u, c->view().DeviceChannelLayouts[1].LayoutIndex);
            MainItemController.Delete((MainItemController*)c);
        }

        // Levelling by album and the software volume set in the volume popup show in the open detailed settings.
        [Fact]
        public void VolumePopupSettingsShowInDetailedSettings()
        {
            DetailedAudioSettingsController* c = detailed();
            AudioVolumeSettingsController* popup = AudioVolumeSettingsController.Create(m_settings, () => false, () => { });
            AudioVolumeSettingsView p = popup->view();
            p.VolumeLevelingType = (uint)ReplayGainNormalization.EbuR128Album;
            p.VolumeUseSwControl = true;
            p.VolumeIncreaseStep.Execute(null);

            DetailedAudioSettingsView v = c->view();
            Assert.Equal((uint)ReplayGainNormalization.EbuR128Album, v.VolumeLevelingType);
            Assert.True(v.VolumeLevelingOn);
            Assert.True(v.VolumeUseSwControl);
            Assert.Equal("1.5 dB", v.VolumeStepInDb);
            AudioVolumeSettingsController.Delete(popup);
            MainItemController.Delete((MainItemController*)c);
        }

        // The device popup lists the default output; choosing it makes it the playback's output, also after
        // a restart. A network rescan keeps the chosen interface, finds no renderer here and says so.
        [Fact]
        public void ChosenDeviceBecomesTheOutput()
        {
            m_playback->device().select("previous", null);
            AudioDeviceSelectionView v = m_devices->view();
            AudioDeviceSelectionView.Device device = Assert.Single(v.LocalDevicesList);
            v.SelectAudioDevice.Execute(device);
            Assert.Equal(device.Uid, m_playback->device().DeviceUid);
            Assert.True(v.LocalDevicesList[0].IsTheActiveOne);

            m_playback->device().select("previous", null);
            stop();
            start();
            Assert.Equal(device.Uid, m_playback->device().DeviceUid);

            TestTexts.Use();
            v = m_devices->view();
            v.SelectedNetworkInterface = null;   // the interface list's refresh clears its selection
            v.RescanUpnp.Execute(null);
            Assert.Equal(v.NetworkInterfaces.FirstOrDefault(), v.SelectedNetworkInterface);
            Assert.Empty(m_devices->view().NetworkDevicesList);
            Assert.False(m_devices->view().ShowNetworkDevicesList);
            Assert.Equal("No network player found.", m_devices->view().UpnpWarning);
        }

        // The transport shows the playing file's format, and the chosen output with the format the file gives it.
        [Fact]
        public void TransportShowsTheFileAndTheOutput()
        {
            var view = new PlaybackTransportView(null, m_playback);
            m_playback->setView(view);
            m_playback->setQueue(new[] { wav("Playing", "Album", 0.5) }, 0);
            Assert.Equal("PCM Audio 16-bit 8 kHz 2 ch", view.TransportInfoLine);
            Assert.Equal("Default output · 16-bit / 8 kHz", view.PlayingDacInfo);
        }

        // The selected albums' tracks are analysed; each album's gain is written into its tracks and shown
        // at the end, the louder album getting the lower gain.
        [Fact]
        public void BatchAnalysisWritesEachAlbumsGain()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string[] quiet = { wav("A1", "Quiet", 0.1), wav("A2", "Quiet", 0.2) };
            string[] loud = { wav("B1", "Loud", 0.8), wav("B2", "Loud", 0.6) };
            m_db->addFolder(m_dir);
            DynamicsBatchAnalyzeController* c = DynamicsBatchAnalyzeController.Create(m_db, m_popups);
            DynamicsBatchAnalyzeView v = c->view();
            Assert.Equal(2, v.Albums.Count);
            v.SelectAll.Execute(null);
            v.StartAnalysis.Execute(null);
            c->running().Wait();

            double gain(string path) { using TagLib.File f = TagLib.File.Create(path); return f.Tag.ReplayGainAlbumGain; }
            Assert.Equal(gain(quiet[0]), gain(quiet[1]));
            Assert.True(gain(quiet[0]) > gain(loud[0]));
            Assert.Equal(gain(loud[0]), gain(loud[1]));
            Assert.Equal(new[] { "Loud: " + gain(loud[0]).ToString("+0.00;-0.00") + " dB", "Quiet: " + gain(quiet[0]).ToString("+0.00;-0.00") + " dB" },
                m_popups->view().Message.Split('\n').OrderBy(s => s));
            MainItemController.Delete((MainItemController*)c);
        }

        // A damaged file (cut short) is passed over: the run ends with its alert and the album's other track gets its gain.
        [Fact]
        public void DamagedFileDoesNotStopTheAnalysis()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string[] files = { wav("A1", "A", 0.3), wav("A2", "A", 0.3) };
            m_db->addFolder(m_dir);
            using (FileStream f = File.OpenWrite(files[0])) f.SetLength(f.Length / 2);
            DynamicsBatchAnalyzeController* c = DynamicsBatchAnalyzeController.Create(m_db, m_popups);
            c->view().SelectAll.Execute(null);
            c->view().StartAnalysis.Execute(null);
            c->running().Wait();

            Assert.Equal(ModalPopupView.Type.alert, m_popups->view().ViewType);
            using (TagLib.File f = TagLib.File.Create(files[1])) Assert.False(double.IsNaN(f.Tag.ReplayGainAlbumGain));
            MainItemController.Delete((MainItemController*)c);
        }

        // Cancelling once the first track is analysed stops the run: that track keeps its gain, the rest stays untouched.
        [Fact]
        public void CancelStopsTheAnalysisKeepingWhatWasWritten()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string[] files = { wav("A1", "A", 0.3), wav("A2", "A", 0.3), wav("B1", "B", 0.3) };
            m_db->addFolder(m_dir);
            ModalPopupController* popups = null;
            DynamicsBatchAnalyzeController* c = null;
            popups = ModalPopupController.Create(() => { if (popups->view().progressPercent > 0) c->onCancel(); });
            c = DynamicsBatchAnalyzeController.Create(m_db, popups);
            c->view().SelectAll.Execute(null);
            c->view().StartAnalysis.Execute(null);
            c->running().Wait();

            List<double> trackGains = files.Select(p => { using TagLib.File f = TagLib.File.Create(p); return f.Tag.ReplayGainTrackGain; }).ToList();
            Assert.Single(trackGains, g => !double.IsNaN(g));
            Assert.True(double.IsNaN(trackGains[2]));
            MainItemController.Delete((MainItemController*)c);
            ModalPopupController.Delete(popups);
        }

        // A run whose page closes (the page leaves the history, the application ends) stops; what it
        // posted to the UI thread runs after the page is freed and is dropped.
        [Fact]
        public void ClosingThePageDropsWhatTheRunPosted()
        {
            Posted ui = new Posted();
            SynchronizationContext.SetSynchronizationContext(ui);
            wav("A1", "A", 0.3);
            m_db->addFolder(m_dir);
            DynamicsBatchAnalyzeController* c = DynamicsBatchAnalyzeController.Create(m_db, m_popups);
            c->view().SelectAll.Execute(null);
            c->view().StartAnalysis.Execute(null);
            MainItemController.Delete((MainItemController*)c);
            SynchronizationContext.SetSynchronizationContext(null);
            while (ui.posted.TryDequeue(out Action a)) a();
            Assert.Equal(ModalPopupView.Type.progressOperation, m_popups->view().ViewType);
        }

        sealed class Posted : SynchronizationContext
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) { posted.Enqueue(() => d(state)); }
        }
    }
}
