namespace Lorrovan.Resources {
    public partial class CoreResources {
        
        public static string SettingsAudioVolumeLevellingNone {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeLevellingNone", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeLevellingRGValue {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeLevellingRGValue", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeMaxLevelPercent {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeMaxLevelPercent", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeMaxLimit {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeMaxLimit", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeRGStart {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeRGStart", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeSection {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeSection", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeStep {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeStep", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeSwActive {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeSwActive", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeSwInactive {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeSwInactive", resourceCulture);
            }
        }
        
        public static string SettingsAudioVolumeUseSwControl {
            get {
                return ResourceManager.GetString("SettingsAudioVolumeUseSwControl", resourceCulture);
            }
        }
        
        public static string SettingsAudioVSTNoEffect {
            get {
                return ResourceManager.GetString("SettingsAudioVSTNoEffect", resourceCulture);
            }
        }
        
        public static string SettingsAudioVSTRetrieving {
            get {
                return ResourceManager.GetString("SettingsAudioVSTRetrieving", resourceCulture);
            }
        }
        
        public static string SettingsAudioVSTTitle {
            get {
                return ResourceManager.GetString("SettingsAudioVSTTitle", resourceCulture);
            }
        }
        
        public static string SettingsAudioVSTUse {
            get {
                return ResourceManager.GetString("SettingsAudioVSTUse", resourceCulture);
            }
        }
        
        public static string SettingsAudioWinEngineAsio {
            get {
                return ResourceManager.GetString("SettingsAudioWinEngineAsio", resourceCulture);
            }
        }
        
        public static string SettingsAudioWinEngineKernel {
            get {
                return ResourceManager.GetString("SettingsAudioWinEngineKernel", resourceCulture);
            }
        }
        
        public static string SettingsAudioWinEngineWasapi {
            get {
                return ResourceManager.GetString("SettingsAudioWinEngineWasapi", resourceCulture);
            }
        }
        
        public static string SettingsAUVSTErrorSavingPresetTitle {
            get {
                return ResourceManager.GetString("SettingsAUVSTErrorSavingPresetTitle", resourceCulture);
            }
        }
        
        public static string SettingsCertDevApplyText {
            get {
                return ResourceManager.GetString("SettingsCertDevApplyText", resourceCulture);
            }
        }
        
        public static string SettingsCertDevAskMeLaterButton {
            get {
                return ResourceManager.GetString("SettingsCertDevAskMeLaterButton", resourceCulture);
            }
        }
        
        public static string SettingsCertDevSelectModel {
            get {
                return ResourceManager.GetString("SettingsCertDevSelectModel", resourceCulture);
            }
        }
        
        public static string SettingsCertDevSettingsApplied {
            get {
                return ResourceManager.GetString("SettingsCertDevSettingsApplied", resourceCulture);
            }
        }
        
        public static string SettingsCertDevSettingsApply {
            get {
                return ResourceManager.GetString("SettingsCertDevSettingsApply", resourceCulture);
            }
        }
        
        public static string SettingsCertDevText {
            get {
                return ResourceManager.GetString("SettingsCertDevText", resourceCulture);
            }
        }
        
        public static string SettingsCertDevTitle {
            get {
                return ResourceManager.GetString("SettingsCertDevTitle", resourceCulture);
            }
        }
        
        public static string SettingsCheckDbIntegrityTitle {
            get {
                return ResourceManager.GetString("SettingsCheckDbIntegrityTitle", resourceCulture);
            }
        }
        
        public static string SettingsCheckingDbIntegrityWaitText {
            get {
                return ResourceManager.GetString("SettingsCheckingDbIntegrityWaitText", resourceCulture);
            }
        }
        
        public static string SettingsDacInput {
            get {
                return ResourceManager.GetString("SettingsDacInput", resourceCulture);
            }
        }
        
        public static string SettingsDACIntegerModeLabel {
            get {
                return ResourceManager.GetString("SettingsDACIntegerModeLabel", resourceCulture);
            }
        }
        
        public static string SettingsDACNoHogMode {
            get {
                return ResourceManager.GetString("SettingsDACNoHogMode", resourceCulture);
            }
        }
        
        public static string SettingsDACSplRateLimitLabel {
            get {
                return ResourceManager.GetString("SettingsDACSplRateLimitLabel", resourceCulture);
            }
        }
        
        public static string SettingsDacVolCtrl {
            get {
                return ResourceManager.GetString("SettingsDacVolCtrl", resourceCulture);
            }
        }
        
        public static string SettingsDACVolumeActive {
            get {
                return ResourceManager.GetString("SettingsDACVolumeActive", resourceCulture);
            }
        }
        
        public static string SettingsDACVolumeInactive {
            get {
                return ResourceManager.GetString("SettingsDACVolumeInactive", resourceCulture);
            }
        }
        
        public static string SettingsDACVolumeLimit {
            get {
                return ResourceManager.GetString("SettingsDACVolumeLimit", resourceCulture);
            }
        }
        
        public static string SettingsDebugInfoPopupTitle {
            get {
                return ResourceManager.GetString("SettingsDebugInfoPopupTitle", resourceCulture);
            }
        }
        
        public static string SettingsDefragDbText {
            get {
                return ResourceManager.GetString("SettingsDefragDbText", resourceCulture);
            }
        }
        
        public static string SettingsDefragDbTitle {
            get {
                return ResourceManager.GetString("SettingsDefragDbTitle", resourceCulture);
            }
        }
        
        public static string SettingsDSDNoDSD {
            get {
                return ResourceManager.GetString("SettingsDSDNoDSD", resourceCulture);
            }
        }
        
        public static string SettingsGeneralAcknowledgments {
            get {
                return ResourceManager.GetString("SettingsGeneralAcknowledgments", resourceCulture);
            }
        }
        
        public static string SettingsGeneralCopyRASIO {
            get {
                return ResourceManager.GetString("SettingsGeneralCopyRASIO", resourceCulture);
            }
        }
        
        public static string SettingsGeneralCopyRMQA {
            get {
                return ResourceManager.GetString("SettingsGeneralCopyRMQA", resourceCulture);
            }
        }
        
        public static string SettingsGeneralCopyRVST {
            get {
                return ResourceManager.GetString("SettingsGeneralCopyRVST", resourceCulture);
            }
        }
        
        public static string SettingsGeneralDebugInfoButton {
            get {
                return ResourceManager.GetString("SettingsGeneralDebugInfoButton", resourceCulture);
            }
        }
        
        public static string SettingsGeneralDebugInfoViewTitle {
            get {
                return ResourceManager.GetString("SettingsGeneralDebugInfoViewTitle", resourceCulture);
            }
        }
        
        public static string SettingsGeneralMaintenanceSection {
            get {
                return ResourceManager.GetString("SettingsGeneralMaintenanceSection", resourceCulture);
            }
        }
        
        public static string SettingsInvertedPolarity {
            get {
                return ResourceManager.GetString("SettingsInvertedPolarity", resourceCulture);
            }
        }
        
        public static string SettingsItunesAccessOthersLabel {
            get {
                return ResourceManager.GetString("SettingsItunesAccessOthersLabel", resourceCulture);
            }
        }
        
        public static string SettingsItunesDisPlayback {
            get {
                return ResourceManager.GetString("SettingsItunesDisPlayback", resourceCulture);
            }
        }
        
        public static string SettingsItunesGenTitle {
            get {
                return ResourceManager.GetString("SettingsItunesGenTitle", resourceCulture);
            }
        }
        
        public static string SettingsItunesNeedStopLabel {
            get {
                return ResourceManager.GetString("SettingsItunesNeedStopLabel", resourceCulture);
            }
        }
        
        public static string SettingsItunesNoPosCtrl {
            get {
                return ResourceManager.GetString("SettingsItunesNoPosCtrl", resourceCulture);
            }
        }
        
        public static string SettingsItunesNoVolCtrl {
            get {
                return ResourceManager.GetString("SettingsItunesNoVolCtrl", resourceCulture);
            }
        }
        
        public static string SettingsItunesSQTitle {
            get {
                return ResourceManager.GetString("SettingsItunesSQTitle", resourceCulture);
            }
        }
        
        public static string SettingsItunesWindowTitle {
            get {
                return ResourceManager.GetString("SettingsItunesWindowTitle", resourceCulture);
            }
        }
        
        public static string SettingsLanguageSystem {
            get {
                return ResourceManager.GetString("SettingsLanguageSystem", resourceCulture);
            }
        }
        
        public static string SettingsLastfmLoginTitle {
            get {
                return ResourceManager.GetString("SettingsLastfmLoginTitle", resourceCulture);
            }
        }
        
        public static string SettingsLibAddFatalErrorAlertInfo {
            get {
                return ResourceManager.GetString("SettingsLibAddFatalErrorAlertInfo", resourceCulture);
            }
        }
        
        public static string SettingsLibAddFatalErrorAlertText {
            get {
                return ResourceManager.GetString("SettingsLibAddFatalErrorAlertText", resourceCulture);
            }
        }
        
        public static string SettingsLibAddOpenTitle {
            get {
                return ResourceManager.GetString("SettingsLibAddOpenTitle", resourceCulture);
            }
        }
        
        public static string SettingsLibAddRootFolderErrorAlertInfo {
            get {
                return ResourceManager.GetString("SettingsLibAddRootFolderErrorAlertInfo", resourceCulture);
            }
        }
        
        public static string SettingsLibAddRootFolderErrorAlertText {
            get {
                return ResourceManager.GetString("SettingsLibAddRootFolderErrorAlertText", resourceCulture);
            }
        }
        
        public static string SettingsLibAddTooManyFolderAlertInfo {
            get {
                return ResourceManager.GetString("SettingsLibAddTooManyFolderAlertInfo", resourceCulture);
            }
        }
        
        public static string SettingsLibAddTooManyFolderAlertText {
            get {
                return ResourceManager.GetString("SettingsLibAddTooManyFolderAlertText", resourceCulture);
            }
        }
        
        public static string SettingsLibDbPathChange {
            get {
                return ResourceManager.GetString("SettingsLibDbPathChange", resourceCulture);
            }
        }
        
        public static string SettingsLibDbPathSelect {
            get {
                return ResourceManager.GetString("SettingsLibDbPathSelect", resourceCulture);
            }
        }
        
        public static string SettingsLibDbPathTitle {
            get {
                return ResourceManager.GetString("SettingsLibDbPathTitle", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderAuto {
            get {
                return ResourceManager.GetString("SettingsLibFolderAuto", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderDeleting {
            get {
                return ResourceManager.GetString("SettingsLibFolderDeleting", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderDeletingButton {
            get {
                return ResourceManager.GetString("SettingsLibFolderDeletingButton", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderManual {
            get {
                return ResourceManager.GetString("SettingsLibFolderManual", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderOffButton {
            get {
                return ResourceManager.GetString("SettingsLibFolderOffButton", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderOffline {
            get {
                return ResourceManager.GetString("SettingsLibFolderOffline", resourceCulture);
            }
        }
        
        public static string SettingsLibFoldersAddButton {
            get {
                return ResourceManager.GetString("SettingsLibFoldersAddButton", resourceCulture);
            }
        }
        
        public static string SettingsLibFoldersNotWatchedWarning {
            get {
                return ResourceManager.GetString("SettingsLibFoldersNotWatchedWarning", resourceCulture);
            }
        }
        
        public static string SettingsLibFoldersTitle {
            get {
                return ResourceManager.GetString("SettingsLibFoldersTitle", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderSyncButton {
            get {
                return ResourceManager.GetString("SettingsLibFolderSyncButton", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderSynching {
            get {
                return ResourceManager.GetString("SettingsLibFolderSynching", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderSynchingButton {
            get {
                return ResourceManager.GetString("SettingsLibFolderSynchingButton", resourceCulture);
            }
        }
        
        public static string SettingsLibFolderSynchronizeButton {
            get {
                return ResourceManager.GetString("SettingsLibFolderSynchronizeButton", resourceCulture);
            }
        }
        
        public static string SettingsLibiTunesLastDate {
            get {
                return ResourceManager.GetString("SettingsLibiTunesLastDate", resourceCulture);
            }
        }
        
        public static string SettingsLibItunesNotSync {
            get {
                return ResourceManager.GetString("SettingsLibItunesNotSync", resourceCulture);
            }
        }
        
        public static string SettingsLibiTunesRemoveButton {
            get {
                return ResourceManager.GetString("SettingsLibiTunesRemoveButton", resourceCulture);
            }
        }
        
        public static string SettingsLibiTunesSyncButtton {
            get {
                return ResourceManager.GetString("SettingsLibiTunesSyncButtton", resourceCulture);
            }
        }
        
        public static string SettingsLibRemoveFatalErrorAlertInfo {
            get {
                return ResourceManager.GetString("SettingsLibRemoveFatalErrorAlertInfo", resourceCulture);
            }
        }
        
        public static string SettingsLibRemoveFatalErrorAlertText {
            get {
                return ResourceManager.GetString("SettingsLibRemoveFatalErrorAlertText", resourceCulture);
            }
        }
        
        public static string SettingsLibSelectDbPath {
            get {
                return ResourceManager.GetString("SettingsLibSelectDbPath", resourceCulture);
            }
        }
        
        public static string SettingsLibSyncAtStart {
            get {
                return ResourceManager.GetString("SettingsLibSyncAtStart", resourceCulture);
            }
        }
        
        public static string SettingsLibSyncFolderPopupTitle {
            get {
                return ResourceManager.GetString("SettingsLibSyncFolderPopupTitle", resourceCulture);
            }
        }
        
        public static string SettingsLibSyncNas {
            get {
                return ResourceManager.GetString("SettingsLibSyncNas", resourceCulture);
            }
        }
        
        public static string SettingsLibTrash1Track {
            get {
                return ResourceManager.GetString("SettingsLibTrash1Track", resourceCulture);
            }
        }
        
        public static string SettingsLibTrashEmpty {
            get {
                return ResourceManager.GetString("SettingsLibTrashEmpty", resourceCulture);
            }
        }
        
        public static string SettingsLibTrashOpenButton {
            get {
                return ResourceManager.GetString("SettingsLibTrashOpenButton", resourceCulture);
            }
        }
        
        public static string SettingsLibTrashTracks {
            get {
                return ResourceManager.GetString("SettingsLibTrashTracks", resourceCulture);
            }
        }
        
        public static string SettingsLoadBufferized {
            get {
                return ResourceManager.GetString("SettingsLoadBufferized", resourceCulture);
            }
        }
        
        public static string SettingsLoadingDurationBuffer {
            get {
                return ResourceManager.GetString("SettingsLoadingDurationBuffer", resourceCulture);
            }
        }
        
        public static string SettingsLoadProcessingTitle {
            get {
                return ResourceManager.GetString("SettingsLoadProcessingTitle", resourceCulture);
            }
        }
        
        public static string SettingsLoadState {
            get {
                return ResourceManager.GetString("SettingsLoadState", resourceCulture);
            }
        }
        
        public static string SettingsLoadSwVolTitle {
            get {
                return ResourceManager.GetString("SettingsLoadSwVolTitle", resourceCulture);
            }
        }
        
        public static string SettingsLoadUpsamplingTitle {
            get {
                return ResourceManager.GetString("SettingsLoadUpsamplingTitle", resourceCulture);
            }
        }
        
        public static string SettingsLoadVolLevellingTitle {
            get {
                return ResourceManager.GetString("SettingsLoadVolLevellingTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderLocationInfo {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderLocationInfo", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderLocationLabel {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderLocationLabel", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderNameInfo {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderNameInfo", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderNameLabel {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderNameLabel", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderNotAvailError {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderNotAvailError", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderPasswordInfo {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderPasswordInfo", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderPasswordLabel {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderPasswordLabel", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderSubmitButton {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderSubmitButton", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderText {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderText", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderTitle {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderWorkgroupInfo {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderWorkgroupInfo", resourceCulture);
            }
        }
        
        public static string SettingsLocalAddNetFolderWorkgroupLabel {
            get {
                return ResourceManager.GetString("SettingsLocalAddNetFolderWorkgroupLabel", resourceCulture);
            }
        }
        
        public static string SettingsLocalAnalysisRgAtStart {
            get {
                return ResourceManager.GetString("SettingsLocalAnalysisRgAtStart", resourceCulture);
            }
        }
        
        public static string SettingsLocalAnalysisSubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalAnalysisSubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalAnalysisTitle {
            get {
                return ResourceManager.GetString("SettingsLocalAnalysisTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupButtonTitle {
            get {
                return ResourceManager.GetString("SettingsLocalBackupButtonTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupCompleteText {
            get {
                return ResourceManager.GetString("SettingsLocalBackupCompleteText", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupErrorText {
            get {
                return ResourceManager.GetString("SettingsLocalBackupErrorText", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupFileType {
            get {
                return ResourceManager.GetString("SettingsLocalBackupFileType", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupParagraphSubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalBackupParagraphSubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupParagraphTitle {
            get {
                return ResourceManager.GetString("SettingsLocalBackupParagraphTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupSelectFile {
            get {
                return ResourceManager.GetString("SettingsLocalBackupSelectFile", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupTitle {
            get {
                return ResourceManager.GetString("SettingsLocalBackupTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalBackupWaitText {
            get {
                return ResourceManager.GetString("SettingsLocalBackupWaitText", resourceCulture);
            }
        }
        
        public static string SettingsLocalItunesIgnoredPrefix {
            get {
                return ResourceManager.GetString("SettingsLocalItunesIgnoredPrefix", resourceCulture);
            }
        }
        
        public static string SettingsLocalItunesSyncTitle {
            get {
                return ResourceManager.GetString("SettingsLocalItunesSyncTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalLibPathSubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalLibPathSubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalLibraryAddButton {
            get {
                return ResourceManager.GetString("SettingsLocalLibraryAddButton", resourceCulture);
            }
        }
        
        public static string SettingsLocalLibraryAddNetworkFolderButton {
            get {
                return ResourceManager.GetString("SettingsLocalLibraryAddNetworkFolderButton", resourceCulture);
            }
        }
        
        public static string SettingsLocalLibraryDiskSpaceLowText {
            get {
                return ResourceManager.GetString("SettingsLocalLibraryDiskSpaceLowText", resourceCulture);
            }
        }
        
        public static string SettingsLocalLibrarySubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalLibrarySubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalLibraryTitle {
            get {
                return ResourceManager.GetString("SettingsLocalLibraryTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalMetadataNoMbidTracks {
            get {
                return ResourceManager.GetString("SettingsLocalMetadataNoMbidTracks", resourceCulture);
            }
        }
        
        public static string SettingsLocalMetadataResumeFingerprinting {
            get {
                return ResourceManager.GetString("SettingsLocalMetadataResumeFingerprinting", resourceCulture);
            }
        }
        
        public static string SettingsLocalMetadataSetMissing {
            get {
                return ResourceManager.GetString("SettingsLocalMetadataSetMissing", resourceCulture);
            }
        }
        
        public static string SettingsLocalMetadataStoreFingerprint {
            get {
                return ResourceManager.GetString("SettingsLocalMetadataStoreFingerprint", resourceCulture);
            }
        }
        
        public static string SettingsLocalMetadataSubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalMetadataSubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalMetadataTitle {
            get {
                return ResourceManager.GetString("SettingsLocalMetadataTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalPage {
            get {
                return ResourceManager.GetString("SettingsLocalPage", resourceCulture);
            }
        }
        
        public static string SettingsLocalPageSubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalPageSubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalPageTitle {
            get {
                return ResourceManager.GetString("SettingsLocalPageTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreArtistsPicturesText {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreArtistsPicturesText", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreButtonTitle {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreButtonTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreConfirmText {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreConfirmText", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreErrorText {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreErrorText", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreFavoritesText {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreFavoritesText", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreMissedItems {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreMissedItems", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreMissedOneItem {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreMissedOneItem", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestorePlaylistAnalyzingText {
            get {
                return ResourceManager.GetString("SettingsLocalRestorePlaylistAnalyzingText", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestorePlaylistImportingLegend {
            get {
                return ResourceManager.GetString("SettingsLocalRestorePlaylistImportingLegend", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestorePlaylistImportingText {
            get {
                return ResourceManager.GetString("SettingsLocalRestorePlaylistImportingText", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreProgressAnalyzing {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreProgressAnalyzing", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreSelectFile {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreSelectFile", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreSuccess {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreSuccess", resourceCulture);
            }
        }
        
        public static string SettingsLocalRestoreTitle {
            get {
                return ResourceManager.GetString("SettingsLocalRestoreTitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalSetSortOrderPopupText {
            get {
                return ResourceManager.GetString("SettingsLocalSetSortOrderPopupText", resourceCulture);
            }
        }
        
        public static string SettingsLocalSetSortOrderPopuptitle {
            get {
                return ResourceManager.GetString("SettingsLocalSetSortOrderPopuptitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalSortOrderLabel {
            get {
                return ResourceManager.GetString("SettingsLocalSortOrderLabel", resourceCulture);
            }
        }
        
        public static string SettingsLocalSortOrderSubtitle {
            get {
                return ResourceManager.GetString("SettingsLocalSortOrderSubtitle", resourceCulture);
            }
        }
        
        public static string SettingsLocalSortOrderTitle {
            get {
                return ResourceManager.GetString("SettingsLocalSortOrderTitle", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceDefrag {
            get {
                return ResourceManager.GetString("SettingsMaintenanceDefrag", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceDefragButton {
            get {
                return ResourceManager.GetString("SettingsMaintenanceDefragButton", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceExplanation {
            get {
                return ResourceManager.GetString("SettingsMaintenanceExplanation", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceIntegrity {
            get {
                return ResourceManager.GetString("SettingsMaintenanceIntegrity", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceIntegrityButton {
            get {
                return ResourceManager.GetString("SettingsMaintenanceIntegrityButton", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceReindex {
            get {
                return ResourceManager.GetString("SettingsMaintenanceReindex", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceReindexButton {
            get {
                return ResourceManager.GetString("SettingsMaintenanceReindexButton", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceSection {
            get {
                return ResourceManager.GetString("SettingsMaintenanceSection", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceSortKeysRecompute {
            get {
                return ResourceManager.GetString("SettingsMaintenanceSortKeysRecompute", resourceCulture);
            }
        }
        
        public static string SettingsMaintenanceSortKeysRecomputeButton {
            get {
                return ResourceManager.GetString("SettingsMaintenanceSortKeysRecomputeButton", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppleRemote {
            get {
                return ResourceManager.GetString("SettingsMiscAppleRemote", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppUpdatesAuto {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdatesAuto", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppUpdatesFreq {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdatesFreq", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppUpdDaily {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdDaily", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppUpdMonthly {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdMonthly", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppUpdNone {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdNone", resourceCulture);
            }
        }
        
        public static string SettingsMiscAppUpdWeekly {
            get {
                return ResourceManager.GetString("SettingsMiscAppUpdWeekly", resourceCulture);
            }
        }
        
        public static string SettingsMiscKeyCtrlTitle {
            get {
                return ResourceManager.GetString("SettingsMiscKeyCtrlTitle", resourceCulture);
            }
        }
        
        public static string SettingsMiscMediaKeys {
            get {
                return ResourceManager.GetString("SettingsMiscMediaKeys", resourceCulture);
            }
        }
        
        public static string SettingsMiscMediaKeysVolCtrl {
            get {
                return ResourceManager.GetString("SettingsMiscMediaKeysVolCtrl", resourceCulture);
            }
        }
        
        public static string SettingsMiscOthersScreenSleep {
            get {
                return ResourceManager.GetString("SettingsMiscOthersScreenSleep", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountActivateRemoteLogs {
            get {
                return ResourceManager.GetString("SettingsMyAccountActivateRemoteLogs", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountContactUsButton {
            get {
                return ResourceManager.GetString("SettingsMyAccountContactUsButton", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountDebugLogShowFile {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogShowFile", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountDebugLogShowFolder {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogShowFolder", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountDebugLogStart {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStart", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountDebugLogStartMsgText {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStartMsgText", resourceCulture);
            }
        }
        
        public static string SettingsMyAccountDebugLogStartMsgTitle {
            get {
                return ResourceManager.GetString("SettingsMyAccountDebugLogStartMsgTitle", resourceCulture);
            }
        }
    }
}
