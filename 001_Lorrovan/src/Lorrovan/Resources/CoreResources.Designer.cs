namespace Lorrovan.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class CoreResources {

        internal static string SpeakerPositionName_Tfc {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tfc", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Tfl {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tfl", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Tfr {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Tfr", resourceCulture);
            }
        }
        
        internal static string SpeakerPositionName_Unused {
            get {
                return ResourceManager.GetString("SpeakerPositionName_Unused", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsItemDescription {
            get {
                return ResourceManager.GetString("StackAlbumDetailsItemDescription", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsItemPodcastEpisodes {
            get {
                return ResourceManager.GetString("StackAlbumDetailsItemPodcastEpisodes", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsItemRadioPodcasts {
            get {
                return ResourceManager.GetString("StackAlbumDetailsItemRadioPodcasts", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsItemRadioRelated {
            get {
                return ResourceManager.GetString("StackAlbumDetailsItemRadioRelated", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsItemRadioStreams {
            get {
                return ResourceManager.GetString("StackAlbumDetailsItemRadioStreams", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsItemTracks {
            get {
                return ResourceManager.GetString("StackAlbumDetailsItemTracks", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsOthersPrefix {
            get {
                return ResourceManager.GetString("StackAlbumDetailsOthersPrefix", resourceCulture);
            }
        }
        
        internal static string StackAlbumDetailsSimilarPrefix {
            get {
                return ResourceManager.GetString("StackAlbumDetailsSimilarPrefix", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsAlbumsAppears {
            get {
                return ResourceManager.GetString("StackArtistDetailsAlbumsAppears", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsAlbumsFrom {
            get {
                return ResourceManager.GetString("StackArtistDetailsAlbumsFrom", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsBiography {
            get {
                return ResourceManager.GetString("StackArtistDetailsBiography", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsLocalAlbums {
            get {
                return ResourceManager.GetString("StackArtistDetailsLocalAlbums", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsLocalAlbumsAsComposer {
            get {
                return ResourceManager.GetString("StackArtistDetailsLocalAlbumsAsComposer", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsPlaylists {
            get {
                return ResourceManager.GetString("StackArtistDetailsPlaylists", resourceCulture);
            }
        }
        
        internal static string StackArtistDetailsTopTracks {
            get {
                return ResourceManager.GetString("StackArtistDetailsTopTracks", resourceCulture);
            }
        }
        
        internal static string StackArtistSimilar {
            get {
                return ResourceManager.GetString("StackArtistSimilar", resourceCulture);
            }
        }
        
        internal static string StackItemSeeAllBackButton {
            get {
                return ResourceManager.GetString("StackItemSeeAllBackButton", resourceCulture);
            }
        }
        
        internal static string StackItemSeeAllButton {
            get {
                return ResourceManager.GetString("StackItemSeeAllButton", resourceCulture);
            }
        }
        
        internal static string StackStreamingBrowseNewAlbums {
            get {
                return ResourceManager.GetString("StackStreamingBrowseNewAlbums", resourceCulture);
            }
        }
        
        internal static string StackStreamingBrowseNewTracks {
            get {
                return ResourceManager.GetString("StackStreamingBrowseNewTracks", resourceCulture);
            }
        }
        
        internal static string StackStreamingBrowsePlaylists {
            get {
                return ResourceManager.GetString("StackStreamingBrowsePlaylists", resourceCulture);
            }
        }
        
        internal static string StackStreamingPurchasedAlbums {
            get {
                return ResourceManager.GetString("StackStreamingPurchasedAlbums", resourceCulture);
            }
        }
        
        internal static string StackStreamingPurchasedTracks {
            get {
                return ResourceManager.GetString("StackStreamingPurchasedTracks", resourceCulture);
            }
        }
        
        internal static string StreamingFavoritesLoading {
            get {
                return ResourceManager.GetString("StreamingFavoritesLoading", resourceCulture);
            }
        }
        
        internal static string StreamingLoginErrorDoNotTryAgainButton {
            get {
                return ResourceManager.GetString("StreamingLoginErrorDoNotTryAgainButton", resourceCulture);
            }
        }
        
        internal static string StreamingQobuzAccessDenied {
            get {
                return ResourceManager.GetString("StreamingQobuzAccessDenied", resourceCulture);
            }
        }
        
        internal static string StrmPlaylistDeleteConfirmTitle {
            get {
                return ResourceManager.GetString("StrmPlaylistDeleteConfirmTitle", resourceCulture);
            }
        }
        
        internal static string StrmPlaylistUnsubsConfirmButton {
            get {
                return ResourceManager.GetString("StrmPlaylistUnsubsConfirmButton", resourceCulture);
            }
        }
        
        internal static string StrmPlaylistUnsubsConfirmText {
            get {
                return ResourceManager.GetString("StrmPlaylistUnsubsConfirmText", resourceCulture);
            }
        }
        
        internal static string StrmPlaylistUnsubsConfirmTitle {
            get {
                return ResourceManager.GetString("StrmPlaylistUnsubsConfirmTitle", resourceCulture);
            }
        }
        
        internal static string StrmVoucherErrorHRAText {
            get {
                return ResourceManager.GetString("StrmVoucherErrorHRAText", resourceCulture);
            }
        }
        
        internal static string StrmVoucherErrorHRATitle {
            get {
                return ResourceManager.GetString("StrmVoucherErrorHRATitle", resourceCulture);
            }
        }
        
        internal static string StrmVoucherErrorQobuzText {
            get {
                return ResourceManager.GetString("StrmVoucherErrorQobuzText", resourceCulture);
            }
        }
        
        internal static string StrmVoucherErrorQobuzTitle {
            get {
                return ResourceManager.GetString("StrmVoucherErrorQobuzTitle", resourceCulture);
            }
        }
        
        internal static string StrmVoucherErrorTidalText {
            get {
                return ResourceManager.GetString("StrmVoucherErrorTidalText", resourceCulture);
            }
        }
        
        internal static string StrmVoucherErrorTidalTitle {
            get {
                return ResourceManager.GetString("StrmVoucherErrorTidalTitle", resourceCulture);
            }
        }
        
        internal static string SyncDiskChangedAlert {
            get {
                return ResourceManager.GetString("SyncDiskChangedAlert", resourceCulture);
            }
        }
        
        internal static string SyncDiskChangedCancel {
            get {
                return ResourceManager.GetString("SyncDiskChangedCancel", resourceCulture);
            }
        }
        
        internal static string SyncDiskChangedConfirm {
            get {
                return ResourceManager.GetString("SyncDiskChangedConfirm", resourceCulture);
            }
        }
        
        internal static string SyncDiskChangedInfo {
            get {
                return ResourceManager.GetString("SyncDiskChangedInfo", resourceCulture);
            }
        }
        
        internal static string SysOptActiveToolTip {
            get {
                return ResourceManager.GetString("SysOptActiveToolTip", resourceCulture);
            }
        }
        
        internal static string SysOptAlertInstallButton {
            get {
                return ResourceManager.GetString("SysOptAlertInstallButton", resourceCulture);
            }
        }
        
        internal static string SysOptAlertInstallText {
            get {
                return ResourceManager.GetString("SysOptAlertInstallText", resourceCulture);
            }
        }
        
        internal static string SysOptAlertInstallTitle {
            get {
                return ResourceManager.GetString("SysOptAlertInstallTitle", resourceCulture);
            }
        }
        
        internal static string SysOptErrorMsg {
            get {
                return ResourceManager.GetString("SysOptErrorMsg", resourceCulture);
            }
        }
        
        internal static string SysOptErrorMsgPerm {
            get {
                return ResourceManager.GetString("SysOptErrorMsgPerm", resourceCulture);
            }
        }
        
        internal static string SysOptErrorTitle {
            get {
                return ResourceManager.GetString("SysOptErrorTitle", resourceCulture);
            }
        }
        
        internal static string SysOptStoppingToolTip {
            get {
                return ResourceManager.GetString("SysOptStoppingToolTip", resourceCulture);
            }
        }
        
        internal static string SysOptTmAlertButton {
            get {
                return ResourceManager.GetString("SysOptTmAlertButton", resourceCulture);
            }
        }
        
        internal static string SysOptTmAuthAlertText {
            get {
                return ResourceManager.GetString("SysOptTmAuthAlertText", resourceCulture);
            }
        }
        
        internal static string SysOptTmAuthAlertTitle {
            get {
                return ResourceManager.GetString("SysOptTmAuthAlertTitle", resourceCulture);
            }
        }
        
        internal static string TidalFeaturedCategoryHires {
            get {
                return ResourceManager.GetString("TidalFeaturedCategoryHires", resourceCulture);
            }
        }
        
        internal static string TidalLoginNoQualityError {
            get {
                return ResourceManager.GetString("TidalLoginNoQualityError", resourceCulture);
            }
        }
        
        internal static string TidalSourceExplore {
            get {
                return ResourceManager.GetString("TidalSourceExplore", resourceCulture);
            }
        }
        
        internal static string TidalSourceGenres {
            get {
                return ResourceManager.GetString("TidalSourceGenres", resourceCulture);
            }
        }
        
        internal static string TidalSourceMyMix {
            get {
                return ResourceManager.GetString("TidalSourceMyMix", resourceCulture);
            }
        }
        
        internal static string TidalSourceMyMusic {
            get {
                return ResourceManager.GetString("TidalSourceMyMusic", resourceCulture);
            }
        }
        
        internal static string TidalSourceNew {
            get {
                return ResourceManager.GetString("TidalSourceNew", resourceCulture);
            }
        }
        
        internal static string TidalSourcePlaylists {
            get {
                return ResourceManager.GetString("TidalSourcePlaylists", resourceCulture);
            }
        }
        
        internal static string TidalSourceRising {
            get {
                return ResourceManager.GetString("TidalSourceRising", resourceCulture);
            }
        }
        
        internal static string ToolbarAddNewRadioButton {
            get {
                return ResourceManager.GetString("ToolbarAddNewRadioButton", resourceCulture);
            }
        }
        
        internal static string ToolbarAddPlaylistButton {
            get {
                return ResourceManager.GetString("ToolbarAddPlaylistButton", resourceCulture);
            }
        }
        
        internal static string ToolbarAutoplayButton {
            get {
                return ResourceManager.GetString("ToolbarAutoplayButton", resourceCulture);
            }
        }
        
        internal static string ToolbarRulesButton {
            get {
                return ResourceManager.GetString("ToolbarRulesButton", resourceCulture);
            }
        }
        
        internal static string TouchBarVolumeLabel {
            get {
                return ResourceManager.GetString("TouchBarVolumeLabel", resourceCulture);
            }
        }
        
        internal static string TrackHeaderLabel {
            get {
                return ResourceManager.GetString("TrackHeaderLabel", resourceCulture);
            }
        }
        
        internal static string TrackListAddedDate {
            get {
                return ResourceManager.GetString("TrackListAddedDate", resourceCulture);
            }
        }
        
        internal static string TrackListAlbumArtists {
            get {
                return ResourceManager.GetString("TrackListAlbumArtists", resourceCulture);
            }
        }
        
        internal static string TrackListAlbumRating {
            get {
                return ResourceManager.GetString("TrackListAlbumRating", resourceCulture);
            }
        }
        
        internal static string TrackListAlbumTitle {
            get {
                return ResourceManager.GetString("TrackListAlbumTitle", resourceCulture);
            }
        }
        
        internal static string TrackListAudioChannels {
            get {
                return ResourceManager.GetString("TrackListAudioChannels", resourceCulture);
            }
        }
        
        internal static string TrackListBitdepth {
            get {
                return ResourceManager.GetString("TrackListBitdepth", resourceCulture);
            }
        }
        
        internal static string TrackListBitrate {
            get {
                return ResourceManager.GetString("TrackListBitrate", resourceCulture);
            }
        }
        
        internal static string TrackListBpm {
            get {
                return ResourceManager.GetString("TrackListBpm", resourceCulture);
            }
        }
        
        internal static string TrackListComment {
            get {
                return ResourceManager.GetString("TrackListComment", resourceCulture);
            }
        }
        
        internal static string TrackListComposer {
            get {
                return ResourceManager.GetString("TrackListComposer", resourceCulture);
            }
        }
        
        internal static string TrackListConductor {
            get {
                return ResourceManager.GetString("TrackListConductor", resourceCulture);
            }
        }
        
        internal static string TrackListDiscNumber {
            get {
                return ResourceManager.GetString("TrackListDiscNumber", resourceCulture);
            }
        }
        
        internal static string TrackListDrRating {
            get {
                return ResourceManager.GetString("TrackListDrRating", resourceCulture);
            }
        }
        
        internal static string TrackListDuration {
            get {
                return ResourceManager.GetString("TrackListDuration", resourceCulture);
            }
        }
        
        internal static string TrackListEnsemble {
            get {
                return ResourceManager.GetString("TrackListEnsemble", resourceCulture);
            }
        }
        
        internal static string TrackListFileType {
            get {
                return ResourceManager.GetString("TrackListFileType", resourceCulture);
            }
        }
        
        internal static string TrackListGenre {
            get {
                return ResourceManager.GetString("TrackListGenre", resourceCulture);
            }
        }
        
        internal static string TrackListGrouping {
            get {
                return ResourceManager.GetString("TrackListGrouping", resourceCulture);
            }
        }
        
        internal static string TrackListInstrument {
            get {
                return ResourceManager.GetString("TrackListInstrument", resourceCulture);
            }
        }
        
        internal static string TrackListLastPlayed {
            get {
                return ResourceManager.GetString("TrackListLastPlayed", resourceCulture);
            }
        }
        
        internal static string TrackListLastSkip {
            get {
                return ResourceManager.GetString("TrackListLastSkip", resourceCulture);
            }
        }
        
        internal static string TrackListLoudnessRange {
            get {
                return ResourceManager.GetString("TrackListLoudnessRange", resourceCulture);
            }
        }
        
        internal static string TrackListModifiedDate {
            get {
                return ResourceManager.GetString("TrackListModifiedDate", resourceCulture);
            }
        }
        
        internal static string TrackListMQAAuth {
            get {
                return ResourceManager.GetString("TrackListMQAAuth", resourceCulture);
            }
        }
        
        internal static string TrackListPeriod {
            get {
                return ResourceManager.GetString("TrackListPeriod", resourceCulture);
            }
        }
        
        internal static string TrackListPlayCount {
            get {
                return ResourceManager.GetString("TrackListPlayCount", resourceCulture);
            }
        }
        
        internal static string TrackListReleaseDate {
            get {
                return ResourceManager.GetString("TrackListReleaseDate", resourceCulture);
            }
        }
        
        internal static string TrackListRelPath {
            get {
                return ResourceManager.GetString("TrackListRelPath", resourceCulture);
            }
        }
        
        internal static string TrackListSampleRate {
            get {
                return ResourceManager.GetString("TrackListSampleRate", resourceCulture);
            }
        }
        
        internal static string TrackListSkipCount {
            get {
                return ResourceManager.GetString("TrackListSkipCount", resourceCulture);
            }
        }
        
        internal static string TrackListSoloist {
            get {
                return ResourceManager.GetString("TrackListSoloist", resourceCulture);
            }
        }
        
        internal static string TrackListStyle {
            get {
                return ResourceManager.GetString("TrackListStyle", resourceCulture);
            }
        }
        
        internal static string TrackListTrackArtists {
            get {
                return ResourceManager.GetString("TrackListTrackArtists", resourceCulture);
            }
        }
        
        internal static string TrackListTrackNumber {
            get {
                return ResourceManager.GetString("TrackListTrackNumber", resourceCulture);
            }
        }
        
        internal static string TrackListTrackRating {
            get {
                return ResourceManager.GetString("TrackListTrackRating", resourceCulture);
            }
        }
        
        internal static string TrackListTrackTitle {
            get {
                return ResourceManager.GetString("TrackListTrackTitle", resourceCulture);
            }
        }
        
        internal static string TrackListYear {
            get {
                return ResourceManager.GetString("TrackListYear", resourceCulture);
            }
        }
        
        internal static string TrackMetadataChangesSave {
            get {
                return ResourceManager.GetString("TrackMetadataChangesSave", resourceCulture);
            }
        }
        
        internal static string TrackReplayGainAlbumButton {
            get {
                return ResourceManager.GetString("TrackReplayGainAlbumButton", resourceCulture);
            }
        }
        
        internal static string TrackReplayGainProposeAlbumText {
            get {
                return ResourceManager.GetString("TrackReplayGainProposeAlbumText", resourceCulture);
            }
        }
        
        internal static string TrackReplayGainProposeAlbumTitle {
            get {
                return ResourceManager.GetString("TrackReplayGainProposeAlbumTitle", resourceCulture);
            }
        }
        
        internal static string TrackReplayGainRecomputeProgress {
            get {
                return ResourceManager.GetString("TrackReplayGainRecomputeProgress", resourceCulture);
            }
        }
        
        internal static string TrackReplayGainRecomputing {
            get {
                return ResourceManager.GetString("TrackReplayGainRecomputing", resourceCulture);
            }
        }
        
        internal static string TrackReplayGainTrackOnlyButton {
            get {
                return ResourceManager.GetString("TrackReplayGainTrackOnlyButton", resourceCulture);
            }
        }
        
        internal static string TracksCtrlDiscNum {
            get {
                return ResourceManager.GetString("TracksCtrlDiscNum", resourceCulture);
            }
        }
        
        internal static string TracksCtrlUndoTrackRating {
            get {
                return ResourceManager.GetString("TracksCtrlUndoTrackRating", resourceCulture);
            }
        }
        
        internal static string TrackSearchResultHeader {
            get {
                return ResourceManager.GetString("TrackSearchResultHeader", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_AddedDate {
            get {
                return ResourceManager.GetString("tracksListColHeader_AddedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Album {
            get {
                return ResourceManager.GetString("tracksListColHeader_Album", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_AlbumArtist {
            get {
                return ResourceManager.GetString("tracksListColHeader_AlbumArtist", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Artist {
            get {
                return ResourceManager.GetString("tracksListColHeader_Artist", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_AudioChannels {
            get {
                return ResourceManager.GetString("tracksListColHeader_AudioChannels", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_AudioFileLocation {
            get {
                return ResourceManager.GetString("tracksListColHeader_AudioFileLocation", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_BitDepth {
            get {
                return ResourceManager.GetString("tracksListColHeader_BitDepth", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_BitRate {
            get {
                return ResourceManager.GetString("tracksListColHeader_BitRate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_BPM {
            get {
                return ResourceManager.GetString("tracksListColHeader_BPM", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Comments {
            get {
                return ResourceManager.GetString("tracksListColHeader_Comments", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Composer {
            get {
                return ResourceManager.GetString("tracksListColHeader_Composer", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Conductor {
            get {
                return ResourceManager.GetString("tracksListColHeader_Conductor", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_DiscNumber {
            get {
                return ResourceManager.GetString("tracksListColHeader_DiscNumber", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Duration {
            get {
                return ResourceManager.GetString("tracksListColHeader_Duration", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_DynRangeDR {
            get {
                return ResourceManager.GetString("tracksListColHeader_DynRangeDR", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Ensemble {
            get {
                return ResourceManager.GetString("tracksListColHeader_Ensemble", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_FileType {
            get {
                return ResourceManager.GetString("tracksListColHeader_FileType", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Genre {
            get {
                return ResourceManager.GetString("tracksListColHeader_Genre", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Grouping {
            get {
                return ResourceManager.GetString("tracksListColHeader_Grouping", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Instrument {
            get {
                return ResourceManager.GetString("tracksListColHeader_Instrument", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_LastModifiedDate {
            get {
                return ResourceManager.GetString("tracksListColHeader_LastModifiedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_LastPlayedDate {
            get {
                return ResourceManager.GetString("tracksListColHeader_LastPlayedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_LastSkippedDate {
            get {
                return ResourceManager.GetString("tracksListColHeader_LastSkippedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_LoudnessDynRange {
            get {
                return ResourceManager.GetString("tracksListColHeader_LoudnessDynRange", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_MQA {
            get {
                return ResourceManager.GetString("tracksListColHeader_MQA", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Period {
            get {
                return ResourceManager.GetString("tracksListColHeader_Period", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_PlayCount {
            get {
                return ResourceManager.GetString("tracksListColHeader_PlayCount", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Rating {
            get {
                return ResourceManager.GetString("tracksListColHeader_Rating", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_ReleaseDate {
            get {
                return ResourceManager.GetString("tracksListColHeader_ReleaseDate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_SampleRate {
            get {
                return ResourceManager.GetString("tracksListColHeader_SampleRate", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_SkipCount {
            get {
                return ResourceManager.GetString("tracksListColHeader_SkipCount", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Soloist {
            get {
                return ResourceManager.GetString("tracksListColHeader_Soloist", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Style {
            get {
                return ResourceManager.GetString("tracksListColHeader_Style", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Title {
            get {
                return ResourceManager.GetString("tracksListColHeader_Title", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_TrackNumber {
            get {
                return ResourceManager.GetString("tracksListColHeader_TrackNumber", resourceCulture);
            }
        }
        
        internal static string tracksListColHeader_Year {
            get {
                return ResourceManager.GetString("tracksListColHeader_Year", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_AddedDate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_AddedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Album {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Album", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_AlbumArtist {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_AlbumArtist", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_AlbumRating {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_AlbumRating", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Artist {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Artist", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_AudioChannels {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_AudioChannels", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_AudioFileLocation {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_AudioFileLocation", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_BitDepth {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_BitDepth", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_BitRate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_BitRate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_BPM {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_BPM", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Comments {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Comments", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Composer {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Composer", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Conductor {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Conductor", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_DiscNumber {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_DiscNumber", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Duration {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Duration", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_DynRangeDR {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_DynRangeDR", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Ensemble {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Ensemble", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_FileType {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_FileType", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Genre {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Genre", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Grouping {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Grouping", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_HiRes {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_HiRes", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_HiResMQA {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_HiResMQA", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Instrument {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Instrument", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_LastModifiedDate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_LastModifiedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_LastPlayedDate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_LastPlayedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_LastSkippedDate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_LastSkippedDate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_LoudnessDynRange {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_LoudnessDynRange", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Period {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Period", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_PlayCount {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_PlayCount", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Rating {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Rating", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_ReleaseDate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_ReleaseDate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_SampleRate {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_SampleRate", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_SkipCount {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_SkipCount", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Soloist {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Soloist", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Source {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Source", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Style {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Style", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Title {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Title", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_TrackNumber {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_TrackNumber", resourceCulture);
            }
        }
        
        internal static string tracksListColSelMenu_Year {
            get {
                return ResourceManager.GetString("tracksListColSelMenu_Year", resourceCulture);
            }
        }
        
        internal static string TracksListLoadingTracks {
            get {
                return ResourceManager.GetString("TracksListLoadingTracks", resourceCulture);
            }
        }
        
        internal static string TransportChannelsMono {
            get {
                return ResourceManager.GetString("TransportChannelsMono", resourceCulture);
            }
        }
        
        internal static string TransportChannelsStereo {
            get {
                return ResourceManager.GetString("TransportChannelsStereo", resourceCulture);
            }
        }
        
        internal static string TransportDacNoDevice {
            get {
                return ResourceManager.GetString("TransportDacNoDevice", resourceCulture);
            }
        }
        
        internal static string TransportDacNotConnected {
            get {
                return ResourceManager.GetString("TransportDacNotConnected", resourceCulture);
            }
        }
        
        internal static string TransportMsgErrorLoadingTrack {
            get {
                return ResourceManager.GetString("TransportMsgErrorLoadingTrack", resourceCulture);
            }
        }
        
        internal static string TransportMsgInitAudioDevice {
            get {
                return ResourceManager.GetString("TransportMsgInitAudioDevice", resourceCulture);
            }
        }
        
        internal static string TransportMsgLoading1stTrack {
            get {
                return ResourceManager.GetString("TransportMsgLoading1stTrack", resourceCulture);
            }
        }
        
        internal static string TransportMsgLoadingNextTrack {
            get {
                return ResourceManager.GetString("TransportMsgLoadingNextTrack", resourceCulture);
            }
        }
    }
}
