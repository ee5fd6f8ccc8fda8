namespace Lorrovan.Resources {
    internal partial class CoreResources {
        
        internal static string SettingsMiscAppUpdatesFreq {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdatesFreq", resourceCulture);
            }
        }
        
        internal static string SettingsMiscAppUpdDaily {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdDaily", resourceCulture);
            }
        }
        
        internal static string SettingsMiscAppUpdMonthly {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdMonthly", resourceCulture);
            }
        }
        
        internal static string SettingsMiscAppUpdNone {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdNone", resourceCulture);
            }
        }
        
        internal static string SettingsMiscAppUpdWeekly {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdWeekly", resourceCulture);
            }
        }
        
        internal static string SettingsMiscKeyCtrlTitle {
            get {
                return ResourceManager.GetString("SettingsMiscKeyCtrlTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMiscMediaKeys {
            get {
                return ResourceManager.GetString("SettingsMiscMediaKeys", resourceCulture);
            }
        }
        
        internal static string SettingsMiscMediaKeysVolCtrl {
            get {
                return ResourceManager.GetString("SettingsMiscMediaKeysVolCtrl", resourceCulture);
            }
        }
        
        internal static string SettingsMiscOthersScreenSleep {
            get {
                return ResourceManager.GetString("SettingsMiscOthersScreenSleep", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountActivateRemoteLogs {
            get {
                return ResourceManager.GetString("SettingsMyAccountActivateRemoteLogs", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountContactUsButton {
            get {
                return ResourceManager.GetString("SettingsMyAccountContactUsButton", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDebugLogShowFile {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogShowFile", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDebugLogShowFolder {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogShowFolder", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDebugLogStart {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStart", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDebugLogStartMsgText {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStartMsgText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDebugLogStartMsgTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStartMsgTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDebugLogStop {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStop", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDisconnect {
            get {
                return ResourceManager.GetString("SettingsMyAccountDisconnect", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDisconnectConfirm {
            get {
                return ResourceManager.GetString("SettingsMyAccountDisconnectConfirm", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspBuy {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspBuy", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspDisabledRestartText {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspDisabledRestartText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspEnabledRestartText {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspEnabledRestartText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspOptionTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspOptionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspRestartLaterButton {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspRestartLaterButton", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspRestartNowButton {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspRestartNowButton", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspStartTrial {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspStartTrial", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspStatusPurchased {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspStatusPurchased", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspStatusTrial {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspStatusTrial", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspStatusTrialExpired {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspStatusTrialExpired", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspTrialStartedRestart {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspTrialStartedRestart", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountDspTrialStartError {
            get {
                return ResourceManager.GetString("SettingsMyAccountDspTrialStartError", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountExpDatePrefix {
            get {
                return ResourceManager.GetString("SettingsMyAccountExpDatePrefix", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountForumButton {
            get {
                return ResourceManager.GetString("SettingsMyAccountForumButton", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountHelpSubtitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountHelpSubtitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountHelpTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountHelpTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountMailSeparatorLine {
            get {
                return ResourceManager.GetString("SettingsMyAccountMailSeparatorLine", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountManageTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountManageTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountOfflineReconnect {
            get {
                return ResourceManager.GetString("SettingsMyAccountOfflineReconnect", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountOfflineTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountOfflineTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountOriginLicenseInfo {
            get {
                return ResourceManager.GetString("SettingsMyAccountOriginLicenseInfo", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountOriginLicenseInfoNumber {
            get {
                return ResourceManager.GetString("SettingsMyAccountOriginLicenseInfoNumber", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountPage {
            get {
                return ResourceManager.GetString("SettingsMyAccountPage", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountPageTitleName {
            get {
                return ResourceManager.GetString("SettingsMyAccountPageTitleName", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountStatusActive {
            get {
                return ResourceManager.GetString("SettingsMyAccountStatusActive", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountStatusTrial {
            get {
                return ResourceManager.GetString("SettingsMyAccountStatusTrial", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountTrialCountdown {
            get {
                return ResourceManager.GetString("SettingsMyAccountTrialCountdown", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountTrialCountdownPrefix {
            get {
                return ResourceManager.GetString("SettingsMyAccountTrialCountdownPrefix", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateErrorText {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateErrorText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateExceptionText {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateExceptionText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateLinuxText {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateLinuxText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateQnapText {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateQnapText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdatesTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdatesTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateSynologyText {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateSynologyText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateUpdatingText {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateUpdatingText", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountUpdateUpdatingTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountUpdateUpdatingTitle", resourceCulture);
            }
        }
        
        internal static string SettingsMyAccountVersionPrefix {
            get {
                return ResourceManager.GetString("SettingsMyAccountVersionPrefix", resourceCulture);
            }
        }
        
        internal static string SettingsNoDSPActive {
            get {
                return ResourceManager.GetString("SettingsNoDSPActive", resourceCulture);
            }
        }
        
        internal static string SettingsNormalPolarity {
            get {
                return ResourceManager.GetString("SettingsNormalPolarity", resourceCulture);
            }
        }
        
        internal static string SettingsNoTrackPlaying {
            get {
                return ResourceManager.GetString("SettingsNoTrackPlaying", resourceCulture);
            }
        }
        
        internal static string SettingsParamEqPopupTitle {
            get {
                return ResourceManager.GetString("SettingsParamEqPopupTitle", resourceCulture);
            }
        }
        
        internal static string SettingsPerTrackPolarity {
            get {
                return ResourceManager.GetString("SettingsPerTrackPolarity", resourceCulture);
            }
        }
        
        internal static string SettingsPluginsTitle {
            get {
                return ResourceManager.GetString("SettingsPluginsTitle", resourceCulture);
            }
        }
        
        internal static string SettingsProcessingParamEqActive {
            get {
                return ResourceManager.GetString("SettingsProcessingParamEqActive", resourceCulture);
            }
        }
        
        internal static string SettingsProcessingRealtimeSummary {
            get {
                return ResourceManager.GetString("SettingsProcessingRealtimeSummary", resourceCulture);
            }
        }
        
        internal static string SettingsProcessingSummary {
            get {
                return ResourceManager.GetString("SettingsProcessingSummary", resourceCulture);
            }
        }
        
        internal static string SettingsReindexDone {
            get {
                return ResourceManager.GetString("SettingsReindexDone", resourceCulture);
            }
        }
        
        internal static string SettingsReindexingDbTitle {
            get {
                return ResourceManager.GetString("SettingsReindexingDbTitle", resourceCulture);
            }
        }
        
        internal static string SettingsReindexingDbWaitText {
            get {
                return ResourceManager.GetString("SettingsReindexingDbWaitText", resourceCulture);
            }
        }
        
        internal static string SettingsRevokeLicenseText {
            get {
                return ResourceManager.GetString("SettingsRevokeLicenseText", resourceCulture);
            }
        }
        
        internal static string SettingsRevokeLicenseTitle {
            get {
                return ResourceManager.GetString("SettingsRevokeLicenseTitle", resourceCulture);
            }
        }
        
        internal static string SettingsScreenSleepAllowed {
            get {
                return ResourceManager.GetString("SettingsScreenSleepAllowed", resourceCulture);
            }
        }
        
        internal static string SettingsScreenSleepDisabled {
            get {
                return ResourceManager.GetString("SettingsScreenSleepDisabled", resourceCulture);
            }
        }
        
        internal static string SettingsScreenSleepLabel {
            get {
                return ResourceManager.GetString("SettingsScreenSleepLabel", resourceCulture);
            }
        }
        
        internal static string SettingsSortAddCriteria {
            get {
                return ResourceManager.GetString("SettingsSortAddCriteria", resourceCulture);
            }
        }
        
        internal static string SettingsSortAlbumsGroupTitle {
            get {
                return ResourceManager.GetString("SettingsSortAlbumsGroupTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSortArtistCriteria {
            get {
                return ResourceManager.GetString("SettingsSortArtistCriteria", resourceCulture);
            }
        }
        
        internal static string SettingsSortArtists {
            get {
                return ResourceManager.GetString("SettingsSortArtists", resourceCulture);
            }
        }
        
        internal static string SettingsSortBakingButton {
            get {
                return ResourceManager.GetString("SettingsSortBakingButton", resourceCulture);
            }
        }
        
        internal static string SettingsSortCriteriaHeader {
            get {
                return ResourceManager.GetString("SettingsSortCriteriaHeader", resourceCulture);
            }
        }
        
        internal static string SettingsSortFavoriteAlbums {
            get {
                return ResourceManager.GetString("SettingsSortFavoriteAlbums", resourceCulture);
            }
        }
        
        internal static string SettingsSortFavoriteArtists {
            get {
                return ResourceManager.GetString("SettingsSortFavoriteArtists", resourceCulture);
            }
        }
        
        internal static string SettingsSortFavoriteRadios {
            get {
                return ResourceManager.GetString("SettingsSortFavoriteRadios", resourceCulture);
            }
        }
        
        internal static string SettingsSortFavoriteTracks {
            get {
                return ResourceManager.GetString("SettingsSortFavoriteTracks", resourceCulture);
            }
        }
        
        internal static string SettingsSortKeysRecomputePopupText {
            get {
                return ResourceManager.GetString("SettingsSortKeysRecomputePopupText", resourceCulture);
            }
        }
        
        internal static string SettingsSortKeysRecomputePopupTitle {
            get {
                return ResourceManager.GetString("SettingsSortKeysRecomputePopupTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSortLocalAlbumsTitle {
            get {
                return ResourceManager.GetString("SettingsSortLocalAlbumsTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSortLocalRecentlyAddedTitle {
            get {
                return ResourceManager.GetString("SettingsSortLocalRecentlyAddedTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSortLocalTracksTitle {
            get {
                return ResourceManager.GetString("SettingsSortLocalTracksTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSortManualPlaylists {
            get {
                return ResourceManager.GetString("SettingsSortManualPlaylists", resourceCulture);
            }
        }
        
        internal static string SettingsSortOrderAscending {
            get {
                return ResourceManager.GetString("SettingsSortOrderAscending", resourceCulture);
            }
        }
        
        internal static string SettingsSortOrderDescending {
            get {
                return ResourceManager.GetString("SettingsSortOrderDescending", resourceCulture);
            }
        }
        
        internal static string SettingsSortReorderButton {
            get {
                return ResourceManager.GetString("SettingsSortReorderButton", resourceCulture);
            }
        }
        
        internal static string SettingsSortRevertButton {
            get {
                return ResourceManager.GetString("SettingsSortRevertButton", resourceCulture);
            }
        }
        
        internal static string SettingsSortSaveForAllButton {
            get {
                return ResourceManager.GetString("SettingsSortSaveForAllButton", resourceCulture);
            }
        }
        
        internal static string SettingsSortStreamingAlbums {
            get {
                return ResourceManager.GetString("SettingsSortStreamingAlbums", resourceCulture);
            }
        }
        
        internal static string SettingsSortStreamingPlaylists {
            get {
                return ResourceManager.GetString("SettingsSortStreamingPlaylists", resourceCulture);
            }
        }
        
        internal static string SettingsSortStreamingPlaylistsTitle {
            get {
                return ResourceManager.GetString("SettingsSortStreamingPlaylistsTitle", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingAccountNamePrefix {
            get {
                return ResourceManager.GetString("SettingsStreamingAccountNamePrefix", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingAutoplay {
            get {
                return ResourceManager.GetString("SettingsStreamingAutoplay", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingConnected {
            get {
                return ResourceManager.GetString("SettingsStreamingConnected", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingDisconnected {
            get {
                return ResourceManager.GetString("SettingsStreamingDisconnected", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingEditorialPrefix {
            get {
                return ResourceManager.GetString("SettingsStreamingEditorialPrefix", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingLastfmSubtitle {
            get {
                return ResourceManager.GetString("SettingsStreamingLastfmSubtitle", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingLastfmTitle {
            get {
                return ResourceManager.GetString("SettingsStreamingLastfmTitle", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingPage {
            get {
                return ResourceManager.GetString("SettingsStreamingPage", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingPageSubtitle {
            get {
                return ResourceManager.GetString("SettingsStreamingPageSubtitle", resourceCulture);
            }
        }
        
        internal static string SettingsStreamingPageTitle {
            get {
                return ResourceManager.GetString("SettingsStreamingPageTitle", resourceCulture);
            }
        }
        
        internal static string SettingsStrmConnect {
            get {
                return ResourceManager.GetString("SettingsStrmConnect", resourceCulture);
            }
        }
        
        internal static string SettingsStrmDisconnect {
            get {
                return ResourceManager.GetString("SettingsStrmDisconnect", resourceCulture);
            }
        }
        
        internal static string SettingsStrmLoginFailed {
            get {
                return ResourceManager.GetString("SettingsStrmLoginFailed", resourceCulture);
            }
        }
        
        internal static string SettingsStrmLoginLabel {
            get {
                return ResourceManager.GetString("SettingsStrmLoginLabel", resourceCulture);
            }
        }
        
        internal static string SettingsStrmLoginTitle {
            get {
                return ResourceManager.GetString("SettingsStrmLoginTitle", resourceCulture);
            }
        }
        
        internal static string SettingsStrmPasswordLabel {
            get {
                return ResourceManager.GetString("SettingsStrmPasswordLabel", resourceCulture);
            }
        }
        
        internal static string SettingsStrmPromoGetButton {
            get {
                return ResourceManager.GetString("SettingsStrmPromoGetButton", resourceCulture);
            }
        }
        
        internal static string SettingsStrmPromoQobuz {
            get {
                return ResourceManager.GetString("SettingsStrmPromoQobuz", resourceCulture);
            }
        }
        
        internal static string SettingsStrmPromoTidal {
            get {
                return ResourceManager.GetString("SettingsStrmPromoTidal", resourceCulture);
            }
        }
        
        internal static string SettingsStrmQualLabel {
            get {
                return ResourceManager.GetString("SettingsStrmQualLabel", resourceCulture);
            }
        }
        
        internal static string SettingsStrmVoucherRetrieving {
            get {
                return ResourceManager.GetString("SettingsStrmVoucherRetrieving", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptDisabled {
            get {
                return ResourceManager.GetString("SettingsSysOptDisabled", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptFooter {
            get {
                return ResourceManager.GetString("SettingsSysOptFooter", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptIdevTitle {
            get {
                return ResourceManager.GetString("SettingsSysOptIdevTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptLabel {
            get {
                return ResourceManager.GetString("SettingsSysOptLabel", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptOnTitle {
            get {
                return ResourceManager.GetString("SettingsSysOptOnTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptPrioExtreme {
            get {
                return ResourceManager.GetString("SettingsSysOptPrioExtreme", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptPrioStd {
            get {
                return ResourceManager.GetString("SettingsSysOptPrioStd", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptPrioTitle {
            get {
                return ResourceManager.GetString("SettingsSysOptPrioTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptPrioVeryHigh {
            get {
                return ResourceManager.GetString("SettingsSysOptPrioVeryHigh", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptReady {
            get {
                return ResourceManager.GetString("SettingsSysOptReady", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptRestartAllButton {
            get {
                return ResourceManager.GetString("SettingsSysOptRestartAllButton", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptSpotlightTitle {
            get {
                return ResourceManager.GetString("SettingsSysOptSpotlightTitle", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptStopping {
            get {
                return ResourceManager.GetString("SettingsSysOptStopping", resourceCulture);
            }
        }
        
        internal static string SettingsSysOptTMTitle {
            get {
                return ResourceManager.GetString("SettingsSysOptTMTitle", resourceCulture);
            }
        }
        
        internal static string SettingsyAccountUpdatesCheckButton {
            get {
                return ResourceManager.GetString("SettingsyAccountUpdatesCheckButton", resourceCulture);
            }
        }
        
        internal static string SkipDupTracksButton {
            get {
                return ResourceManager.GetString("SkipDupTracksButton", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistBetweenDateAnd {
            get {
                return ResourceManager.GetString("SmartPlaylistBetweenDateAnd", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateBetween {
            get {
                return ResourceManager.GetString("SmartPlaylistDateBetween", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateEqualTo {
            get {
                return ResourceManager.GetString("SmartPlaylistDateEqualTo", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateGreaterOrEqual {
            get {
                return ResourceManager.GetString("SmartPlaylistDateGreaterOrEqual", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateGreaterThan {
            get {
                return ResourceManager.GetString("SmartPlaylistDateGreaterThan", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateLessOrEqual {
            get {
                return ResourceManager.GetString("SmartPlaylistDateLessOrEqual", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateLessThan {
            get {
                return ResourceManager.GetString("SmartPlaylistDateLessThan", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDateNotEqualTo {
            get {
                return ResourceManager.GetString("SmartPlaylistDateNotEqualTo", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistDaysBeforeToday {
            get {
                return ResourceManager.GetString("SmartPlaylistDaysBeforeToday", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistEditorAddCriteriaButton {
            get {
                return ResourceManager.GetString("SmartPlaylistEditorAddCriteriaButton", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistIsOneOf {
            get {
                return ResourceManager.GetString("SmartPlaylistIsOneOf", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistNumberEqualTo {
            get {
                return ResourceManager.GetString("SmartPlaylistNumberEqualTo", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistNumberGreaterOrEqual {
            get {
                return ResourceManager.GetString("SmartPlaylistNumberGreaterOrEqual", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistNumberGreaterThan {
            get {
                return ResourceManager.GetString("SmartPlaylistNumberGreaterThan", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistNumberLessOrEqual {
            get {
                return ResourceManager.GetString("SmartPlaylistNumberLessOrEqual", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistNumberLessThan {
            get {
                return ResourceManager.GetString("SmartPlaylistNumberLessThan", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistNumberNotEqualTo {
            get {
                return ResourceManager.GetString("SmartPlaylistNumberNotEqualTo", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistStringBeginsWith {
            get {
                return ResourceManager.GetString("SmartPlaylistStringBeginsWith", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistStringContains {
            get {
                return ResourceManager.GetString("SmartPlaylistStringContains", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistStringEndsWith {
            get {
                return ResourceManager.GetString("SmartPlaylistStringEndsWith", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistStringEqualTo {
            get {
                return ResourceManager.GetString("SmartPlaylistStringEqualTo", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistStringNotContains {
            get {
                return ResourceManager.GetString("SmartPlaylistStringNotContains", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistStringNotEqualTo {
            get {
                return ResourceManager.GetString("SmartPlaylistStringNotEqualTo", resourceCulture);
            }
        }
        
        internal static string SmartPlaylistTitleRecentlyAdded {
            get {
                return ResourceManager.GetString("SmartPlaylistTitleRecentlyAdded", resourceCulture);
            }
        }
        
        internal static string SortNoSettingPossible {
            get {
                return ResourceManager.GetString("SortNoSettingPossible", resourceCulture);
            }
        }
        
        internal static string SourceList_Podcasts {
            get {
                return ResourceManager.GetString("SourceList Podcasts", resourceCulture);
            }
        }
        
        internal static string SourceListAlbums {
            get {
                return ResourceManager.GetString("SourceListAlbums", resourceCulture);
            }
        }
        
        internal static string SourceListArtists {
            get {
                return ResourceManager.GetString("SourceListArtists", resourceCulture);
            }
        }
        
        internal static string SourceListFavorites {
            get {
                return ResourceManager.GetString("SourceListFavorites", resourceCulture);
            }
        }
        
        internal static string SourceListFoldersView {
            get {
                return ResourceManager.GetString("SourceListFoldersView", resourceCulture);
            }
        }
        
        internal static string SourceListGenres {
            get {
                return ResourceManager.GetString("SourceListGenres", resourceCulture);
            }
        }
        
        internal static string SourceListHistory {
            get {
                return ResourceManager.GetString("SourceListHistory", resourceCulture);
            }
        }
        
        internal static string SourceListLibraryOrigin {
            get {
                return ResourceManager.GetString("SourceListLibraryOrigin", resourceCulture);
            }
        }
        
        internal static string SourceListLocalLibrary {
            get {
                return ResourceManager.GetString("SourceListLocalLibrary", resourceCulture);
            }
        }
        
        internal static string SourceListPlaylists {
            get {
                return ResourceManager.GetString("SourceListPlaylists", resourceCulture);
            }
        }
        
        internal static string SourceListPlayQueue {
            get {
                return ResourceManager.GetString("SourceListPlayQueue", resourceCulture);
            }
        }
        
        internal static string SourceListPodcasts {
            get {
                return ResourceManager.GetString("SourceListPodcasts", resourceCulture);
            }
        }
        
        internal static string SourceListRadios {
            get {
                return ResourceManager.GetString("SourceListRadios", resourceCulture);
            }
        }
        
        internal static string SourceListSettings {
            get {
                return ResourceManager.GetString("SourceListSettings", resourceCulture);
            }
        }
        
        internal static string SourceListStreaming {
            get {
                return ResourceManager.GetString("SourceListStreaming", resourceCulture);
            }
        }
        
        internal static string SourceListTooManyShortcutsAlertTitle {
            get {
                return ResourceManager.GetString("SourceListTooManyShortcutsAlertTitle", resourceCulture);
            }
        }
        
        internal static string SourceListTooManyShortcutsAlterText {
            get {
                return ResourceManager.GetString("SourceListTooManyShortcutsAlterText", resourceCulture);
            }
        }
        
        internal static string SourceListTracks {
            get {
                return ResourceManager.GetString("SourceListTracks", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_C {
            get {
                return ResourceManager.GetString("SpeakerPositionName_C", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Cs {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Cs", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_L {
            get {
                return ResourceManager.GetString("SpeakerPositionName_L", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Lc {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Lc", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_LFE {
            get {
                return ResourceManager.GetString("SpeakerPositionName_LFE", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Ls {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Ls", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Lsd {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Lsd", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_R {
            get {
                return ResourceManager.GetString("SpeakerPositionName_R", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Rc {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Rc", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Rs {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Rs", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Rsd {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Rsd", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Tbc {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tbc", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Tbl {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tbl", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Tbr {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tbr", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Tcs {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tcs", resourceCulture);
            }
        }
    }
}
