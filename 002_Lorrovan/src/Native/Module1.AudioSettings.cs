using Lorrovan.Audio;
using A = Lorrovan.Settings.Audio;
using C = Lorrovan.Controller.Item.DetailedAudioSettingsController;

// Calls of View.DetailedAudioSettingsView into its controller and into the audio settings.
// Each setter stores the value under the name of the property that sets it; the last flag (always false) is not used.
public static unsafe partial class Module1
{
    public static A* dcp(C* c) { return c->settings(); }
    public static bool dco(C* c) { return c->isPlaying(); }
    public static void dcq(C* c) { c->stopPlayback(); }
    public static void dcr(C* c) { c->showSettingsLockedPopup(); }
    public static void dcs(C* c) { c->performClose(); }
    public static void dcu(C* c) { c->openAsioControlPanel(); }
    public static void dcw(C* c) { c->dynamicsBatchAnalyze(); }
    public static void dct(C* c, int tabIndex) { c->openSettingsAtTab(tabIndex); }
    public static void dcv(C* c, uint filterIdx) { c->vstConfig(filterIdx); }

    // MQA decoding is not part of this player, so its settings are not shown.
    public static bool dax() { return false; }

    public static void dcx(A* a, bool v) { a->set("PreventScreenSleep", v); }
    public static long dcy(A* a) { return a->maxAllowedMaxBufferSize(); }
    public static double ddo(A* a) { return C.R8bBandwidthMin; }
    public static double ddp(A* a) { return C.R8bBandwidthMax; }
    public static double ddr(A* a) { return C.R8bStopBandAttnMin; }
    public static double dds(A* a) { return C.R8bStopBandAttnMax; }
    public static uint ddv(A* a, int sampleRate) { return a->get<uint>("UpsamplingCustom" + sampleRate + "Index"); }
    public static void ddw(A* a, int sampleRate, uint index, bool f) { a->set("UpsamplingCustom" + sampleRate + "Index", index); }

    public static void ddb(A* a, bool v, bool f) { a->set("SignalPolarityInvertGlobally", v); }
    public static void ddc(A* a, bool v, bool f) { a->set("SignalPolarityInvertPerTrack", v); }
    public static void ddf(A* a, bool v, bool f) { a->set("DspRealtimeSetup", v); }
    public static void ddd(A* a, bool v, bool f) { a->set("DspInternalDspOn", v); }
    public static void dde(A* a, bool v, bool f) { a->set("VstPluginsOn", v); }
    public static void ddu(A* a, bool v, bool f) { a->set("UpsamplingR8bPhaseLinear", v); }
    public static void deb(A* a, bool v, bool f) { a->set("VolumeUseSwControl", v); }
    public static void ded(A* a, bool v, bool f) { a->set("VolumeDisableMaxAlert", v); }
    public static void dei(A* a, bool v, bool f) { a->set("OverrideMfrSettings", v); }
    public static void dex(A* a, bool v, bool f) { a->set("DeviceIgnoreFileChannelLayout", v); }
    public static void dev(A* a, bool v, bool f) { a->set("AutoDetectMqaDevices", v); }
    public static void den(A* a, bool v, bool f) { a->set("UpnpAvoidRawPcm", v); }
    public static void deo(A* a, bool v, bool f) { a->set("UpnpGaplessWorkaround", v); }
    public static void dep(A* a, bool v, bool f) { a->set("UpnpBufferCutWorkaround", v); }
    public static void deq(A* a, bool v, bool f) { a->set("ChromecastForceHires", v); }
    public static void dey(A* a, bool v, bool f) { a->set("WasapiUseLargeIoBuffer", v); }
    public static void dfa(A* a, bool v, bool f) { a->set("AsioUseLargeBuffer", v); }
    public static void dfd(A* a, bool v, bool f) { a->set("BridgeMuteChange", v); }
    public static void dfe(A* a, bool v, bool f) { a->set("BridgeMax24bit", v); }

    public static void dda(A* a, uint v, bool f) { a->set("MaxAudioBufferSize", v); }
    public static void ddl(A* a, uint v, bool f) { a->set("UpsamplingSoxFilterLength", v); }
    public static void ddn(A* a, uint v, bool f) { a->set("UpsamplingSoxPhase", v); }
    public static void dej(A* a, uint v, bool f) { a->set("UpnpMaxPcmRateIndex", v); }
    public static void dek(A* a, uint v, bool f) { a->set("UpnpMaxPcmBitdepthIndex", v); }
    public static void dem(A* a, uint v, bool f) { a->set("UpnpMaxChannelsIndex", v); }
    public static void del(A* a, uint v, bool f) { a->set("UpnpMaxDsdRateIndex", v); }
    public static void ddz(A* a, int v, bool f) { a->set("UpsamplingDsdVolumeReduction", v); }
    public static void deu(A* a, int v, bool f) { a->set("DeviceDsd2PcmBoostGain", v); }
    public static void ddk(A* a, double v, bool f) { a->set("UpsamplingSoxBandwidth", v); }
    public static void ddm(A* a, double v, bool f) { a->set("UpsamplingSoxAntiAliasing", v); }
    public static void ddq(A* a, double v, bool f) { a->set("UpsamplingR8bBandwidth", v); }
    public static void ddt(A* a, double v, bool f) { a->set("UpsamplingR8bStopBandAttn", v); }
    public static void dec(A* a, double v, bool f) { a->set("VolumeMaxLevelPercent", v); }

    public static void ddj(A* a, ForceUpsamplingType v, bool f) { a->set("UpsamplingType", (uint)v); }
    public static void ddx(A* a, DsdUpsamplingTarget v, bool f) { a->set("UpsamplingDsdTarget", (uint)v); }
    public static void ddy(A* a, DsdSdmFilterType v, bool f) { a->set("UpsamplingDsdSdmType", (uint)v); }
    public static void ddi(A* a, SampleRateConverterModel v, bool f) { a->set("UpsamplingAlgorithm", (uint)v); }
    public static void dea(A* a, ReplayGainNormalization v, bool f) { a->set("VolumeLevelingType", (uint)v); }
    public static void dew(A* a, MqaDeviceOverride v, bool f) { a->set("MqaDeviceCapabilityOverride", (int)v); }
    public static void det(A* a, A.DopCapability v, bool f) { a->set("DeviceDopCapability", (int)v); }
    public static void dez(A* a, IoInternalBufferSize v, bool f) { a->set("KernelStreamingPlaybackMode", (int)v); }
    public static void dfb(A* a, SampleRateSwitchLatency v, bool f) { a->set("BridgeSampleRateSwitchingLatency", (uint)v); }
    public static void dfc(A* a, SampleRateLimit v, bool f) { a->set("BridgeSampleRateLimit", (uint)v); }

    // The DAC's channel layout: the layout chosen for each of its channels. A list showing the stored layout
    // (its selection is told when the tab is shown or reloaded) or left without a selection changes nothing.
    public static void des(A* a, uint channelIdx, int layoutIdx, bool f) { if (layoutIdx >= 0 && layoutIdx != a->channelLayout(channelIdx)) a->set("DeviceChannelLayout" + channelIdx, layoutIdx); }
    public static void deg(A* a, ulong engine) { a->setLocalAudioEngine(engine); }
}
