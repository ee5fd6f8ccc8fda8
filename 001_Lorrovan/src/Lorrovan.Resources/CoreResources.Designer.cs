namespace Lorrovan.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class CoreResources {
        
        public static string SettingsAppearanceSourceListStartupViewLocalAlbums {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLocalAlbums", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceSourceListStartupViewLocalArtists {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLocalArtists", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceSourceListStartupViewLocalTracks {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLocalTracks", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceSourceListStartupViewTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewTitle", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceSourceListTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListTitle", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceStartProductTour {
            get {
                return ResourceManager.GetString("SettingsAppearanceStartProductTour", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceThemeColorSystem {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeColorSystem", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceThemeColorTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeColorTitle", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceThemeDark {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeDark", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceThemeLang {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeLang", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceThemeLight {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeLight", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceThemeTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceThemeTitle", resourceCulture);
            }
        }
        
        public static string SettingsAppearanceTracksListShowCovers {
            get {
                return ResourceManager.GetString("SettingsAppearanceTracksListShowCovers", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUConfigure {
            get {
                return ResourceManager.GetString("SettingsAudioAUConfigure", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUFx1 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx1", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUFx2 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx2", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUFx3 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx3", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUFx4 {
            get {
                return ResourceManager.GetString("SettingsAudioAUFx4", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUNewAPI {
            get {
                return ResourceManager.GetString("SettingsAudioAUNewAPI", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUTitle {
            get {
                return ResourceManager.GetString("SettingsAudioAUTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUUse {
            get {
                return ResourceManager.GetString("SettingsAudioAUUse", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUVSTNoRealtimeOnRemote {
            get {
                return ResourceManager.GetString("SettingsAudioAUVSTNoRealtimeOnRemote", resourceCulture);
            }
        }
        
        public static string SettingsAudioAUVSTRealtime {
            get {
                return ResourceManager.GetString("SettingsAudioAUVSTRealtime", resourceCulture);
            }
        }
        
        public static string SettingsAudioBridgeLatency {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeLatency", resourceCulture);
            }
        }
        
        public static string SettingsAudioBridgeMaxBitdepth {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeMaxBitdepth", resourceCulture);
            }
        }
        
        public static string SettingsAudioBridgeMaxSplRate {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeMaxSplRate", resourceCulture);
            }
        }
        
        public static string SettingsAudioBridgeTitle {
            get {
                return ResourceManager.GetString("SettingsAudioBridgeTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioBufSize {
            get {
                return ResourceManager.GetString("SettingsAudioBufSize", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharAsioSetup {
            get {
                return ResourceManager.GetString("SettingsAudioCharAsioSetup", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharAsioSetupOpenButton {
            get {
                return ResourceManager.GetString("SettingsAudioCharAsioSetupOpenButton", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharAudioChannels {
            get {
                return ResourceManager.GetString("SettingsAudioCharAudioChannels", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharChromecastForceHires {
            get {
                return ResourceManager.GetString("SettingsAudioCharChromecastForceHires", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharDeviceName {
            get {
                return ResourceManager.GetString("SettingsAudioCharDeviceName", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharDeviceType {
            get {
                return ResourceManager.GetString("SettingsAudioCharDeviceType", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharDsdBoost {
            get {
                return ResourceManager.GetString("SettingsAudioCharDsdBoost", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharDsdRates {
            get {
                return ResourceManager.GetString("SettingsAudioCharDsdRates", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharIgnoreFileChannelLayout {
            get {
                return ResourceManager.GetString("SettingsAudioCharIgnoreFileChannelLayout", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharMqa {
            get {
                return ResourceManager.GetString("SettingsAudioCharMqa", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharMqaAuto {
            get {
                return ResourceManager.GetString("SettingsAudioCharMqaAuto", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharNativeDsd {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsd", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharNativeDsdDoP1_0 {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsdDoP1_0", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharNativeDsdDOP1_1 {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsdDOP1_1", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharNativeDsdNone {
            get {
                return ResourceManager.GetString("SettingsAudioCharNativeDsdNone", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharPcmRates {
            get {
                return ResourceManager.GetString("SettingsAudioCharPcmRates", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharStereoOnly {
            get {
                return ResourceManager.GetString("SettingsAudioCharStereoOnly", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharUpnpAvoidRawPcm {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpAvoidRawPcm", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharUpnpBufferCutWorkaround {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpBufferCutWorkaround", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharUpnpDsdMax {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpDsdMax", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharUpnpGaplessWorkaround {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpGaplessWorkaround", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharUpnpPcmBitdepth {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpPcmBitdepth", resourceCulture);
            }
        }
        
        public static string SettingsAudioCharUpnpPcmMax {
            get {
                return ResourceManager.GetString("SettingsAudioCharUpnpPcmMax", resourceCulture);
            }
        }
        
        public static string SettingsAudioComputerCpuLoad {
            get {
                return ResourceManager.GetString("SettingsAudioComputerCpuLoad", resourceCulture);
            }
        }
        
        public static string SettingsAudioComputerRamTitle {
            get {
                return ResourceManager.GetString("SettingsAudioComputerRamTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioComputerTitle {
            get {
                return ResourceManager.GetString("SettingsAudioComputerTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacInput {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacInput_ChannelsLayout {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_ChannelsLayout", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacInput_DevCapabilities {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_DevCapabilities", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacInput_Freq {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_Freq", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacInput_FreqswDsd {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_FreqswDsd", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacInput_LowLevel {
            get {
                return ResourceManager.GetString("SettingsAudioDacInput_LowLevel", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacNoDevice {
            get {
                return ResourceManager.GetString("SettingsAudioDacNoDevice", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacOverrideMfr {
            get {
                return ResourceManager.GetString("SettingsAudioDacOverrideMfr", resourceCulture);
            }
        }
        
        public static string SettingsAudioDacVolCtrl {
            get {
                return ResourceManager.GetString("SettingsAudioDacVolCtrl", resourceCulture);
            }
        }
        
        public static string SettingsAudioDevAsio {
            get {
                return ResourceManager.GetString("SettingsAudioDevAsio", resourceCulture);
            }
        }
        
        public static string SettingsAudioDevCharTitle {
            get {
                return ResourceManager.GetString("SettingsAudioDevCharTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioDevLocal {
            get {
                return ResourceManager.GetString("SettingsAudioDevLocal", resourceCulture);
            }
        }
        
        public static string SettingsAudioDevUpnp {
            get {
                return ResourceManager.GetString("SettingsAudioDevUpnp", resourceCulture);
            }
        }
        
        public static string SettingsAudioDevWasapi {
            get {
                return ResourceManager.GetString("SettingsAudioDevWasapi", resourceCulture);
            }
        }
        
        public static string SettingsAudioDisabledOnPlayback {
            get {
                return ResourceManager.GetString("SettingsAudioDisabledOnPlayback", resourceCulture);
            }
        }
        
        public static string SettingsAudioDisableMaxVolumeAlert {
            get {
                return ResourceManager.GetString("SettingsAudioDisableMaxVolumeAlert", resourceCulture);
            }
        }
        
        public static string SettingsAudioDsdRates {
            get {
                return ResourceManager.GetString("SettingsAudioDsdRates", resourceCulture);
            }
        }
        
        public static string SettingsAudioDsdSectionTitle {
            get {
                return ResourceManager.GetString("SettingsAudioDsdSectionTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioDsp_Use {
            get {
                return ResourceManager.GetString("SettingsAudioDsp_Use", resourceCulture);
            }
        }
        
        public static string SettingsAudioDspTitle {
            get {
                return ResourceManager.GetString("SettingsAudioDspTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioFxInternalEqUse {
            get {
                return ResourceManager.GetString("SettingsAudioFxInternalEqUse", resourceCulture);
            }
        }
        
        public static string SettingsAudioLoadingBufferTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLoadingBufferTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioLoadingNarrowTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLoadingNarrowTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioLoadingTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLoadingTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelAlsaOptimTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelAlsaOptimTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelAsioMaxBuf {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelAsioMaxBuf", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelBuffer {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelBuffer", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelDirectMode {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelDirectMode", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelHogMode {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelHogMode", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelIntMode {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntMode", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelIntModeType {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntModeType", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelIntModeType1 {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntModeType1", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelIntModeType2 {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelIntModeType2", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelKSOptimTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelKSOptimTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelLargeCoreIo {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelLargeCoreIo", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelMute {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelMute", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelOptimHigh {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelOptimHigh", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelOptimMax {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelOptimMax", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelOptimStd {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelOptimStd", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioLowLevelWasapiIoMaxTitle {
            get {
                return ResourceManager.GetString("SettingsAudioLowLevelWasapiIoMaxTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioMqaDecoder {
            get {
                return ResourceManager.GetString("SettingsAudioMqaDecoder", resourceCulture);
            }
        }
        
        public static string SettingsAudioMqaNot {
            get {
                return ResourceManager.GetString("SettingsAudioMqaNot", resourceCulture);
            }
        }
        
        public static string SettingsAudioMqaRenderer {
            get {
                return ResourceManager.GetString("SettingsAudioMqaRenderer", resourceCulture);
            }
        }
        
        public static string SettingsAudioMqaSectionTitle {
            get {
                return ResourceManager.GetString("SettingsAudioMqaSectionTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioNetworkRescan {
            get {
                return ResourceManager.GetString("SettingsAudioNetworkRescan", resourceCulture);
            }
        }
        
        public static string SettingsAudioNetworkTitle {
            get {
                return ResourceManager.GetString("SettingsAudioNetworkTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioNoDsd {
            get {
                return ResourceManager.GetString("SettingsAudioNoDsd", resourceCulture);
            }
        }
        
        public static string SettingsAudioOsOptAudioEngine {
            get {
                return ResourceManager.GetString("SettingsAudioOsOptAudioEngine", resourceCulture);
            }
        }
        
        public static string SettingsAudioOsOptChangeAudioEngine {
            get {
                return ResourceManager.GetString("SettingsAudioOsOptChangeAudioEngine", resourceCulture);
            }
        }
        
        public static string SettingsAudioOsOptTitle {
            get {
                return ResourceManager.GetString("SettingsAudioOsOptTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioOutputDeviceTitle {
            get {
                return ResourceManager.GetString("SettingsAudioOutputDeviceTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioPage {
            get {
                return ResourceManager.GetString("SettingsAudioPage", resourceCulture);
            }
        }
        
        public static string SettingsAudioPcmRates {
            get {
                return ResourceManager.GetString("SettingsAudioPcmRates", resourceCulture);
            }
        }
        
        public static string SettingsAudioPluginsTitle {
            get {
                return ResourceManager.GetString("SettingsAudioPluginsTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioPolarityGlobal {
            get {
                return ResourceManager.GetString("SettingsAudioPolarityGlobal", resourceCulture);
            }
        }
        
        public static string SettingsAudioPolarityPerTrack {
            get {
                return ResourceManager.GetString("SettingsAudioPolarityPerTrack", resourceCulture);
            }
        }
        
        public static string SettingsAudioPolarityTitle {
            get {
                return ResourceManager.GetString("SettingsAudioPolarityTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioProcessingNotImplemented {
            get {
                return ResourceManager.GetString("SettingsAudioProcessingNotImplemented", resourceCulture);
            }
        }
        
        public static string SettingsAudioProcessingPath {
            get {
                return ResourceManager.GetString("SettingsAudioProcessingPath", resourceCulture);
            }
        }
        
        public static string SettingsAudioSelectDeviceFooter {
            get {
                return ResourceManager.GetString("SettingsAudioSelectDeviceFooter", resourceCulture);
            }
        }
        
        public static string SettingsAudioSelectDeviceTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSelectDeviceTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioSelectLocalEngineFooter {
            get {
                return ResourceManager.GetString("SettingsAudioSelectLocalEngineFooter", resourceCulture);
            }
        }
        
        public static string SettingsAudioSelectLocalEngineTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSelectLocalEngineTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioSelectNetworkFooter {
            get {
                return ResourceManager.GetString("SettingsAudioSelectNetworkFooter", resourceCulture);
            }
        }
        
        public static string SettingsAudioSelectNetworkTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSelectNetworkTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioSwVolumeTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSwVolumeTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioSysOptTitle {
            get {
                return ResourceManager.GetString("SettingsAudioSysOptTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsamplingAlgoSettings {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingAlgoSettings", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsamplingDsdModulatorSettings {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingDsdModulatorSettings", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsamplingRule {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingRule", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsamplingWideTitle {
            get {
                return ResourceManager.GetString("SettingsAudioUpsamplingWideTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplAlgoR8brain {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplAlgoR8brain", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplAlgoSox {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplAlgoSox", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplAlgoTitle {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplAlgoTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom176_4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom176_4", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom192 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom192", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom352_8 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom352_8", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom384 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom384", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom44_1 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom44_1", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom48 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom48", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom88_2 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom88_2", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomFrom96 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomFrom96", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplCustomSection {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplCustomSection", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdA4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA4", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdA5 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA5", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdA6 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA6", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdA7 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA7", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdA8 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdA8", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdB4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB4", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdB5 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB5", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdB6 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB6", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdB7 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB7", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdB8 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdB8", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdC {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdC", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdSafeVolumeReduction {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdSafeVolumeReduction", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdSdmTypeName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdSdmTypeName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdTargetName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdTargetName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolm1 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm1", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolm2 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm2", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolm3 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm3", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolm4 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm4", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolm5 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm5", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolm6 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolm6", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplDsdVolNone {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplDsdVolNone", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplPhaseLinearHint {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplPhaseLinearHint", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplPhaseMinHint {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplPhaseMinHint", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplR8bBandwidthName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bBandwidthName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplR8bPhaseLinear {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bPhaseLinear", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplR8bPhaseMin {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bPhaseMin", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplR8bPhaseName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bPhaseName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplR8bStopAttnName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplR8bStopAttnName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplSoxBandwidthName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxBandwidthName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplSoxFilterAAName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxFilterAAName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplSoxFilterLenName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxFilterLenName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplSoxFilterPhaseName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplSoxFilterPhaseName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypeCustom {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypeCustom", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypeMax {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypeMax", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypeName {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypeName", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypeNone {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypeNone", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypePowerTwo {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypePowerTwo", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypeToDsd {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypeToDsd", resourceCulture);
            }
        }
        
        public static string SettingsAudioUpsplTypeX2 {
            get {
                return ResourceManager.GetString("SettingsAudioUpsplTypeX2", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolume0 {
            get {
                return ResourceManager.GetString("SettingsAudioVolume0", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolume100 {
            get {
                return ResourceManager.GetString("SettingsAudioVolume100", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeBatchReplayGain {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeBatchReplayGain", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeLevelingType {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeLevelingType", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeLevellingByAlbum {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeLevellingByAlbum", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeLevellingByTrack {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeLevellingByTrack", resourceCulture);
            }
        }
    }
}
