namespace Lorrovan.Resources {
    internal partial class CoreResources {
        
        internal static string SettingsAppearanceSourceListStartupViewFavoriteAlbums {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteAlbums", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewFavoriteArtists {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteArtists", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewFavoritePodcasts {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoritePodcasts", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewFavoriteRadios {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteRadios", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewFavoriteTracks {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteTracks", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLastView {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLastView", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLibraryAlbumsOrigin {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLibraryAlbumsOrigin", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLibraryArtistsOrigin {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLibraryArtistsOrigin", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLibraryTracksOrigin {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLibraryTracksOrigin", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLocalAlbums {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLocalAlbums", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLocalArtists {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLocalArtists", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewLocalTracks {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLocalTracks", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListStartupViewTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceSourceListTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceStartProductTour {
            get {
                return ResourceManager.GetString("SettingsAppearanceStartProductTour", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceThemeColorSystem {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeColorSystem", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceThemeColorTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeColorTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceThemeDark {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeDark", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceThemeLang {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeLang", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceThemeLight {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeLight", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceThemeTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAppearanceTracksListShowCovers {
            get {
                return ResourceManager.GetString("SettingsAppearanceTracksListShowCovers", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUConfigure {
            get {
                return ResourceManager.GetString("SettingsAudioAUConfigure", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUFx1 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx1", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUFx2 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx2", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUFx3 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx3", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUFx4 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx4", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUNewAPI {
            get {
                return ResourceManager.GetString("SettingsAudioAUNewAPI", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUTitle {
            get {
                return ResourceManager.GetString("SettingsAudioAUTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUUse {
            get {
                return ResourceManager.GetString("SettingsAudioAUUse", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUVSTNoRealtimeOnRemote {
            get {
                return ResourceManager.GetString("SettingsAudioAUVSTNoRealtimeOnRemote", resourceCulture);
            }
        }
        
        internal static string SettingsAudioAUVSTRealtime {
            get {
                return ResourceManager.GetString("SettingsAudioAUVSTRealtime", resourceCulture);
            }
        }
        
        internal static string SettingsAudioBridgeLatency {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeLatency", resourceCulture);
            }
        }
        
        internal static string SettingsAudioBridgeMaxBitdepth {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeMaxBitdepth", resourceCulture);
            }
        }
        
        internal static string SettingsAudioBridgeMaxSplRate {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeMaxSplRate", resourceCulture);
            }
        }
        
        internal static string SettingsAudioBridgeTitle {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioBufSize {
            get {
                return ResourceManager.GetString("SettingsAudioBufSize", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharAsioSetup {
            get {
                return ResourceManager.GetString("SettingsAudioCharAsioSetup", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharAsioSetupOpenButton {
            get {
                return ResourceManager.GetString("SettingsAudioCharAsioSetupOpenButton", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharAudioChannels {
            get {
                return ResourceManager.GetString("SettingsAudioCharAudioChannels", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharChromecastForceHires {
            get {
                return ResourceManager.GetString("SettingsAudioCharChromecastForceHires", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharDeviceName {
            get {
                return ResourceManager.GetString("SettingsAudioCharDeviceName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharDeviceType {
            get {
                return ResourceManager.GetString("SettingsAudioCharDeviceType", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharDsdBoost {
            get {
                return ResourceManager.GetString("SettingsAudioCharDsdBoost", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharDsdRates {
            get {
                return ResourceManager.GetString("SettingsAudioCharDsdRates", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharIgnoreFileChannelLayout {
            get {
                return ResourceManager.GetString("SettingsAudioCharIgnoreFileChannelLayout", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharMqa {
            get {
                return ResourceManager.GetString("SettingsAudioCharMqa", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharMqaAuto {
            get {
                return ResourceManager.GetString("SettingsAudioCharMqaAuto", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharNativeDsd {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsd", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharNativeDsdDoP1_0 {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsdDoP1_0", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharNativeDsdDOP1_1 {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsdDOP1_1", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharNativeDsdNone {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsdNone", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharPcmRates {
            get {
                return ResourceManager.GetString("SettingsAudioCharPcmRates", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharStereoOnly {
            get {
                return ResourceManager.GetString("SettingsAudioCharStereoOnly", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharUpnpAvoidRawPcm {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpAvoidRawPcm", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharUpnpBufferCutWorkaround {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpBufferCutWorkaround", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharUpnpDsdMax {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpDsdMax", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharUpnpGaplessWorkaround {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpGaplessWorkaround", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharUpnpPcmBitdepth {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpPcmBitdepth", resourceCulture);
            }
        }
        
        internal static string SettingsAudioCharUpnpPcmMax {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpPcmMax", resourceCulture);
            }
        }
        
        internal static string SettingsAudioComputerCpuLoad {
            get {
                return ResourceManager.GetString("SettingsAudioComputerCpuLoad", resourceCulture);
            }
        }
        
        internal static string SettingsAudioComputerRamTitle {
            get {
                return ResourceManager.GetString("SettingsAudioComputerRamTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioComputerTitle {
            get {
                return ResourceManager.GetString("SettingsAudioComputerTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacInput {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacInput_ChannelsLayout {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_ChannelsLayout", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacInput_DevCapabilities {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_DevCapabilities", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacInput_Freq {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_Freq", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacInput_FreqswDsd {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_FreqswDsd", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacInput_LowLevel {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_LowLevel", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacNoDevice {
            get {
                return ResourceManager.GetString("SettingsAudioDacNoDevice", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacOverrideMfr {
            get {
                return ResourceManager.GetString("SettingsAudioDacOverrideMfr", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDacVolCtrl {
            get {
                return ResourceManager.GetString("SettingsAudioDacVolCtrl", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDevAsio {
            get {
                return ResourceManager.GetString("SettingsAudioDevAsio", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDevCharTitle {
            get {
                return ResourceManager.GetString("SettingsAudioDevCharTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDevLocal {
            get {
                return ResourceManager.GetString("SettingsAudioDevLocal", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDevUpnp {
            get {
                return ResourceManager.GetString("SettingsAudioDevUpnp", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDevWasapi {
            get {
                return ResourceManager.GetString("SettingsAudioDevWasapi", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDisabledOnPlayback {
            get {
                return ResourceManager.GetString("SettingsAudioDisabledOnPlayback", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDisableMaxVolumeAlert {
            get {
                return ResourceManager.GetString("SettingsAudioDisableMaxVolumeAlert", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDsdRates {
            get {
                return ResourceManager.GetString("SettingsAudioDsdRates", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDsdSectionTitle {
            get {
                return ResourceManager.GetString("SettingsAudioDsdSectionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDsp_Use {
            get {
                return ResourceManager.GetString("SettingsAudioDsp_Use", resourceCulture);
            }
        }
        
        internal static string SettingsAudioDspTitle {
            get {
                return ResourceManager.GetString("SettingsAudioDspTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioFxInternalEqUse {
            get {
                return ResourceManager.GetString("SettingsAudioFxInternalEqUse", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLoadingBufferTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLoadingBufferTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLoadingNarrowTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLoadingNarrowTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLoadingTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLoadingTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelAlsaOptimTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelAlsaOptimTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelAsioMaxBuf {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelAsioMaxBuf", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelBuffer {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelBuffer", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelDirectMode {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelDirectMode", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelHogMode {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelHogMode", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelIntMode {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntMode", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelIntModeType {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntModeType", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelIntModeType1 {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntModeType1", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelIntModeType2 {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntModeType2", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelKSOptimTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelKSOptimTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelLargeCoreIo {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelLargeCoreIo", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelMute {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelMute", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelOptimHigh {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelOptimHigh", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelOptimMax {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelOptimMax", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelOptimStd {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelOptimStd", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioLowLevelWasapiIoMaxTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelWasapiIoMaxTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioMqaDecoder {
            get {
                return ResourceManager.GetString("SettingsAudioMqaDecoder", resourceCulture);
            }
        }
        
        internal static string SettingsAudioMqaNot {
            get {
                return ResourceManager.GetString("SettingsAudioMqaNot", resourceCulture);
            }
        }
        
        internal static string SettingsAudioMqaRenderer {
            get {
                return ResourceManager.GetString("SettingsAudioMqaRenderer", resourceCulture);
            }
        }
        
        internal static string SettingsAudioMqaSectionTitle {
            get {
                return ResourceManager.GetString("SettingsAudioMqaSectionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioNetworkRescan {
            get {
                return ResourceManager.GetString("SettingsAudioNetworkRescan", resourceCulture);
            }
        }
        
        internal static string SettingsAudioNetworkTitle {
            get {
                return ResourceManager.GetString("SettingsAudioNetworkTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioNoDsd {
            get {
                return ResourceManager.GetString("SettingsAudioNoDsd", resourceCulture);
            }
        }
        
        internal static string SettingsAudioOsOptAudioEngine {
            get {
                return ResourceManager.GetString("SettingsAudioOsOptAudioEngine", resourceCulture);
            }
        }
        
        internal static string SettingsAudioOsOptChangeAudioEngine {
            get {
                return ResourceManager.GetString("SettingsAudioOsOptChangeAudioEngine", resourceCulture);
            }
        }
        
        internal static string SettingsAudioOsOptTitle {
            get {
                return ResourceManager.GetString("SettingsAudioOsOptTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioOutputDeviceTitle {
            get {
                return ResourceManager.GetString("SettingsAudioOutputDeviceTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioPage {
            get {
                return ResourceManager.GetString("SettingsAudioPage", resourceCulture);
            }
        }
        
        internal static string SettingsAudioPcmRates {
            get {
                return ResourceManager.GetString("SettingsAudioPcmRates", resourceCulture);
            }
        }
        
        internal static string SettingsAudioPluginsTitle {
            get {
                return ResourceManager.GetString("SettingsAudioPluginsTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioPolarityGlobal {
            get {
                return ResourceManager.GetString("SettingsAudioPolarityGlobal", resourceCulture);
            }
        }
        
        internal static string SettingsAudioPolarityPerTrack {
            get {
                return ResourceManager.GetString("SettingsAudioPolarityPerTrack", resourceCulture);
            }
        }
        
        internal static string SettingsAudioPolarityTitle {
            get {
                return ResourceManager.GetString("SettingsAudioPolarityTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioProcessingNotImplemented {
            get {
                return ResourceManager.GetString("SettingsAudioProcessingNotImplemented", resourceCulture);
            }
        }
        
        internal static string SettingsAudioProcessingPath {
            get {
                return ResourceManager.GetString("SettingsAudioProcessingPath", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSelectDeviceFooter {
            get {
                return ResourceManager.GetString("SettingsAudioSelectDeviceFooter", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSelectDeviceTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSelectDeviceTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSelectLocalEngineFooter {
            get {
                return ResourceManager.GetString("SettingsAudioSelectLocalEngineFooter", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSelectLocalEngineTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSelectLocalEngineTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSelectNetworkFooter {
            get {
                return ResourceManager.GetString("SettingsAudioSelectNetworkFooter", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSelectNetworkTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSelectNetworkTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSwVolumeTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSwVolumeTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioSysOptTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSysOptTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsamplingAlgoSettings {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingAlgoSettings", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsamplingDsdModulatorSettings {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingDsdModulatorSettings", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsamplingRule {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingRule", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsamplingWideTitle {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingWideTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplAlgoR8brain {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplAlgoR8brain", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplAlgoSox {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplAlgoSox", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplAlgoTitle {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplAlgoTitle", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom176_4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom176_4", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom192 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom192", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom352_8 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom352_8", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom384 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom384", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom44_1 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom44_1", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom48 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom48", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom88_2 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom88_2", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomFrom96 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom96", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplCustomSection {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomSection", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdA4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA4", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdA5 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA5", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdA6 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA6", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdA7 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA7", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdA8 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA8", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdB4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB4", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdB5 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB5", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdB6 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB6", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdB7 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB7", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdB8 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB8", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdC {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdC", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdSafeVolumeReduction {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdSafeVolumeReduction", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdSdmTypeName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdSdmTypeName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdTargetName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdTargetName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolm1 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm1", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolm2 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm2", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolm3 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm3", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolm4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm4", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolm5 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm5", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolm6 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm6", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplDsdVolNone {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolNone", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplPhaseLinearHint {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplPhaseLinearHint", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplPhaseMinHint {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplPhaseMinHint", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplR8bBandwidthName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bBandwidthName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplR8bPhaseLinear {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bPhaseLinear", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplR8bPhaseMin {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bPhaseMin", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplR8bPhaseName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bPhaseName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplR8bStopAttnName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bStopAttnName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplSoxBandwidthName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxBandwidthName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplSoxFilterAAName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxFilterAAName", resourceCulture);
            }
        }
        
        internal static string SettingsAudioUpsplSoxFilterLenName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxFilterLenName", resourceCulture);
            }
        }
    }
}
