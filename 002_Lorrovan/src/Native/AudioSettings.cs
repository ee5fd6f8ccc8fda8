using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Stubs.PluginHost;

namespace Lorrovan.Audio
{
    // The upsampling rule, in the order of the detailed settings' list.
    public enum ForceUpsamplingType { DisableUpsampling, Transparent, PowerOfTwo, MaxSampleRate, Dsd, Custom }

    // The sample-rate converter: r8brain is index 0 of the list, SoX index 1.
    public enum SampleRateConverterModel { SecretRabbitCode, Soxr }

    // How the playback level is evened out between tracks: off, by track, by album.
    public enum ReplayGainNormalization { Disabled, EbuR128, EbuR128Album }

    public enum DsdUpsamplingTarget { Dsd64, Dsd128, Dsd256, Dsd512 }

    public enum DsdSdmFilterType { A4, A5, A6, A7, A8, B4, B5, B6, B7, B8, C }

    public enum MqaDeviceOverride { NotMqa, Decoder, Renderer }

    // Kernel streaming playback mode: standard, high or maximum optimisation.
    public enum IoInternalBufferSize { Standard, High, Max }

    public enum SampleRateSwitchLatency { None, Ms250, Ms500, Ms1000, Ms2000 }

    public enum SampleRateLimit { None, Rate96k, Rate192k, Rate384k }
}

namespace Lorrovan.Settings
{
    // The audio settings. Each is kept in the library database as "Audio.<name>", named as the view-model
    // property that shows it. While a track plays they are locked: a change is refused with the settings-locked popup.
    public unsafe struct Audio
    {
        public enum LocalAudioEngine { Wasapi, WasapiKernelStreaming }

        // Whether the device takes DSD over PCM (DoP) and in which version; None converts DSD to PCM.
        public enum DopCapability { None, DoP1_0, DoP1_1 }

        // The sample rates of the custom upsampling rules and of the upsampling list.
        public static readonly int[] SampleRates = { 44100, 48000, 88200, 96000, 176400, 192000, 352800, 384000 };

        // Each setting with its default, of the type the views show it with.
        public static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            ["PreventScreenSleep"] = false, ["LocalAudioEngine"] = 0, ["OutputDevice"] = "default", ["MaxAudioBufferSize"] = 1024u,
            ["SignalPolarityInvertGlobally"] = false, ["SignalPolarityInvertPerTrack"] = false,
            ["DspRealtimeSetup"] = false, ["DspInternalDspOn"] = false, ["VstPluginsOn"] = false,
            ["UpsamplingType"] = 0u, ["UpsamplingDsdTarget"] = 0u, ["UpsamplingDsdSdmType"] = 0u, ["UpsamplingDsdVolumeReduction"] = 0,
            ["UpsamplingCustom44100Index"] = 0u, ["UpsamplingCustom48000Index"] = 1u, ["UpsamplingCustom88200Index"] = 2u, ["UpsamplingCustom96000Index"] = 3u,
            ["UpsamplingCustom176400Index"] = 4u, ["UpsamplingCustom192000Index"] = 5u, ["UpsamplingCustom352800Index"] = 6u, ["UpsamplingCustom384000Index"] = 7u,
            ["UpsamplingAlgorithm"] = 0u, ["UpsamplingSoxBandwidth"] = 95.0, ["UpsamplingSoxFilterLength"] = 1024u, ["UpsamplingSoxAntiAliasing"] = 100.0,
            ["UpsamplingSoxPhase"] = 50u, ["UpsamplingR8bBandwidth"] = 99.0, ["UpsamplingR8bStopBandAttn"] = 218.0, ["UpsamplingR8bPhaseLinear"] = true,
            ["VolumeLevelingType"] = 0u, ["VolumeUseSwControl"] = false, ["VolumeMaxLevelPercent"] = 100.0, ["VolumeDisableMaxAlert"] = false,
            ["VolumeStepInDb"] = 1.0, ["OverrideMfrSettings"] = false, ["DeviceIgnoreFileChannelLayout"] = false, ["AutoDetectMqaDevices"] = true,
            ["MqaDeviceCapabilityOverride"] = 0, ["DeviceDopCapability"] = 0, ["DeviceDsd2PcmBoostGain"] = 0,
            ["UpnpMaxPcmRateIndex"] = 0u, ["UpnpMaxPcmBitdepthIndex"] = 0u, ["UpnpMaxChannelsIndex"] = 0u, ["UpnpMaxDsdRateIndex"] = 0u,
            ["UpnpAvoidRawPcm"] = false, ["UpnpGaplessWorkaround"] = false, ["UpnpBufferCutWorkaround"] = false, ["ChromecastForceHires"] = false,
            ["WasapiUseLargeIoBuffer"] = false, ["KernelStreamingPlaybackMode"] = 0, ["AsioUseLargeBuffer"] = false,
            ["BridgeSampleRateSwitchingLatency"] = 0u, ["BridgeSampleRateLimit"] = 0u, ["BridgeMuteChange"] = false, ["BridgeMax24bit"] = false,
        };

        Data.LibraryDatabase* m_database;
        GCHandle m_isPlaying;   // Func<bool>
        GCHandle m_showLocked;  // Action: the settings-locked popup
        GCHandle m_listeners;   // List<Action>: told after each change, refused ones included
        GCHandle m_plugins;     // PluginHost

        public static Audio* Create(Data.LibraryDatabase* database, Func<bool> isPlaying, Action showLocked)
        {
            Audio* a = (Audio*)NativeMemory.AllocZeroed((nuint)sizeof(Audio));
            a->m_database = database;
            a->m_isPlaying = GCHandle.Alloc(isPlaying);
            a->m_showLocked = GCHandle.Alloc(showLocked);
            a->m_listeners = GCHandle.Alloc(new List<Action>());
            a->m_plugins = GCHandle.Alloc(new PluginHost());
            return a;
        }

        public static void Delete(Audio* a)
        {
            foreach (GCHandle h in new[] { a->m_isPlaying, a->m_showLocked, a->m_listeners, a->m_plugins }) h.Free();
            NativeMemory.Free(a);
        }

        List<Action> listeners() { return (List<Action>)m_listeners.Target; }

        public void addListener(Action changed) { listeners().Add(changed); }

        public void removeListener(Action changed) { listeners().Remove(changed); }

        public PluginHost plugins() { return (PluginHost)m_plugins.Target; }

        public bool isLocked() { return ((Func<bool>)m_isPlaying.Target)(); }

        public void showLockedPopup() { ((Action)m_showLocked.Target)(); }

        // The stored value of a setting, of its default's type.
        public object value(string name)
        {
            object def = Defaults.TryGetValue(name, out object d) ? d : 0;
            string s = m_database->setting("Audio." + name, (string)null);
            return s == null ? def : Convert.ChangeType(s, def.GetType(), CultureInfo.InvariantCulture);
        }

        public T get<T>(string name) { return (T)value(name); }

        // Stores a setting, unless the settings are locked: then the popup says so. The listeners are told either way.
        public void set(string name, object v)
        {
            if (isLocked()) showLockedPopup();
            else store(name, v);
            changed();
        }

        // Stores a preference that playing doesn't lock (the output device, the volume step); the listeners are not told.
        public void store(string name, object v)
        {
            m_database->setSetting("Audio." + name, Convert.ToString(v, CultureInfo.InvariantCulture));
        }

        public void changed()
        {
            foreach (Action listener in listeners().ToArray()) listener();
        }

        // The volume buttons' step goes by half a decibel, from 0.5 to 6 dB.
        public void stepVolumeBy(double db)
        {
            store("VolumeStepInDb", Math.Clamp(get<double>("VolumeStepInDb") + db, 0.5, 6));
            changed();
        }

        // The layout chosen for a channel of the DAC; by default each channel keeps its own.
        public int channelLayout(uint channel)
        {
            return (int)m_database->setting("Audio.DeviceChannelLayout" + channel, (long)channel);
        }

        public void setLocalAudioEngine(ulong index) { set("LocalAudioEngine", (int)index); }

        // The Windows audio optimisation popup: the player has no system optimiser, so there is none to show.
        public void showPwaPopup() { }

        // The largest memory buffer offered (MB): half of the memory the system has.
        public long maxAllowedMaxBufferSize()
        {
            return Math.Max(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 2 / (1024 * 1024), 64);
        }

        // The buffer's length in seconds at the highest rate the output takes (stereo, 32-bit samples).
        public double bufferDuration(int maxSampleRate)
        {
            return get<uint>("MaxAudioBufferSize") * 1024.0 * 1024.0 / (maxSampleRate * 2 * 4);
        }
    }
}
