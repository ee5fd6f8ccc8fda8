namespace Lorrovan.Resources {
    #pragma warning disable 1591
    
    public partial class CoreResources {
        
        public static string LocalTrackSortKeyInstrument {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyInstrument", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyLastPlayedDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyLastPlayedDate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyLastSkipDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyLastSkipDate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyLoudnessDynRange {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyLoudnessDynRange", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyModifiedDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyModifiedDate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyMqaAuthenticity {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyMqaAuthenticity", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyPeriod {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyPeriod", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyPlayCount {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyPlayCount", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyRating {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyRating", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyReleaseDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyReleaseDate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeySampleRate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeySampleRate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeySkipCount {
            get {
                return ResourceManager.GetString("LocalTrackSortKeySkipCount", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyStyle {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyStyle", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyTitle {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyTitle", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyTotalTime {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyTotalTime", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyTrackNumber {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyTrackNumber", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyYear {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyYear", resourceCulture);
            }
        }
        
        public static string LocalTrashDeleteButton {
            get {
                return ResourceManager.GetString("LocalTrashDeleteButton", resourceCulture);
            }
        }
        
        public static string LocalTrashDeleteConfirmText {
            get {
                return ResourceManager.GetString("LocalTrashDeleteConfirmText", resourceCulture);
            }
        }
        
        public static string LocalTrashDeleteConfirmTitle {
            get {
                return ResourceManager.GetString("LocalTrashDeleteConfirmTitle", resourceCulture);
            }
        }
        
        public static string LocalTrashDeleteFilesButton {
            get {
                return ResourceManager.GetString("LocalTrashDeleteFilesButton", resourceCulture);
            }
        }
        
        public static string LocalTrashDeleteWithOthersConfirmText {
            get {
                return ResourceManager.GetString("LocalTrashDeleteWithOthersConfirmText", resourceCulture);
            }
        }
        
        public static string LocalTrashRestoreButton {
            get {
                return ResourceManager.GetString("LocalTrashRestoreButton", resourceCulture);
            }
        }
        
        public static string LocalTrashViewTitle {
            get {
                return ResourceManager.GetString("LocalTrashViewTitle", resourceCulture);
            }
        }
        
        public static string LoggingIntoText {
            get {
                return ResourceManager.GetString("LoggingIntoText", resourceCulture);
            }
        }
        
        public static string LyricsServerErrorMessage {
            get {
                return ResourceManager.GetString("LyricsServerErrorMessage", resourceCulture);
            }
        }
        
        public static string LyricsServerErrorTitle {
            get {
                return ResourceManager.GetString("LyricsServerErrorTitle", resourceCulture);
            }
        }
        
        public static string macOSAudioDeviceNoDirectModeError {
            get {
                return ResourceManager.GetString("macOSAudioDeviceNoDirectModeError", resourceCulture);
            }
        }
        
        public static string macOSAUPresetFactory {
            get {
                return ResourceManager.GetString("macOSAUPresetFactory", resourceCulture);
            }
        }
        
        public static string macOSAUPresetLocal {
            get {
                return ResourceManager.GetString("macOSAUPresetLocal", resourceCulture);
            }
        }
        
        public static string macOSAUPresetUser {
            get {
                return ResourceManager.GetString("macOSAUPresetUser", resourceCulture);
            }
        }
        
        public static string macOSErrorInitDeviceText {
            get {
                return ResourceManager.GetString("macOSErrorInitDeviceText", resourceCulture);
            }
        }
        
        public static string macOSErrorInitDeviceTitle {
            get {
                return ResourceManager.GetString("macOSErrorInitDeviceTitle", resourceCulture);
            }
        }
        
        public static string macOSIntegerModeOffToolTip {
            get {
                return ResourceManager.GetString("macOSIntegerModeOffToolTip", resourceCulture);
            }
        }
        
        public static string macOSIntegerModeOnToolTip {
            get {
                return ResourceManager.GetString("macOSIntegerModeOnToolTip", resourceCulture);
            }
        }
        
        public static string macOSReleasingiTunesInfo {
            get {
                return ResourceManager.GetString("macOSReleasingiTunesInfo", resourceCulture);
            }
        }
        
        public static string MediaFoundationMissingMessage {
            get {
                return ResourceManager.GetString("MediaFoundationMissingMessage", resourceCulture);
            }
        }
        
        public static string MediaFoundationMissingTitle {
            get {
                return ResourceManager.GetString("MediaFoundationMissingTitle", resourceCulture);
            }
        }
        
        public static string MediaKeysMacAuthAlertText {
            get {
                return ResourceManager.GetString("MediaKeysMacAuthAlertText", resourceCulture);
            }
        }
        
        public static string MediaKeysMacAuthAlertTitle {
            get {
                return ResourceManager.GetString("MediaKeysMacAuthAlertTitle", resourceCulture);
            }
        }
        
        public static string MediaKeysModeMacAlertButton {
            get {
                return ResourceManager.GetString("MediaKeysModeMacAlertButton", resourceCulture);
            }
        }
        
        public static string MetadataAlbumAlbumArtists {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumArtists", resourceCulture);
            }
        }
        
        public static string MetadataAlbumAlbumImage {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumImage", resourceCulture);
            }
        }
        
        public static string MetadataAlbumAlbumRating {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumRating", resourceCulture);
            }
        }
        
        public static string MetadataAlbumAlbumSortTitle {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumSortTitle", resourceCulture);
            }
        }
        
        public static string MetadataAlbumAlbumTitle {
            get {
                return ResourceManager.GetString("MetadataAlbumAlbumTitle", resourceCulture);
            }
        }
        
        public static string MetadataAlbumDR {
            get {
                return ResourceManager.GetString("MetadataAlbumDR", resourceCulture);
            }
        }
        
        public static string MetadataAlbumDynRange {
            get {
                return ResourceManager.GetString("MetadataAlbumDynRange", resourceCulture);
            }
        }
        
        public static string MetadataAlbumLabel {
            get {
                return ResourceManager.GetString("MetadataAlbumLabel", resourceCulture);
            }
        }
        
        public static string MetadataAlbumNumTracks {
            get {
                return ResourceManager.GetString("MetadataAlbumNumTracks", resourceCulture);
            }
        }
        
        public static string MetadataAlbumPeak {
            get {
                return ResourceManager.GetString("MetadataAlbumPeak", resourceCulture);
            }
        }
        
        public static string MetadataAlbumReleaseDate {
            get {
                return ResourceManager.GetString("MetadataAlbumReleaseDate", resourceCulture);
            }
        }
        
        public static string MetadataAlbumReplayGain {
            get {
                return ResourceManager.GetString("MetadataAlbumReplayGain", resourceCulture);
            }
        }
        
        public static string MetadataAlbumResolution {
            get {
                return ResourceManager.GetString("MetadataAlbumResolution", resourceCulture);
            }
        }
        
        public static string MetadataAlbumTabArtwork {
            get {
                return ResourceManager.GetString("MetadataAlbumTabArtwork", resourceCulture);
            }
        }
        
        public static string MetadataAlbumTabGeneral {
            get {
                return ResourceManager.GetString("MetadataAlbumTabGeneral", resourceCulture);
            }
        }
        
        public static string MetadataAlbumTabInformations {
            get {
                return ResourceManager.GetString("MetadataAlbumTabInformations", resourceCulture);
            }
        }
        
        public static string MetadataArtistArtistName {
            get {
                return ResourceManager.GetString("MetadataArtistArtistName", resourceCulture);
            }
        }
        
        public static string MetadataArtistArtistSortName {
            get {
                return ResourceManager.GetString("MetadataArtistArtistSortName", resourceCulture);
            }
        }
        
        public static string MetadataArtistTabGeneral {
            get {
                return ResourceManager.GetString("MetadataArtistTabGeneral", resourceCulture);
            }
        }
        
        public static string MetadataArtistTabPicture {
            get {
                return ResourceManager.GetString("MetadataArtistTabPicture", resourceCulture);
            }
        }
        
        public static string MetadataArtworkFileTypes {
            get {
                return ResourceManager.GetString("MetadataArtworkFileTypes", resourceCulture);
            }
        }
        
        public static string MetadataDiscardConfirmDiscard {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmDiscard", resourceCulture);
            }
        }
        
        public static string MetadataDiscardConfirmSave {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmSave", resourceCulture);
            }
        }
        
        public static string MetadataDiscardConfirmText {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmText", resourceCulture);
            }
        }
        
        public static string MetadataDiscardConfirmTitle {
            get {
                return ResourceManager.GetString("MetadataDiscardConfirmTitle", resourceCulture);
            }
        }
        
        public static string MetadataEditButton {
            get {
                return ResourceManager.GetString("MetadataEditButton", resourceCulture);
            }
        }
        
        public static string MetadataErrorSave {
            get {
                return ResourceManager.GetString("MetadataErrorSave", resourceCulture);
            }
        }
        
        public static string MetadataLoadImageFile {
            get {
                return ResourceManager.GetString("MetadataLoadImageFile", resourceCulture);
            }
        }
        
        public static string MetadataMultipleValuesPlaceholder {
            get {
                return ResourceManager.GetString("MetadataMultipleValuesPlaceholder", resourceCulture);
            }
        }
        
        public static string MetadataNA {
            get {
                return ResourceManager.GetString("MetadataNA", resourceCulture);
            }
        }
        
        public static string MetadataNewArtist {
            get {
                return ResourceManager.GetString("MetadataNewArtist", resourceCulture);
            }
        }
        
        public static string MetadataNextTrackButtonTooltipMac {
            get {
                return ResourceManager.GetString("MetadataNextTrackButtonTooltipMac", resourceCulture);
            }
        }
        
        public static string MetadataNextTrackButtonTooltipWin {
            get {
                return ResourceManager.GetString("MetadataNextTrackButtonTooltipWin", resourceCulture);
            }
        }
        
        public static string MetadataNoSelectionView {
            get {
                return ResourceManager.GetString("MetadataNoSelectionView", resourceCulture);
            }
        }
        
        public static string MetadataPrevTrackButtonTooltipMac {
            get {
                return ResourceManager.GetString("MetadataPrevTrackButtonTooltipMac", resourceCulture);
            }
        }
        
        public static string MetadataPrevTrackButtonTooltipWin {
            get {
                return ResourceManager.GetString("MetadataPrevTrackButtonTooltipWin", resourceCulture);
            }
        }
        
        public static string MetadataRecomputeRG {
            get {
                return ResourceManager.GetString("MetadataRecomputeRG", resourceCulture);
            }
        }
        
        public static string MetadataRevert {
            get {
                return ResourceManager.GetString("MetadataRevert", resourceCulture);
            }
        }
        
        public static string MetadataSave {
            get {
                return ResourceManager.GetString("MetadataSave", resourceCulture);
            }
        }
        
        public static string MetadataSaving {
            get {
                return ResourceManager.GetString("MetadataSaving", resourceCulture);
            }
        }
        
        public static string MetadataTrackAlbum {
            get {
                return ResourceManager.GetString("MetadataTrackAlbum", resourceCulture);
            }
        }
        
        public static string MetadataTrackArtistSingle {
            get {
                return ResourceManager.GetString("MetadataTrackArtistSingle", resourceCulture);
            }
        }
        
        public static string MetadataTrackComments {
            get {
                return ResourceManager.GetString("MetadataTrackComments", resourceCulture);
            }
        }
        
        public static string MetadataTrackExtendedConductor {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedConductor", resourceCulture);
            }
        }
        
        public static string MetadataTrackExtendedEnsemble {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedEnsemble", resourceCulture);
            }
        }
        
        public static string MetadataTrackExtendedInstrument {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedInstrument", resourceCulture);
            }
        }
        
        public static string MetadataTrackExtendedPeriod {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedPeriod", resourceCulture);
            }
        }
        
        public static string MetadataTrackExtendedSoloist {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedSoloist", resourceCulture);
            }
        }
        
        public static string MetadataTrackExtendedStyle {
            get {
                return ResourceManager.GetString("MetadataTrackExtendedStyle", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileBitrate {
            get {
                return ResourceManager.GetString("MetadataTrackFileBitrate", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileDR {
            get {
                return ResourceManager.GetString("MetadataTrackFileDR", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileDuration {
            get {
                return ResourceManager.GetString("MetadataTrackFileDuration", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileDynRange {
            get {
                return ResourceManager.GetString("MetadataTrackFileDynRange", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileLocation {
            get {
                return ResourceManager.GetString("MetadataTrackFileLocation", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileName {
            get {
                return ResourceManager.GetString("MetadataTrackFileName", resourceCulture);
            }
        }
        
        public static string MetadataTrackFilePeak {
            get {
                return ResourceManager.GetString("MetadataTrackFilePeak", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileReplayGain {
            get {
                return ResourceManager.GetString("MetadataTrackFileReplayGain", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileRevealMac {
            get {
                return ResourceManager.GetString("MetadataTrackFileRevealMac", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileRevealWin {
            get {
                return ResourceManager.GetString("MetadataTrackFileRevealWin", resourceCulture);
            }
        }
        
        public static string MetadataTrackFileType {
            get {
                return ResourceManager.GetString("MetadataTrackFileType", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralArtists {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralArtists", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralBpm {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralBpm", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralComposer {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralComposer", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralDiscCount {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralDiscCount", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralDiscNumber {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralDiscNumber", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralGenre {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralGenre", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralGrouping {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralGrouping", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralRating {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralRating", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralReleaseDate {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralReleaseDate", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralSortTitle {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralSortTitle", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralTitle {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralTitle", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralTrackCount {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralTrackCount", resourceCulture);
            }
        }
        
        public static string MetadataTrackGeneralTrackNumber {
            get {
                return ResourceManager.GetString("MetadataTrackGeneralTrackNumber", resourceCulture);
            }
        }
        
        public static string MetadataTrackMultipleSubtitle {
            get {
                return ResourceManager.GetString("MetadataTrackMultipleSubtitle", resourceCulture);
            }
        }
        
        public static string MetadataTrackTabExtended {
            get {
                return ResourceManager.GetString("MetadataTrackTabExtended", resourceCulture);
            }
        }
        
        public static string MetadataTrackTabGeneral {
            get {
                return ResourceManager.GetString("MetadataTrackTabGeneral", resourceCulture);
            }
        }
        
        public static string MetadataTrackTabInformations {
            get {
                return ResourceManager.GetString("MetadataTrackTabInformations", resourceCulture);
            }
        }
        
        public static string MetadataTrackViewTitle {
            get {
                return ResourceManager.GetString("MetadataTrackViewTitle", resourceCulture);
            }
        }
        
        public static string MigrateLib_AlertText {
            get {
                return ResourceManager.GetString("MigrateLib_AlertText", resourceCulture);
            }
        }
        
        public static string MigrateLib_ErrorText {
            get {
                return ResourceManager.GetString("MigrateLib_ErrorText", resourceCulture);
            }
        }
        
        public static string MigrateLib_ErrorTitle {
            get {
                return ResourceManager.GetString("MigrateLib_ErrorTitle", resourceCulture);
            }
        }
        
        public static string MigrateLib_PerformButton {
            get {
                return ResourceManager.GetString("MigrateLib_PerformButton", resourceCulture);
            }
        }
        
        public static string MigrateLib_ResyncText {
            get {
                return ResourceManager.GetString("MigrateLib_ResyncText", resourceCulture);
            }
        }
        
        public static string MigrateLib_ResyncTitle {
            get {
                return ResourceManager.GetString("MigrateLib_ResyncTitle", resourceCulture);
            }
        }
        
        public static string MigrateLib_splashText {
            get {
                return ResourceManager.GetString("MigrateLib_splashText", resourceCulture);
            }
        }
        
        public static string MigrateLib_splashTitle {
            get {
                return ResourceManager.GetString("MigrateLib_splashTitle", resourceCulture);
            }
        }
        
        public static string MigrateLib_v2AlertTitle {
            get {
                return ResourceManager.GetString("MigrateLib_v2AlertTitle", resourceCulture);
            }
        }
        
        public static string MigrateLib_v3AlertTitle {
            get {
                return ResourceManager.GetString("MigrateLib_v3AlertTitle", resourceCulture);
            }
        }
        
        public static string MiniPlayerNext {
            get {
                return ResourceManager.GetString("MiniPlayerNext", resourceCulture);
            }
        }
        
        public static string MiniPlayerStopButton {
            get {
                return ResourceManager.GetString("MiniPlayerStopButton", resourceCulture);
            }
        }
        
        public static string MiniPlayerTechDacVolumeTitle {
            get {
                return ResourceManager.GetString("MiniPlayerTechDacVolumeTitle", resourceCulture);
            }
        }
        
        public static string MiniPlayerTechSwVolumeTitle {
            get {
                return ResourceManager.GetString("MiniPlayerTechSwVolumeTitle", resourceCulture);
            }
        }
        
        public static string MoreMenuAddToFavorites {
            get {
                return ResourceManager.GetString("MoreMenuAddToFavorites", resourceCulture);
            }
        }
        
        public static string MoreMenuAddToLastPlaylist {
            get {
                return ResourceManager.GetString("MoreMenuAddToLastPlaylist", resourceCulture);
            }
        }
        
        public static string MoreMenuAddToPlaylist {
            get {
                return ResourceManager.GetString("MoreMenuAddToPlaylist", resourceCulture);
            }
        }
        
        public static string MoreMenuAddToPlayQueue {
            get {
                return ResourceManager.GetString("MoreMenuAddToPlayQueue", resourceCulture);
            }
        }
        
        public static string MoreMenuArtistAddToPlayQueueTopTracks {
            get {
                return ResourceManager.GetString("MoreMenuArtistAddToPlayQueueTopTracks", resourceCulture);
            }
        }
        
        public static string MoreMenuArtistAddTopTracksToPlaylist {
            get {
                return ResourceManager.GetString("MoreMenuArtistAddTopTracksToPlaylist", resourceCulture);
            }
        }
        
        public static string MoreMenuArtistEditMetadata {
            get {
                return ResourceManager.GetString("MoreMenuArtistEditMetadata", resourceCulture);
            }
        }
        
        public static string MoreMenuArtistPlayNextTopTracks {
            get {
                return ResourceManager.GetString("MoreMenuArtistPlayNextTopTracks", resourceCulture);
            }
        }
        
        public static string MoreMenuArtistPlayTopTracks {
            get {
                return ResourceManager.GetString("MoreMenuArtistPlayTopTracks", resourceCulture);
            }
        }
        
        public static string MoreMenuCopy {
            get {
                return ResourceManager.GetString("MoreMenuCopy", resourceCulture);
            }
        }
        
        public static string MoreMenuCut {
            get {
                return ResourceManager.GetString("MoreMenuCut", resourceCulture);
            }
        }
        
        public static string MoreMenuDelete {
            get {
                return ResourceManager.GetString("MoreMenuDelete", resourceCulture);
            }
        }
        
        public static string MoreMenuEditAlbumMetadata {
            get {
                return ResourceManager.GetString("MoreMenuEditAlbumMetadata", resourceCulture);
            }
        }
        
        public static string MoreMenuEditTrackMetadata {
            get {
                return ResourceManager.GetString("MoreMenuEditTrackMetadata", resourceCulture);
            }
        }
        
        public static string MoreMenuFoldersCollapseAll {
            get {
                return ResourceManager.GetString("MoreMenuFoldersCollapseAll", resourceCulture);
            }
        }
        
        public static string MoreMenuFoldersExpandAll {
            get {
                return ResourceManager.GetString("MoreMenuFoldersExpandAll", resourceCulture);
            }
        }
        
        public static string MoreMenuFoldersShowAllSubFoldersContents {
            get {
                return ResourceManager.GetString("MoreMenuFoldersShowAllSubFoldersContents", resourceCulture);
            }
        }
        
        public static string MoreMenuFoldersShowOnlyFolderContents {
            get {
                return ResourceManager.GetString("MoreMenuFoldersShowOnlyFolderContents", resourceCulture);
            }
        }
        
        public static string MoreMenuMoveToTrash {
            get {
                return ResourceManager.GetString("MoreMenuMoveToTrash", resourceCulture);
            }
        }
        
        public static string MoreMenuPaste {
            get {
                return ResourceManager.GetString("MoreMenuPaste", resourceCulture);
            }
        }
        
        public static string MoreMenuPlayAlbum {
            get {
                return ResourceManager.GetString("MoreMenuPlayAlbum", resourceCulture);
            }
        }
        
        public static string MoreMenuPlaylistCreateShortcut {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistCreateShortcut", resourceCulture);
            }
        }
        
        public static string MoreMenuPlaylistEditMetadata {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistEditMetadata", resourceCulture);
            }
        }
        
        public static string MoreMenuPlaylistPlayAll {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistPlayAll", resourceCulture);
            }
        }
        
        public static string MoreMenuPlaylistRemoveShortcut {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistRemoveShortcut", resourceCulture);
            }
        }
        
        public static string MoreMenuPlaylistShowAlbums {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistShowAlbums", resourceCulture);
            }
        }
        
        public static string MoreMenuPlaylistShowTracks {
            get {
                return ResourceManager.GetString("MoreMenuPlaylistShowTracks", resourceCulture);
            }
        }
        
        public static string MoreMenuPlayNext {
            get {
                return ResourceManager.GetString("MoreMenuPlayNext", resourceCulture);
            }
        }
        
        public static string MoreMenuRemoveFromFavorites {
            get {
                return ResourceManager.GetString("MoreMenuRemoveFromFavorites", resourceCulture);
            }
        }
        
        public static string MoreMenuTracksPlayTrack {
            get {
                return ResourceManager.GetString("MoreMenuTracksPlayTrack", resourceCulture);
            }
        }
        
        public static string MQAMqa {
            get {
                return ResourceManager.GetString("MQAMqa", resourceCulture);
            }
        }
        
        public static string MQAMqaStudio {
            get {
                return ResourceManager.GetString("MQAMqaStudio", resourceCulture);
            }
        }
        
        public static string MQANotMqa {
            get {
                return ResourceManager.GetString("MQANotMqa", resourceCulture);
            }
        }
        
        public static string NeedSignInPopupButton {
            get {
                return ResourceManager.GetString("NeedSignInPopupButton", resourceCulture);
            }
        }
        
        public static string NeedSignInPopupText {
            get {
                return ResourceManager.GetString("NeedSignInPopupText", resourceCulture);
            }
        }
        
        public static string NeedSignInPopupTitle {
            get {
                return ResourceManager.GetString("NeedSignInPopupTitle", resourceCulture);
            }
        }
        
        public static string NoLyricsAvailableMessage {
            get {
                return ResourceManager.GetString("NoLyricsAvailableMessage", resourceCulture);
            }
        }
        
        public static string NoLyricsAvailableTitle {
            get {
                return ResourceManager.GetString("NoLyricsAvailableTitle", resourceCulture);
            }
        }
        
        public static string NotPlayableFoundTrackPopupText {
            get {
                return ResourceManager.GetString("NotPlayableFoundTrackPopupText", resourceCulture);
            }
        }
        
        public static string NotPlayableFoundTrackPopupTitle {
            get {
                return ResourceManager.GetString("NotPlayableFoundTrackPopupTitle", resourceCulture);
            }
        }
        
        public static string ObjectSourceFileTemp {
            get {
                return ResourceManager.GetString("ObjectSourceFileTemp", resourceCulture);
            }
        }
        
        public static string ObjectSourceLibrary {
            get {
                return ResourceManager.GetString("ObjectSourceLibrary", resourceCulture);
            }
        }
        
        public static string ObjectSourcePodcast {
            get {
                return ResourceManager.GetString("ObjectSourcePodcast", resourceCulture);
            }
        }
        
        public static string ObjectSourceRadio {
            get {
                return ResourceManager.GetString("ObjectSourceRadio", resourceCulture);
            }
        }
        
        public static string OfflineReconnectRequiredText {
            get {
                return ResourceManager.GetString("OfflineReconnectRequiredText", resourceCulture);
            }
        }
        
        public static string OfflineReconnectRequiredTitle {
            get {
                return ResourceManager.GetString("OfflineReconnectRequiredTitle", resourceCulture);
            }
        }
        
        public static string OfflineWarningOriginPopupText {
            get {
                return ResourceManager.GetString("OfflineWarningOriginPopupText", resourceCulture);
            }
        }
        
        public static string OfflineWarningPopupText {
            get {
                return ResourceManager.GetString("OfflineWarningPopupText", resourceCulture);
            }
        }
        
        public static string OfflineWarningPopupTitle {
            get {
                return ResourceManager.GetString("OfflineWarningPopupTitle", resourceCulture);
            }
        }
        
        public static string OffValue {
            get {
                return ResourceManager.GetString("OffValue", resourceCulture);
            }
        }
        
        public static string OkButton {
            get {
                return ResourceManager.GetString("OkButton", resourceCulture);
            }
        }
        
        public static string Onboarding2PopupText {
            get {
                return ResourceManager.GetString("Onboarding2PopupText", resourceCulture);
            }
        }
        
        public static string Onboarding2PopupTitle {
            get {
                return ResourceManager.GetString("Onboarding2PopupTitle", resourceCulture);
            }
        }
        
        public static string OnboardingPopupText {
            get {
                return ResourceManager.GetString("OnboardingPopupText", resourceCulture);
            }
        }
        
        public static string OnboardingPopupTitle {
            get {
                return ResourceManager.GetString("OnboardingPopupTitle", resourceCulture);
            }
        }
        
        public static string OnValue {
            get {
                return ResourceManager.GetString("OnValue", resourceCulture);
            }
        }
        
        public static string OriginV2UpgradeAvailableTitle {
            get {
                return ResourceManager.GetString("OriginV2UpgradeAvailableTitle", resourceCulture);
            }
        }
        
        public static string OriginV2UpgradeDontShowAgainBtn {
            get {
                return ResourceManager.GetString("OriginV2UpgradeDontShowAgainBtn", resourceCulture);
            }
        }
        
        public static string OriginV2UpgradeLaterBtn {
            get {
                return ResourceManager.GetString("OriginV2UpgradeLaterBtn", resourceCulture);
            }
        }
        
        public static string PausedPlaybackTransientMessage {
            get {
                return ResourceManager.GetString("PausedPlaybackTransientMessage", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorChromecastMediaApp {
            get {
                return ResourceManager.GetString("PlaybackStartErrorChromecastMediaApp", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorGeneral {
            get {
                return ResourceManager.GetString("PlaybackStartErrorGeneral", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorNoDev {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoDev", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorNoDirect {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoDirect", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorNoDirectMsg {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoDirectMsg", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorNoExclusive2 {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoExclusive2", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorNoHog {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoHog", resourceCulture);
            }
        }
        
        public static string PlaybackStartErrorNoHog2 {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoHog2", resourceCulture);
            }
        }
    }
    #pragma warning restore 1591
}
