/*
 * Static entry points that take a raw pointer to the settings controller (C) or to the audio
 * settings (A), and each does one thing. Controller calls pass straight through, getters return a
 * limit or a stored value, and setters write one key through A's set. Module1 holds nothing
 * between calls, so the only shared state is what C and A keep behind the pointers. Enum-valued
 * setters turn the enum into a number first, and the per-sample-rate upsampling index is stored
 * under a key built from the rate.
 */
using Lorrovan.Audio;
using A = Lorrovan.Settings.Audio;
using C = Lorrovan.Controller.Item.DetailedAudioSettingsController;

// Calls of View.DetailedAudioSettingsView into its controller and into the audio settings.
// Each setter stores the value under the name of the property that sets it; the last flag (always false) is not used.
public static unsafe partial class Module1
{
    /// <summary>
    /// Returns the controller's own settings pointer; the A* methods below act on such a pointer.
    /// </summary>
    public static A* settings(C* c) { return c->settings(); }
    public static bool isPlaying(C* c) { return c->isPlaying(); }
    /// <summary>
    /// Each controller call forwards the same arguments and returns the same result; the work
    /// happens in C.
    /// </summary>
    public static void stopPlayback(C* c) { c->stopPlayback(); }
    public static void showSettingsLockedPopup(C* c) { c->showSettingsLockedPopup(); }
    public static void performClose(C* c) { c->performClose(); }
    public static void openAsioControlPanel(C* c) { c->openAsioControlPanel(); }
    public static void dynamicsBatchAnalyze(C* c) { c->dynamicsBatchAnalyze(); }
    /// <summary>
    /// The tab index goes to the controller unchanged; no range check happens here.
    /// </summary>
    public static void openSettingsAtTab(C* c, int tabIndex) { c->openSettingsAtTab(tabIndex); }
    public static void vstConfig(C* c, uint filterIdx) { c->vstConfig(filterIdx); }

    // MQA decoding is not part of this player, so its settings are not shown.
    public static bool showMqa() { return false; }

    /// <summary>
    /// Unlike the setters further down, this one takes no trailing flag; the key is still the
    /// property's name.
    /// </summary>
    public static void setPreventScreenSleep(A* a, bool v) { a->set("PreventScreenSleep", v); }
    /// <summary>
    /// The buffer limit is asked of the settings object, whereas the R8b bounds below are constants
    /// of the controller type and ignore their A argument.
    /// </summary>
    public static long maxAllowedMaxBufferSize(A* a) { return a->maxAllowedMaxBufferSize(); }
    public static double r8bBandwidthMin(A* a) { return C.R8bBandwidthMin; }
    public static double r8bBandwidthMax(A* a) { return C.R8bBandwidthMax; }
    public static double r8bStopBandAttnMin(A* a) { return C.R8bStopBandAttnMin; }
    public static double r8bStopBandAttnMax(A* a) { return C.R8bStopBandAttnMax; }
    /// <summary>
    /// The key carries the sample rate: 44100 gives "UpsamplingCustom44100Index". Each rate keeps
    /// its own index, and the setter below must build the same string for a read to find it.
    /// </summary>
    public static uint upsamplingCustomIndex(A* a, int sampleRate) { return a->get<uint>("UpsamplingCustom" + sampleRate + "Index"); }
    public static void setUpsamplingCustomIndex(A* a, int sampleRate, uint index, bool f) { a->set("UpsamplingCustom" + sampleRate + "Index", index); }

    /// <summary>
    /// Each key is a literal string, so renaming a method keeps the stored key. Editing a string
    /// writes to a new key and leaves values under the old one behind.
    /// </summary>
    public static void setSignalPolarityInvertGlobally(A* a, bool v, bool f) { a->set("SignalPolarityInvertGlobally", v); }
    public static void setSignalPolarityInvertPerTrack(A* a, bool v, bool f) { a->set("SignalPolarityInvertPerTrack", v); }
    public static void setDspRealtimeSetup(A* a, bool v, bool f) { a->set("DspRealtimeSetup", v); }
    public static void setDspInternalDspOn(A* a, bool v, bool f) { a->set("DspInternalDspOn", v); }
    public static void setVstPluginsOn(A* a, bool v, bool f) { a->set("VstPluginsOn", v); }
    public static void setUpsamplingR8bPhaseLinear(A* a, bool v, bool f) { a->set("UpsamplingR8bPhaseLinear", v); }
    public static void setVolumeUseSwControl(A* a, bool v, bool f) { a->set("VolumeUseSwControl", v); }
    public static void setVolumeDisableMaxAlert(A* a, bool v, bool f) { a->set("VolumeDisableMaxAlert", v); }
    public static void setOverrideMfrSettings(A* a, bool v, bool f) { a->set("OverrideMfrSettings", v); }
    public static void setDeviceIgnoreFileChannelLayout(A* a, bool v, bool f) { a->set("DeviceIgnoreFileChannelLayout", v); }
    public static void setAutoDetectMqaDevices(A* a, bool v, bool f) { a->set("AutoDetectMqaDevices", v); }
    public static void setUpnpAvoidRawPcm(A* a, bool v, bool f) { a->set("UpnpAvoidRawPcm", v); }
    public static void setUpnpGaplessWorkaround(A* a, bool v, bool f) { a->set("UpnpGaplessWorkaround", v); }
    public static void setUpnpBufferCutWorkaround(A* a, bool v, bool f) { a->set("UpnpBufferCutWorkaround", v); }
    public static void setChromecastForceHires(A* a, bool v, bool f) { a->set("ChromecastForceHires", v); }
    public static void setWasapiUseLargeIoBuffer(A* a, bool v, bool f) { a->set("WasapiUseLargeIoBuffer", v); }
    public static void setAsioUseLargeBuffer(A* a, bool v, bool f) { a->set("AsioUseLargeBuffer", v); }
    public static void setBridgeMuteChange(A* a, bool v, bool f) { a->set("BridgeMuteChange", v); }
    public static void setBridgeMax24bit(A* a, bool v, bool f) { a->set("BridgeMax24bit", v); }

    /// <summary>
    /// Numbers are stored as given: these wrappers do no clamping to maxAllowedMaxBufferSize or to
    /// the R8b bounds.
    /// </summary>
    public static void setMaxAudioBufferSize(A* a, uint v, bool f) { a->set("MaxAudioBufferSize", v); }
    public static void setUpsamplingSoxFilterLength(A* a, uint v, bool f) { a->set("UpsamplingSoxFilterLength", v); }
    public static void setUpsamplingSoxPhase(A* a, uint v, bool f) { a->set("UpsamplingSoxPhase", v); }
    public static void setUpnpMaxPcmRateIndex(A* a, uint v, bool f) { a->set("UpnpMaxPcmRateIndex", v); }
    public static void setUpnpMaxPcmBitdepthIndex(A* a, uint v, bool f) { a->set("UpnpMaxPcmBitdepthIndex", v); }
    public static void setUpnpMaxChannelsIndex(A* a, uint v, bool f) { a->set("UpnpMaxChannelsIndex", v); }
    public static void setUpnpMaxDsdRateIndex(A* a, uint v, bool f) { a->set("UpnpMaxDsdRateIndex", v); }
    /// <summary>
    /// These two are stored as int, so negative values pass through unchanged.
    /// </summary>
    public static void setUpsamplingDsdVolumeReduction(A* a, int v, bool f) { a->set("UpsamplingDsdVolumeReduction", v); }
    public static void setDeviceDsd2PcmBoostGain(A* a, int v, bool f) { a->set("DeviceDsd2PcmBoostGain", v); }
    public static void setUpsamplingSoxBandwidth(A* a, double v, bool f) { a->set("UpsamplingSoxBandwidth", v); }
    public static void setUpsamplingSoxAntiAliasing(A* a, double v, bool f) { a->set("UpsamplingSoxAntiAliasing", v); }
    public static void setUpsamplingR8bBandwidth(A* a, double v, bool f) { a->set("UpsamplingR8bBandwidth", v); }
    public static void setUpsamplingR8bStopBandAttn(A* a, double v, bool f) { a->set("UpsamplingR8bStopBandAttn", v); }
    public static void setVolumeMaxLevelPercent(A* a, double v, bool f) { a->set("VolumeMaxLevelPercent", v); }

    /// <summary>
    /// Enums are stored as their numeric value. Most of this group casts to uint, but the MQA
    /// override, DoP capability and kernel streaming mode cast to int.
    /// </summary>
    public static void setUpsamplingType(A* a, ForceUpsamplingType v, bool f) { a->set("UpsamplingType", (uint)v); }
    public static void setUpsamplingDsdTarget(A* a, DsdUpsamplingTarget v, bool f) { a->set("UpsamplingDsdTarget", (uint)v); }
    public static void setUpsamplingDsdSdmType(A* a, DsdSdmFilterType v, bool f) { a->set("UpsamplingDsdSdmType", (uint)v); }
    public static void setUpsamplingAlgorithm(A* a, SampleRateConverterModel v, bool f) { a->set("UpsamplingAlgorithm", (uint)v); }
    public static void setVolumeLevelingType(A* a, ReplayGainNormalization v, bool f) { a->set("VolumeLevelingType", (uint)v); }
    public static void setMqaDeviceCapabilityOverride(A* a, MqaDeviceOverride v, bool f) { a->set("MqaDeviceCapabilityOverride", (int)v); }
    public static void setDeviceDopCapability(A* a, A.DopCapability v, bool f) { a->set("DeviceDopCapability", (int)v); }
    public static void setKernelStreamingPlaybackMode(A* a, IoInternalBufferSize v, bool f) { a->set("KernelStreamingPlaybackMode", (int)v); }
    public static void setBridgeSampleRateSwitchingLatency(A* a, SampleRateSwitchLatency v, bool f) { a->set("BridgeSampleRateSwitchingLatency", (uint)v); }
    public static void setBridgeSampleRateLimit(A* a, SampleRateLimit v, bool f) { a->set("BridgeSampleRateLimit", (uint)v); }

    // The DAC's channel layout: the layout chosen for each of its channels. A list showing the stored layout
    // (its selection is told when the tab is shown or reloaded) or left without a selection changes nothing.
    public static void setDeviceChannelLayout(A* a, uint channelIdx, int layoutIdx, bool f) { if (layoutIdx >= 0 && layoutIdx != a->channelLayout(channelIdx)) a->set("DeviceChannelLayout" + channelIdx, layoutIdx); }
    /// <summary>
    /// The engine id goes through a dedicated method of A rather than set, and takes no flag.
    /// </summary>
    public static void setLocalAudioEngine(A* a, ulong engine) { a->setLocalAudioEngine(engine); }
}
