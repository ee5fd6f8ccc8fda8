/*
 * Two controllers fill the audio settings views from the stored settings: the detailed one fills a
 * view with every stored setting, the active device's rates and channels and the buffer length;
 * the page one fills one summary per audio stage plus CPU, RAM and the playing track's format.
 * Each struct lives in zeroed native memory and is reached by its view through its address. Each
 * registers its own reload as a listener of the settings at creation and runs it once, so the view
 * is filled before it is first shown. Teardown removes that listener and frees its handle first,
 * because the listener reads the struct through a raw address. Every reload asks the device
 * selection controller for the active device again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace Lorrovan.Controller.Item
{
    // The detailed audio settings: pushes the stored settings into its view after each change
    // (a refused one included, so the view goes back to the stored value) and answers the view's buttons.
    public unsafe struct DetailedAudioSettingsController
    {
        /// <summary>
        /// The tab parameter of Create is clamped and then used as an index here, so this order is
        /// the tab numbering: 0 opens "computer" and 8 opens "dacInput".
        /// </summary>
        public static readonly string[] TabNames = { "computer", "loading", "dsp", "plugins", "upsampling", "volLevelling", "swVolume", "dacVolume", "dacInput" };
        public const double R8bBandwidthMin = 49.0, R8bBandwidthMax = 99.7, R8bStopBandAttnMin = 49.0, R8bStopBandAttnMax = 218.0;

        /// <summary>
        /// Must stay the first field: close receives a MainItemController* and casts it straight to
        /// this struct, which only works while both share one address.
        /// </summary>
        MainItemController m_item;
        LorrovanControllerImpl* m_impl;
        Lorrovan.Settings.Audio* m_settings;
        Audio.PlaybackController* m_playback;
        Popup.AudioDeviceSelectionController* m_devices;
        GCHandle m_reload;   // Action: reload(), a listener of the settings

        // tab: index of the tab shown first, in the order of TabNames. impl answers closing, the settings page and the batch analysis.
        public static DetailedAudioSettingsController* Create(Lorrovan.Settings.Audio* settings, Audio.PlaybackController* playback,
            Popup.AudioDeviceSelectionController* devices, LorrovanControllerImpl* impl, int tab)
        {
            // Zeroed, so every pointer and handle starts null or empty; the struct is outside the
            // managed heap and is reached only through this pointer.
            DetailedAudioSettingsController* c = (DetailedAudioSettingsController*)NativeMemory.AllocZeroed((nuint)sizeof(DetailedAudioSettingsController));
            c->m_impl = impl;
            c->m_settings = settings;
            c->m_playback = playback;
            c->m_devices = devices;
            // The view gets this struct's address, and its buttons call back into the methods
            // below through it.
            View.DetailedAudioSettingsView view = new View.DetailedAudioSettingsView(c) { ViewIsAlone = true };
            view.m_dspSetupControl = new View.JuceWpfBridge(c->m_settings);
            view.SelectedTabName = TabNames[Math.Clamp(tab, 0, TabNames.Length - 1)];
            // The garbage collector cannot see managed objects referenced only from native memory,
            // so this handle keeps the view alive while the controller exists.
            c->m_item.m_view = GCHandle.Alloc(view);
            c->m_item.close = &close;
            // The listener holds the raw address and casts it back on each call; the struct never
            // moves because it is in native memory.
            IntPtr p = (IntPtr)c;
            Action reload = () => ((DetailedAudioSettingsController*)p)->reload();
            // The delegate is kept in a handle so that close can pass removeListener the very
            // instance that was added, and so it stays alive while it is registered.
            c->m_reload = GCHandle.Alloc(reload);
            c->m_settings->addListener(reload);
            // Fills the view once now; later fills come through the listener.
            c->reload();
            return c;
        }

        static void close(MainItemController* item)
        {
            // Same address as the item, because m_item is the first field.
            DetailedAudioSettingsController* c = (DetailedAudioSettingsController*)item;
            // The listener is removed before the view closes, so a later settings change cannot
            // call reload on a closed view.
            c->m_settings->removeListener((Action)c->m_reload.Target);
            c->m_reload.Free();
            c->view().m_dspSetupControl.Dispose();
            c->view().close();
        }

        public View.DetailedAudioSettingsView view() { return (View.DetailedAudioSettingsView)m_item.view(); }

        public Lorrovan.Settings.Audio* settings() { return m_settings; }

        public bool isPlaying() { return m_playback->isPlaying(); }

        public void stopPlayback()
        {
            m_playback->stop();
            m_settings->changed();
        }

        public void showSettingsLockedPopup() { m_settings->showLockedPopup(); }

        public void performClose() { m_impl->mainStackController()->goBack(1); }

        public void openSettingsAtTab(int tab) { m_impl->showSettingsAtTab(tab); }

        // The ASIO driver's control panel: only an ASIO device has one, and the device list holds none.
        public void openAsioControlPanel() { }

        public void dynamicsBatchAnalyze() { m_impl->showDynamicsBatchAnalyze(); }

        // The editor of the plug-in in this slot: the plug-in host offers no plug-in, so there is none to open.
        public void vstConfig(uint filterIdx) { }

        public void reload()
        {
            View.DetailedAudioSettingsView v = view();
            Lorrovan.Settings.Audio* s = m_settings;
            // Every key in Defaults is copied, so a setting added there reaches the view's value
            // table with no code here; the next lines add derived values under their own names.
            foreach (string name in Lorrovan.Settings.Audio.Defaults.Keys) v.m_values[name] = s->value(name);
            // The switches are derived rather than stored: upsampling shows as on for any type
            // except DisableUpsampling, and levelling for any type except Disabled.
            v.m_values["UpsamplingOn"] = s->get<uint>("UpsamplingType") != (uint)Lorrovan.Audio.ForceUpsamplingType.DisableUpsampling;
            v.m_values["VolumeLevelingOn"] = s->get<uint>("VolumeLevelingType") != (uint)Lorrovan.Audio.ReplayGainNormalization.Disabled;
            int engine = s->get<int>("LocalAudioEngine");
            v.settingLocalAudioEngineUiValue = true;
            v.AudioEngineIsWasapi = engine == (int)Lorrovan.Settings.Audio.LocalAudioEngine.Wasapi;
            v.AudioEngineIsKernelStreaming = engine == (int)Lorrovan.Settings.Audio.LocalAudioEngine.WasapiKernelStreaming;
            // Each engine-specific option is shown exactly when its engine is the stored one; any
            // other engine value hides both.
            v.CanShowWasapiUseLargeIoBuffer = v.AudioEngineIsWasapi;
            v.CanShowKernelStreamingPlaybackMode = v.AudioEngineIsKernelStreaming;
            // With no active device, device is null: the name and channel texts become null, every
            // rate shows as unavailable, both channel lists are empty and the DAC input settings
            // are disabled.
            Stubs.AudioDevices.DeviceList.Device device = m_devices->activeDeviceInfo();
            v.CurrentAudioDeviceName = device?.Name;
            v.DeviceAudioChannels = device?.Channels.ToString();
            // Lists every rate in Settings.Audio.SampleRates and marks a rate available only when
            // the active device reports it; for example, a device that lists 44100 and 48000 marks
            // just those two.
            v.DevicePcmRates = Lorrovan.Settings.Audio.SampleRates.Select(r => new View.DetailedAudioSettingsView.Rate { Name = rateName(r), Available = device != null && device.SampleRates.Contains(r) }).ToList();
            // DSD rates are set to an empty list on every reload.
            v.DeviceDsdRates = new List<View.DetailedAudioSettingsView.Rate>();
            v.DeviceShowDsd2PcmBoostGain = s->get<int>("DeviceDopCapability") == (int)Lorrovan.Settings.Audio.DopCapability.None;
            v.DacInputSettingsEnabled = device != null;
            // Selectable layouts are the numbers 1 up to the channel count; each channel row names
            // its channel from 1 but keeps the zero-based index that channelLayout is read with. A
            // 2-channel device gives "1" and "2", and the rows (1, 0) and (2, 1).
            v.DeviceSelectableChannelLayouts = Enumerable.Range(1, device?.Channels ?? 0).Select(n => n.ToString()).ToList();
            v.DeviceChannelLayouts = Enumerable.Range(0, device?.Channels ?? 0)
                .Select(i => new View.DetailedAudioSettingsView.ChannelLayout { Name = (i + 1).ToString(), ChannelIndex = (uint)i, LayoutIndex = (uint)s->channelLayout((uint)i) }).ToList();
            v.VolumeCanUseSwControl = true;
            // Formatted with one decimal in the current culture; for example, 0.5 becomes "0.5
            // dB".
            v.VolumeStepInDb = s->get<double>("VolumeStepInDb").ToString("0.0") + " dB";
            v.UpsamplingSelectableValues = Lorrovan.Settings.Audio.SampleRates.Select(rateName).ToList();
            v.SelectableAudioPlugins = s->plugins().Plugins.ToList();
            // VstNone is derived from the plug-in list and is true when that list is empty.
            v.m_values["VstNone"] = v.SelectableAudioPlugins.Count == 0;
            // Runs before the final notification, so the buffer text is already current when the
            // view refreshes.
            recomputeBufferDuration();
            v.settingLocalAudioEngineUiValue = false;
            // An empty name, under WPF's property-change convention, tells the bindings that every
            // property changed.
            v.NotifyPropertyChanged(string.Empty);
        }

        // The memory buffer's length at the device's highest rate.
        public void recomputeBufferDuration()
        {
            Stubs.AudioDevices.DeviceList.Device device = m_devices->activeDeviceInfo();
            // Uses the device's highest listed rate; with no device or no listed rate, 192000 is
            // used.
            int rate = device == null || device.SampleRates.Length == 0 ? 192000 : device.SampleRates.Max();
            // Seconds are rounded to a whole number and shown as h:mm:ss; for example, 3725.4 s at
            // 96000 gives "1:02:05 @ 96 kHz".
            view().AudioBufferDuration = TimeSpan.FromSeconds(Math.Round(m_settings->bufferDuration(rate))).ToString(@"h\:mm\:ss") + " @ " + rateName(rate);
            view().NotifyPropertyChanged("AudioBufferDuration");
        }

        /// <summary>
        /// Converts hertz to kilohertz with at most one decimal in the current culture: 44100 gives
        /// "44.1 kHz" and 192000 gives "192 kHz".
        /// </summary>
        public static string rateName(int rate) { return (rate / 1000.0).ToString("0.#") + " kHz"; }
    }

    // The Audio page of the settings: the computer, the engine, the device and one summary per stage of the
    // audio path, each opening its tab of the detailed settings. One for the application; refreshed when shown.
    public unsafe struct AudioSettingsController
    {
        /// <summary>
        /// Indexed by the stored UpsamplingType; any type past the last entry shows the last key.
        /// </summary>
        static readonly string[] UpsamplingKeys = { "SettingsAudioUpsplTypeNone", "SettingsAudioUpsplTypeX2", "SettingsAudioUpsplTypePowerTwo", "SettingsAudioUpsplTypeMax", "SettingsAudioUpsplTypeToDsd", "SettingsAudioUpsplTypeCustom" };
        /// <summary>
        /// Indexed by VolumeLevelingType: 0 none, 1 by track, 2 by album; any larger value also
        /// shows by album.
        /// </summary>
        static readonly string[] LevellingKeys = { "SettingsAudioVolumeLevellingNone", "SettingsAudioVolumeLevellingByTrack", "SettingsAudioVolumeLevellingByAlbum" };

        MainItemController m_item;
        LorrovanControllerImpl* m_impl;
        public Lorrovan.Settings.Audio* settings;
        Audio.PlaybackController* m_playback;
        Popup.AudioDeviceSelectionController* m_devices;
        GCHandle m_reload;   // Action: reload(), a listener of the settings
        /// <summary>
        /// CPU time and timestamp taken at the previous reload, so the load shown is the CPU used
        /// between two reloads. A timestamp of zero means there has been no previous reload yet.
        /// </summary>
        TimeSpan m_cpuTime;
        long m_cpuTimestamp;

        // impl answers the detailed settings and the mini player.
        public static AudioSettingsController* Create(Lorrovan.Settings.Audio* settings, Audio.PlaybackController* playback,
            Popup.AudioDeviceSelectionController* devices, LorrovanControllerImpl* impl)
        {
            AudioSettingsController* c = (AudioSettingsController*)NativeMemory.AllocZeroed((nuint)sizeof(AudioSettingsController));
            c->m_impl = impl;
            c->settings = settings;
            c->m_playback = playback;
            c->m_devices = devices;
            View.AudioSettingsView view = new View.AudioSettingsView(c);
            // The device selection view comes from the devices controller and is shown inside this
            // page rather than created here.
            view.audioDeviceSelectionView = devices->view();
            c->m_item.m_view = GCHandle.Alloc(view);
            IntPtr p = (IntPtr)c;
            Action reload = () => ((AudioSettingsController*)p)->reload();
            c->m_reload = GCHandle.Alloc(reload);
            c->settings->addListener(reload);
            c->reload();
            return c;
        }

        public static void Delete(AudioSettingsController* c)
        {
            // The listener is removed before its handle is freed, since its delegate is read
            // through that handle, and before the memory is freed, so no later settings change
            // calls reload on freed memory.
            c->settings->removeListener((Action)c->m_reload.Target);
            c->m_reload.Free();
            // view() reads the view handle, so the view must close before that handle is freed.
            c->view().close();
            c->m_item.m_view.Free();
            NativeMemory.Free(c);
        }

        public View.AudioSettingsView view() { return (View.AudioSettingsView)m_item.view(); }

        public bool isPlaying() { return m_playback->isPlaying(); }

        public void onSettingLockedWarning() { settings->showLockedPopup(); }

        public void onStop()
        {
            m_playback->stop();
            settings->changed();
        }

        public void open_detailed_at_tab(int tab) { m_impl->openDetailedAudioSettings(tab); }

        // The mini player opens in its technical mode, the HD analysis of the playing track.
        public void setMiniPlayerToTech()
        {
            m_impl->transportController()->switchMiniPlayerTechMode(true);
            m_impl->switchToMiniPlayer(true);
        }

        // The ASIO driver's control panel: only an ASIO device has one, and the device list holds none.
        public void onOpenAsioControlPanel() { }

        static string text(string key) { return Popup.ModalPopupController.text(key); }

        public void reload()
        {
            View.AudioSettingsView v = view();
            Lorrovan.Settings.Audio* s = settings;
            // Memory figures come from the garbage collector's view of the machine: the total
            // available bytes and the current load in bytes.
            GCMemoryInfo memory = GC.GetGCMemoryInfo();
            TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
            long now = Stopwatch.GetTimestamp();
            // Seconds since the previous reload; on the first reload this is 0, which shows 0 %
            // CPU.
            double elapsed = m_cpuTimestamp == 0 ? 0 : (double)(now - m_cpuTimestamp) / Stopwatch.Frequency;
            v.computerOsVersion = Environment.OSVersion.VersionString;
            // Converts bytes to gibibytes with one decimal; for example, 17179869184 bytes shows
            // "16 GB".
            v.computerTotalRam = (memory.TotalAvailableMemoryBytes / (1024.0 * 1024 * 1024)).ToString("0.#") + " GB";
            // Divides the process's CPU seconds by wall seconds, spreads that over all cores and
            // caps it at 1; for example, 2 s of CPU in 1 s on 4 cores gives 0.5, shown as "50 %".
            v.computerCpuLoad = elapsed <= 0 ? 0 : Math.Min(1, (cpu - m_cpuTime).TotalSeconds / elapsed / Environment.ProcessorCount);
            v.computerCpuLoadStr = Math.Round(v.computerCpuLoad * 100) + " %";
            // A zero total gives 0 instead of dividing by zero.
            v.computerRamLoad = memory.TotalAvailableMemoryBytes == 0 ? 0 : (double)memory.MemoryLoadBytes / memory.TotalAvailableMemoryBytes;
            v.computerRamLoadStr = Math.Round(v.computerRamLoad * 100) + " %";
            // Stored only after the load is computed, so the next reload measures from this one.
            m_cpuTime = cpu;
            m_cpuTimestamp = now;
            v.settingLocalAudioEngineUiValue = true;
            v.LocalAudioEngine = s->get<int>("LocalAudioEngine");
            Stubs.AudioDevices.DeviceList.Device device = m_devices->activeDeviceInfo();
            v.CurrentAudioDeviceName = v.DeviceName = device?.Name;
            v.DeviceAudioChannels = device?.Channels.ToString();
            // No device gives an empty rate array, so both rate lists come out empty.
            int[] rates = device?.SampleRates ?? new int[0];
            // Splits rates by family: multiples of 11025 (44100, 88200) go into this list and
            // multiples of 8000 (48000, 96000) into the next; a rate matching neither, such as
            // 12000, appears in neither list.
            v.DevicePcm44_1Rates = rates.Where(r => r % 11025 == 0).Select(r => new View.AudioSettingsView.Rate { Name = DetailedAudioSettingsController.rateName(r), Available = true }).ToList();
            v.DevicePcm48Rates = rates.Where(r => r % 8000 == 0).Select(r => new View.AudioSettingsView.Rate { Name = DetailedAudioSettingsController.rateName(r), Available = true }).ToList();
            v.loadingSettingsSummary = s->get<uint>("MaxAudioBufferSize") + " MB";
            // Processing counts as active when polarity is inverted either globally or per track,
            // and its summary is then the polarity title.
            v.processingIsActive = s->get<bool>("SignalPolarityInvertGlobally") || s->get<bool>("SignalPolarityInvertPerTrack");
            v.processingSettingsSummary = v.processingIsActive ? text("SettingsAudioPolarityTitle") : "";
            // Plug-ins count as active only when switched on and at least one is listed; the
            // summary lists them all, separated by commas, even when they are switched off.
            v.pluginsIsActive = s->get<bool>("VstPluginsOn") && s->plugins().Plugins.Count > 0;
            v.pluginsSettingsSummary = string.Join(", ", s->plugins().Plugins);
            uint upsampling = s->get<uint>("UpsamplingType");
            // Any nonzero type counts as active, and the matching key below names it.
            v.upsamplingIsActive = upsampling != 0;
            v.upsamplingSettingsSummary = text(UpsamplingKeys[Math.Min(upsampling, (uint)UpsamplingKeys.Length - 1)]);
            uint levelling = s->get<uint>("VolumeLevelingType");
            v.volumeLevellingIsActive = levelling != 0;
            v.volumeLevellingSettingsSummary = text(LevellingKeys[Math.Min(levelling, (uint)LevellingKeys.Length - 1)]);
            v.volumeControlIsActive = s->get<bool>("VolumeUseSwControl");
            // The maximum level, rounded to a whole percent, is shown only while software volume
            // control is on.
            v.volumeControlSettingsSummary = v.volumeControlIsActive ? Math.Round(s->get<double>("VolumeMaxLevelPercent")) + " %" : "";
            v.dacInputSettingsSummary = device?.Name;
            Audio.TrackInfo t = m_playback->track();
            // The loading row and the DAC input row both show the playing track's format, for
            // example "24-bit 96 kHz"; both are empty when there is no track.
            v.loadingTrackState = v.dacInputState = t == null ? "" : t.BitsPerSample + "-bit " + DetailedAudioSettingsController.rateName((int)t.SampleRate);
            v.settingLocalAudioEngineUiValue = false;
            v.NotifyPropertyChanged(string.Empty);
        }
    }
}
