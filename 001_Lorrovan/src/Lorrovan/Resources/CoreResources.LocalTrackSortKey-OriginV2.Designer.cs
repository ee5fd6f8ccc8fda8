namespace Lorrovan.Resources {
    internal partial class CoreResources {
        
        internal static string LocalTrackSortKeyDiscNumber {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyDiscNumber", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyDynRangeDR {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyDynRangeDR", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyFileLocation {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyFileLocation", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyFileType {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyFileType", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyGenre {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyGenre", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyGrouping {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyGrouping", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyInstrument {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyInstrument", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyLastPlayedDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyLastPlayedDate", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyLastSkipDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyLastSkipDate", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyLoudnessDynRange {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyLoudnessDynRange", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyModifiedDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyModifiedDate", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyMqaAuthenticity {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyMqaAuthenticity", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyPeriod {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyPeriod", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyPlayCount {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyPlayCount", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyRating {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyRating", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyReleaseDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyReleaseDate", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeySampleRate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeySampleRate", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeySkipCount {
            get {
                return ResourceManager.GetString("LocalTrackSortKeySkipCount", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyStyle {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyStyle", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyTitle {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyTitle", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyTotalTime {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyTotalTime", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyTrackNumber {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyTrackNumber", resourceCulture);
            }
        }
        
        internal static string LocalTrackSortKeyYear {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyYear", resourceCulture);
            }
        }
        
        internal static string LocalTrashDeleteButton {
            get {
                return ResourceManager.GetString("LocalTrashDeleteButton", resourceCulture);
            }
        }
        
        internal static string LocalTrashDeleteConfirmText {
            get {
                return ResourceManager.GetString("LocalTrashDeleteConfirmText", resourceCulture);
            }
        }
        
        internal static string LocalTrashDeleteConfirmTitle {
            get {
                return ResourceManager.GetString("LocalTrashDeleteConfirmTitle", resourceCulture);
            }
        }
        
        internal static string LocalTrashDeleteFilesButton {
            get {
                return ResourceManager.GetString("LocalTrashDeleteFilesButton", resourceCulture);
            }
        }
        
        internal static string LocalTrashDeleteWithOthersConfirmText {
            get {
                return ResourceManager.GetString("LocalTrashDeleteWithOthersConfirmText", resourceCulture);
            }
        }
        
        internal static string LocalTrashRestoreButton {
            get {
                return ResourceManager.GetString("LocalTrashRestoreButton", resourceCulture);
            }
        }
        
        internal static string LocalTrashViewTitle {
            get {
                return ResourceManager.GetString("LocalTrashViewTitle", resourceCulture);
            }
        }
        
        internal static string LoggingIntoText {
            get {
                return ResourceManager.GetString("LoggingIntoText", resourceCulture);
            }
        }
        
        internal static string LyricsServerErrorMessage {
            get {
                return ResourceManager.GetString("LyricsServerErrorMessage", resourceCulture);
            }
        }
        
        internal static string LyricsServerErrorTitle {
            get {
                return ResourceManager.GetString("LyricsServerErrorTitle", resourceCulture);
            }
        }
        
        internal static string macOSAudioDeviceNoDirectModeError {
            get {
                return ResourceManager.GetString("macOSAudioDeviceNoDirectModeError", resourceCulture);
            }
        }
        
        internal static string macOSAUPresetFactory {
            get {
                return ResourceManager.GetString("macOSAUPresetFactory", resourceCulture);
            }
        }
        
        internal static string macOSAUPresetLocal {
            get {
                return ResourceManager.GetString("macOSAUPresetLocal", resourceCulture);
            }
        }
        
        internal static string macOSAUPresetUser {
            get {
                return ResourceManager.GetString("macOSAUPresetUser", resourceCulture);
            }
        }
        
        internal static string macOSErrorInitDeviceText {
            get {
                return ResourceManager.GetString("macOSErrorInitDeviceText", resourceCulture);
            }
        }
        
        internal static string macOSErrorInitDeviceTitle {
            get {
                return ResourceManager.GetString("macOSErrorInitDeviceTitle", resourceCulture);
            }
        }
        
        internal static string macOSIntegerModeOffToolTip {
            get {
                return ResourceManager.GetString("macOSIntegerModeOffToolTip", resourceCulture);
            }
        }
        
        internal static string macOSIntegerModeOnToolTip {
            get {
                return ResourceManager.GetString("macOSIntegerModeOnToolTip", resourceCulture);
            }
        }
        
        internal static string macOSReleasingiTunesInfo {
            get {
                return ResourceManager.GetString("macOSReleasingiTunesInfo", resourceCulture);
            }
        }
        
        internal static string MediaFoundationMissingMessage {
            get {
                return ResourceManager.GetString("MediaFoundationMissingMessage", resourceCulture);
            }
        }
        
        internal static string MediaFoundationMissingTitle {
            get {
                return ResourceManager.GetString("MediaFoundationMissingTitle", resourceCulture);
            }
        }
        
        internal static string MediaKeysMacAuthAlertText {
            get {
                return ResourceManager.GetString("MediaKeysMacAuthAlertText", resourceCulture);
            }
        }
        
        internal static string MediaKeysMacAuthAlertTitle {
            get {
                return ResourceManager.GetString("MediaKeysMacAuthAlertTitle", resourceCulture);
            }
        }
        
        internal static string MediaKeysModeMacAlertButton {
            get {
                return ResourceManager.GetString("MediaKeysModeMacAlertButton", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumAlbumArtists {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumArtists", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumAlbumImage {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumImage", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumAlbumRating {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumRating", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumAlbumSortTitle {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumSortTitle", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumAlbumTitle {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumTitle", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumDR {
            get {
                return ResourceManager.GetString("MetadataAlbumDR", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumDynRange {
            get {
                return ResourceManager.GetString("MetadataAlbumDynRange", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumLabel {
            get {
                return ResourceManager.GetString("MetadataAlbumLabel", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumNumTracks {
            get {
                return ResourceManager.GetString("MetadataAlbumNumTracks", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumPeak {
            get {
                return ResourceManager.GetString("MetadataAlbumPeak", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumReleaseDate {
            get {
                return ResourceManager.GetString("MetadataAlbumReleaseDate", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumReplayGain {
            get {
                return ResourceManager.GetString("MetadataAlbumReplayGain", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumResolution {
            get {
                return ResourceManager.GetString("MetadataAlbumResolution", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumTabArtwork {
            get {
                return ResourceManager.GetString("MetadataAlbumTabArtwork", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumTabGeneral {
            get {
                return ResourceManager.GetString("MetadataAlbumTabGeneral", resourceCulture);
            }
        }
        
        internal static string MetadataAlbumTabInformations {
            get {
                return ResourceManager.GetString("MetadataAlbumTabInformations", resourceCulture);
            }
        }
        
        internal static string MetadataArtistArtistName {
            get {
                return ResourceManager.GetString("MetadataArtistArtistName", resourceCulture);
            }
        }
        
        internal static string MetadataArtistArtistSortName {
            get {
                return ResourceManager.GetString("MetadataArtistArtistSortName", resourceCulture);
            }
        }
        
        internal static string MetadataArtistTabGeneral {
            get {
                return ResourceManager.GetString("MetadataArtistTabGeneral", resourceCulture);
            }
        }
        
        internal static string MetadataArtistTabPicture {
            get {
                return ResourceManager.GetString("MetadataArtistTabPicture", resourceCulture);
            }
        }
        
        internal static string MetadataArtworkFileTypes {
            get {
                return ResourceManager.GetString("MetadataArtworkFileTypes", resourceCulture);
            }
        }
        
        internal static string MetadataDiscardConfirmDiscard {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmDiscard", resourceCulture);
            }
        }
        
        internal static string MetadataDiscardConfirmSave {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmSave", resourceCulture);
            }
        }
        
        internal static string MetadataDiscardConfirmText {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmText", resourceCulture);
            }
        }
        
        internal static string MetadataDiscardConfirmTitle {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmTitle", resourceCulture);
            }
        }
        
        internal static string MetadataEditButton {
            get {
                return ResourceManager.GetString("MetadataEditButton", resourceCulture);
            }
        }
        
        internal static string MetadataErrorSave {
            get {
                return ResourceManager.GetString("MetadataErrorSave", resourceCulture);
            }
        }
        
        internal static string MetadataLoadImageFile {
            get {
                return ResourceManager.GetString("MetadataLoadImageFile", resourceCulture);
            }
        }
        
        internal static string MetadataMultipleValuesPlaceholder {
            get {
                return ResourceManager.GetString("MetadataMultipleValuesPlaceholder", resourceCulture);
            }
        }
        
        internal static string MetadataNA {
            get {
                return ResourceManager.GetString("MetadataNA", resourceCulture);
            }
        }
        
        internal static string MetadataNewArtist {
            get {
                return ResourceManager.GetString("MetadataNewArtist", resourceCulture);
            }
        }
        
        internal static string MetadataNextTrackButtonTooltipMac {
            get {
                return ResourceManager.GetString("MetadataNextTrackButtonTooltipMac", resourceCulture);
            }
        }
        
        internal static string MetadataNextTrackButtonTooltipWin {
            get {
                return ResourceManager.GetString("MetadataNextTrackButtonTooltipWin", resourceCulture);
            }
        }
        
        internal static string MetadataNoSelectionView {
            get {
                return ResourceManager.GetString("MetadataNoSelectionView", resourceCulture);
            }
        }
        
        internal static string MetadataPrevTrackButtonTooltipMac {
            get {
                return ResourceManager.GetString("MetadataPrevTrackButtonTooltipMac", resourceCulture);
            }
        }
        
        internal static string MetadataPrevTrackButtonTooltipWin {
            get {
                return ResourceManager.GetString("MetadataPrevTrackButtonTooltipWin", resourceCulture);
            }
        }
        
        internal static string MetadataRecomputeRG {
            get {
                return ResourceManager.GetString("MetadataRecomputeRG", resourceCulture);
            }
        }
        
        internal static string MetadataRevert {
            get {
                return ResourceManager.GetString("MetadataRevert", resourceCulture);
            }
        }
        
        internal static string MetadataSave {
            get {
                return ResourceManager.GetString("MetadataSave", resourceCulture);
            }
        }
        
        internal static string MetadataSaving {
            get {
                return ResourceManager.GetString("MetadataSaving", resourceCulture);
            }
        }
        
        internal static string MetadataTrackAlbum {
            get {
                return ResourceManager.GetString("MetadataTrackAlbum", resourceCulture);
            }
        }
        
        internal static string MetadataTrackArtistSingle {
            get {
                return ResourceManager.GetString("MetadataTrackArtistSingle", resourceCulture);
            }
        }
        
        internal static string MetadataTrackComments {
            get {
                return ResourceManager.GetString("MetadataTrackComments", resourceCulture);
            }
        }
        
        internal static string MetadataTrackExtendedConductor {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedConductor", resourceCulture);
            }
        }
        
        internal static string MetadataTrackExtendedEnsemble {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedEnsemble", resourceCulture);
            }
        }
        
        internal static string MetadataTrackExtendedInstrument {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedInstrument", resourceCulture);
            }
        }
        
        internal static string MetadataTrackExtendedPeriod {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedPeriod", resourceCulture);
            }
        }
        
        internal static string MetadataTrackExtendedSoloist {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedSoloist", resourceCulture);
            }
        }
        
        internal static string MetadataTrackExtendedStyle {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedStyle", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileBitrate {
            get {
                return ResourceManager.GetString("MetadataTrackFileBitrate", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileDR {
            get {
                return ResourceManager.GetString("MetadataTrackFileDR", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileDuration {
            get {
                return ResourceManager.GetString("MetadataTrackFileDuration", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileDynRange {
            get {
                return ResourceManager.GetString("MetadataTrackFileDynRange", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileLocation {
            get {
                return ResourceManager.GetString("MetadataTrackFileLocation", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileName {
            get {
                return ResourceManager.GetString("MetadataTrackFileName", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFilePeak {
            get {
                return ResourceManager.GetString("MetadataTrackFilePeak", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileReplayGain {
            get {
                return ResourceManager.GetString("MetadataTrackFileReplayGain", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileRevealMac {
            get {
                return ResourceManager.GetString("MetadataTrackFileRevealMac", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileRevealWin {
            get {
                return ResourceManager.GetString("MetadataTrackFileRevealWin", resourceCulture);
            }
        }
        
        internal static string MetadataTrackFileType {
            get {
                return ResourceManager.GetString("MetadataTrackFileType", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralArtists {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralArtists", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralBpm {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralBpm", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralComposer {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralComposer", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralDiscCount {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralDiscCount", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralDiscNumber {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralDiscNumber", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralGenre {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralGenre", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralGrouping {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralGrouping", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralRating {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralRating", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralReleaseDate {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralReleaseDate", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralSortTitle {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralSortTitle", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralTitle {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralTitle", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralTrackCount {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralTrackCount", resourceCulture);
            }
        }
        
        internal static string MetadataTrackGeneralTrackNumber {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralTrackNumber", resourceCulture);
            }
        }
        
        internal static string MetadataTrackMultipleSubtitle {
            get {
                return ResourceManager.GetString("MetadataTrackMultipleSubtitle", resourceCulture);
            }
        }
        
        internal static string MetadataTrackTabExtended {
            get {
                return ResourceManager.GetString("MetadataTrackTabExtended", resourceCulture);
            }
        }
        
        internal static string MetadataTrackTabGeneral {
            get {
                return ResourceManager.GetString("MetadataTrackTabGeneral", resourceCulture);
            }
        }
        
        internal static string MetadataTrackTabInformations {
            get {
                return ResourceManager.GetString("MetadataTrackTabInformations", resourceCulture);
            }
        }
        
        internal static string MetadataTrackViewTitle {
            get {
                return ResourceManager.GetString("MetadataTrackViewTitle", resourceCulture);
            }
        }
        
        internal static string MigrateLib_AlertText {
            get {
                return ResourceManager.GetString("MigrateLib_AlertText", resourceCulture);
            }
        }
        
        internal static string MigrateLib_ErrorText {
            get {
                return ResourceManager.GetString("MigrateLib_ErrorText", resourceCulture);
            }
        }
        
        internal static string MigrateLib_ErrorTitle {
            get {
                return ResourceManager.GetString("MigrateLib_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string MigrateLib_PerformButton {
            get {
                return ResourceManager.GetString("MigrateLib_PerformButton", resourceCulture);
            }
        }
        
        internal static string MigrateLib_ResyncText {
            get {
                return ResourceManager.GetString("MigrateLib_ResyncText", resourceCulture);
            }
        }
        
        internal static string MigrateLib_ResyncTitle {
            get {
                return ResourceManager.GetString("MigrateLib_ResyncTitle", resourceCulture);
            }
        }
        
        internal static string MigrateLib_splashText {
            get {
                return ResourceManager.GetString("MigrateLib_splashText", resourceCulture);
            }
        }
        
        internal static string MigrateLib_splashTitle {
            get {
                return ResourceManager.GetString("MigrateLib_splashTitle", resourceCulture);
            }
        }
        
        internal static string MigrateLib_v2AlertTitle {
            get {
                return ResourceManager.GetString("MigrateLib_v2AlertTitle", resourceCulture);
            }
        }
        
        internal static string MigrateLib_v3AlertTitle {
            get {
                return ResourceManager.GetString("MigrateLib_v3AlertTitle", resourceCulture);
            }
        }
        
        internal static string MiniPlayerNext {
            get {
                return ResourceManager.GetString("MiniPlayerNext", resourceCulture);
            }
        }
        
        internal static string MiniPlayerStopButton {
            get {
                return ResourceManager.GetString("MiniPlayerStopButton", resourceCulture);
            }
        }
        
        internal static string MiniPlayerTechDacVolumeTitle {
            get {
                return ResourceManager.GetString("MiniPlayerTechDacVolumeTitle", resourceCulture);
            }
        }
        
        internal static string MiniPlayerTechSwVolumeTitle {
            get {
                return ResourceManager.GetString("MiniPlayerTechSwVolumeTitle", resourceCulture);
            }
        }
        
        internal static string MoreMenuAddToFavorites {
            get {
                return ResourceManager.GetString("MoreMenuAddToFavorites", resourceCulture);
            }
        }
        
        internal static string MoreMenuAddToLastPlaylist {
            get {
                return ResourceManager.GetString("MoreMenuAddToLastPlaylist", resourceCulture);
            }
        }
        
        internal static string MoreMenuAddToPlaylist {
            get {
                return ResourceManager.GetString("MoreMenuAddToPlaylist", resourceCulture);
            }
        }
        
        internal static string MoreMenuAddToPlayQueue {
            get {
                return ResourceManager.GetString("MoreMenuAddToPlayQueue", resourceCulture);
            }
        }
        
        internal static string MoreMenuArtistAddToPlayQueueTopTracks {
            get {
                return ResourceManager.GetString("MoreMenuArtistAddToPlayQueueTopTracks", resourceCulture);
            }
        }
        
        internal static string MoreMenuArtistAddTopTracksToPlaylist {
            get {
                return ResourceManager.GetString("MoreMenuArtistAddTopTracksToPlaylist", resourceCulture);
            }
        }
        
        internal static string MoreMenuArtistEditMetadata {
            get {
                return ResourceManager.GetString("MoreMenuArtistEditMetadata", resourceCulture);
            }
        }
        
        internal static string MoreMenuArtistPlayNextTopTracks {
            get {
                return ResourceManager.GetString("MoreMenuArtistPlayNextTopTracks", resourceCulture);
            }
        }
        
        internal static string MoreMenuArtistPlayTopTracks {
            get {
                return ResourceManager.GetString("MoreMenuArtistPlayTopTracks", resourceCulture);
            }
        }
        
        internal static string MoreMenuCopy {
            get {
                return ResourceManager.GetString("MoreMenuCopy", resourceCulture);
            }
        }
        
        internal static string MoreMenuCut {
            get {
                return ResourceManager.GetString("MoreMenuCut", resourceCulture);
            }
        }
        
        internal static string MoreMenuDelete {
            get {
                return ResourceManager.GetString("MoreMenuDelete", resourceCulture);
            }
        }
        
        internal static string MoreMenuEditAlbumMetadata {
            get {
                return ResourceManager.GetString("MoreMenuEditAlbumMetadata", resourceCulture);
            }
        }
        
        internal static string MoreMenuEditTrackMetadata {
            get {
                return ResourceManager.GetString("MoreMenuEditTrackMetadata", resourceCulture);
            }
        }
        
        internal static string MoreMenuFoldersCollapseAll {
            get {
                return ResourceManager.GetString("MoreMenuFoldersCollapseAll", resourceCulture);
            }
        }
        
        internal static string MoreMenuFoldersExpandAll {
            get {
                return ResourceManager.GetString("MoreMenuFoldersExpandAll", resourceCulture);
            }
        }
        
        internal static string MoreMenuFoldersShowAllSubFoldersContents {
            get {
                return ResourceManager.GetString("MoreMenuFoldersShowAllSubFoldersContents", resourceCulture);
            }
        }
        
        internal static string MoreMenuFoldersShowOnlyFolderContents {
            get {
                return ResourceManager.GetString("MoreMenuFoldersShowOnlyFolderContents", resourceCulture);
            }
        }
        
        internal static string MoreMenuMoveToTrash {
            get {
                return ResourceManager.GetString("MoreMenuMoveToTrash", resourceCulture);
            }
        }
        
        internal static string MoreMenuPaste {
            get {
                return ResourceManager.GetString("MoreMenuPaste", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlayAlbum {
            get {
                return ResourceManager.GetString("MoreMenuPlayAlbum", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlaylistCreateShortcut {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistCreateShortcut", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlaylistEditMetadata {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistEditMetadata", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlaylistPlayAll {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistPlayAll", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlaylistRemoveShortcut {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistRemoveShortcut", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlaylistShowAlbums {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistShowAlbums", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlaylistShowTracks {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistShowTracks", resourceCulture);
            }
        }
        
        internal static string MoreMenuPlayNext {
            get {
                return ResourceManager.GetString("MoreMenuPlayNext", resourceCulture);
            }
        }
        
        internal static string MoreMenuRemoveFromFavorites {
            get {
                return ResourceManager.GetString("MoreMenuRemoveFromFavorites", resourceCulture);
            }
        }
        
        internal static string MoreMenuTracksPlayTrack {
            get {
                return ResourceManager.GetString("MoreMenuTracksPlayTrack", resourceCulture);
            }
        }
        
        internal static string MQAMqa {
            get {
                return ResourceManager.GetString("MQAMqa", resourceCulture);
            }
        }
        
        internal static string MQAMqaStudio {
            get {
                return ResourceManager.GetString("MQAMqaStudio", resourceCulture);
            }
        }
        
        internal static string MQANotMqa {
            get {
                return ResourceManager.GetString("MQANotMqa", resourceCulture);
            }
        }
        
        internal static string NeedSignInPopupButton {
            get {
                return ResourceManager.GetString("NeedSignInPopupButton", resourceCulture);
            }
        }
        
        internal static string NeedSignInPopupText {
            get {
                return ResourceManager.GetString("NeedSignInPopupText", resourceCulture);
            }
        }
        
        internal static string NeedSignInPopupTitle {
            get {
                return ResourceManager.GetString("NeedSignInPopupTitle", resourceCulture);
            }
        }
        
        internal static string NoLyricsAvailableMessage {
            get {
                return ResourceManager.GetString("NoLyricsAvailableMessage", resourceCulture);
            }
        }
        
        internal static string NoLyricsAvailableTitle {
            get {
                return ResourceManager.GetString("NoLyricsAvailableTitle", resourceCulture);
            }
        }
        
        internal static string NotPlayableFoundTrackPopupText {
            get {
                return ResourceManager.GetString("NotPlayableFoundTrackPopupText", resourceCulture);
            }
        }
        
        internal static string NotPlayableFoundTrackPopupTitle {
            get {
                return ResourceManager.GetString("NotPlayableFoundTrackPopupTitle", resourceCulture);
            }
        }
        
        internal static string ObjectSourceFileTemp {
            get {
                return ResourceManager.GetString("ObjectSourceFileTemp", resourceCulture);
            }
        }
        
        internal static string ObjectSourceLibrary {
            get {
                return ResourceManager.GetString("ObjectSourceLibrary", resourceCulture);
            }
        }
        
        internal static string ObjectSourcePodcast {
            get {
                return ResourceManager.GetString("ObjectSourcePodcast", resourceCulture);
            }
        }
        
        internal static string ObjectSourceRadio {
            get {
                return ResourceManager.GetString("ObjectSourceRadio", resourceCulture);
            }
        }
        
        internal static string OfflineReconnectRequiredText {
            get {
                return ResourceManager.GetString("OfflineReconnectRequiredText", resourceCulture);
            }
        }
        
        internal static string OfflineReconnectRequiredTitle {
            get {
                return ResourceManager.GetString("OfflineReconnectRequiredTitle", resourceCulture);
            }
        }
        
        internal static string OfflineWarningOriginPopupText {
            get {
                return ResourceManager.GetString("OfflineWarningOriginPopupText", resourceCulture);
            }
        }
        
        internal static string OfflineWarningPopupText {
            get {
                return ResourceManager.GetString("OfflineWarningPopupText", resourceCulture);
            }
        }
        
        internal static string OfflineWarningPopupTitle {
            get {
                return ResourceManager.GetString("OfflineWarningPopupTitle", resourceCulture);
            }
        }
        
        internal static string OffValue {
            get {
                return ResourceManager.GetString("OffValue", resourceCulture);
            }
        }
        
        internal static string OkButton {
            get {
                return ResourceManager.GetString("OkButton", resourceCulture);
            }
        }
        
        internal static string Onboarding2PopupText {
            get {
                return ResourceManager.GetString("Onboarding2PopupText", resourceCulture);
            }
        }
        
        internal static string Onboarding2PopupTitle {
            get {
                return ResourceManager.GetString("Onboarding2PopupTitle", resourceCulture);
            }
        }
        
        internal static string OnboardingPopupText {
            get {
                return ResourceManager.GetString("OnboardingPopupText", resourceCulture);
            }
        }
        
        internal static string OnboardingPopupTitle {
            get {
                return ResourceManager.GetString("OnboardingPopupTitle", resourceCulture);
            }
        }
        
        internal static string OnValue {
            get {
                return ResourceManager.GetString("OnValue", resourceCulture);
            }
        }
        
        internal static string OriginV2UpgradeAvailableTitle {
            get {
                return ResourceManager.GetString("OriginV2UpgradeAvailableTitle", resourceCulture);
            }
        }
        
        internal static string OriginV2UpgradeDontShowAgainBtn {
            get {
                return ResourceManager.GetString("OriginV2UpgradeDontShowAgainBtn", resourceCulture);
            }
        }
        
        internal static string OriginV2UpgradeLaterBtn {
            get {
                return ResourceManager.GetString("OriginV2UpgradeLaterBtn", resourceCulture);
            }
        }
    }
}
