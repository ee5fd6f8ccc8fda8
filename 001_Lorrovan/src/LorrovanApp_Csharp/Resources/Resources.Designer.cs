namespace Lorrovan.Resources {
    public partial class CoreResources {
        
        public static string ErrorAudioDeviceBusy {
            get {
                return ResourceManager.GetString("ErrorAudioDeviceBusy", resourceCulture);
            }
        }
        
        public static string ErrorGettingAlbumTracks {
            get {
                return ResourceManager.GetString("ErrorGettingAlbumTracks", resourceCulture);
            }
        }
        
        public static string ErrorLoginLastfm {
            get {
                return ResourceManager.GetString("ErrorLoginLastfm", resourceCulture);
            }
        }
        
        public static string ErrorLoginStreamingService {
            get {
                return ResourceManager.GetString("ErrorLoginStreamingService", resourceCulture);
            }
        }
        
        public static string ErrorSettingAlbumFavorite {
            get {
                return ResourceManager.GetString("ErrorSettingAlbumFavorite", resourceCulture);
            }
        }
        
        public static string ErrorSettingArtistFavorite {
            get {
                return ResourceManager.GetString("ErrorSettingArtistFavorite", resourceCulture);
            }
        }
        
        public static string ErrorSettingPlaylistFavorite {
            get {
                return ResourceManager.GetString("ErrorSettingPlaylistFavorite", resourceCulture);
            }
        }
        
        public static string ErrorSettingPodcastFavorite {
            get {
                return ResourceManager.GetString("ErrorSettingPodcastFavorite", resourceCulture);
            }
        }
        
        public static string ErrorSettingRadioFavorite {
            get {
                return ResourceManager.GetString("ErrorSettingRadioFavorite", resourceCulture);
            }
        }
        
        public static string ErrorSettingTrackFavorite {
            get {
                return ResourceManager.GetString("ErrorSettingTrackFavorite", resourceCulture);
            }
        }
        
        public static string EULAAccept {
            get {
                return ResourceManager.GetString("EULAAccept", resourceCulture);
            }
        }
        
        public static string EULAQuit {
            get {
                return ResourceManager.GetString("EULAQuit", resourceCulture);
            }
        }
        
        public static string EULATitle {
            get {
                return ResourceManager.GetString("EULATitle", resourceCulture);
            }
        }
        
        public static string FavoritesSortCriteriaAddedDate {
            get {
                return ResourceManager.GetString("FavoritesSortCriteriaAddedDate", resourceCulture);
            }
        }
        
        public static string FavoritesSortCriteriaAlbum {
            get {
                return ResourceManager.GetString("FavoritesSortCriteriaAlbum", resourceCulture);
            }
        }
        
        public static string FavoritesSortCriteriaArtist {
            get {
                return ResourceManager.GetString("FavoritesSortCriteriaArtist", resourceCulture);
            }
        }
        
        public static string FavoritesSortCriteriaComposer {
            get {
                return ResourceManager.GetString("FavoritesSortCriteriaComposer", resourceCulture);
            }
        }
        
        public static string FavoritesSortCriteriaName {
            get {
                return ResourceManager.GetString("FavoritesSortCriteriaName", resourceCulture);
            }
        }
        
        public static string FavoritesSortCriteriaReleasedDate {
            get {
                return ResourceManager.GetString("FavoritesSortCriteriaReleasedDate", resourceCulture);
            }
        }
        
        public static string FilterAddCriteria {
            get {
                return ResourceManager.GetString("FilterAddCriteria", resourceCulture);
            }
        }
        
        public static string FilterButton {
            get {
                return ResourceManager.GetString("FilterButton", resourceCulture);
            }
        }
        
        public static string FilterButtonOne {
            get {
                return ResourceManager.GetString("FilterButtonOne", resourceCulture);
            }
        }
        
        public static string FilterButtonPlural {
            get {
                return ResourceManager.GetString("FilterButtonPlural", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllAlbumArtists {
            get {
                return ResourceManager.GetString("FilterCriteriaAllAlbumArtists", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllAlbumRatings {
            get {
                return ResourceManager.GetString("FilterCriteriaAllAlbumRatings", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllAlbums {
            get {
                return ResourceManager.GetString("FilterCriteriaAllAlbums", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllArtists {
            get {
                return ResourceManager.GetString("FilterCriteriaAllArtists", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllBitdepths {
            get {
                return ResourceManager.GetString("FilterCriteriaAllBitdepths", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllComposers {
            get {
                return ResourceManager.GetString("FilterCriteriaAllComposers", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllConductors {
            get {
                return ResourceManager.GetString("FilterCriteriaAllConductors", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllEnsembles {
            get {
                return ResourceManager.GetString("FilterCriteriaAllEnsembles", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllGenres {
            get {
                return ResourceManager.GetString("FilterCriteriaAllGenres", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllGroupings {
            get {
                return ResourceManager.GetString("FilterCriteriaAllGroupings", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllInstruments {
            get {
                return ResourceManager.GetString("FilterCriteriaAllInstruments", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllNbChannels {
            get {
                return ResourceManager.GetString("FilterCriteriaAllNbChannels", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllPeriods {
            get {
                return ResourceManager.GetString("FilterCriteriaAllPeriods", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllRatings {
            get {
                return ResourceManager.GetString("FilterCriteriaAllRatings", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllSoloists {
            get {
                return ResourceManager.GetString("FilterCriteriaAllSoloists", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllSplRates {
            get {
                return ResourceManager.GetString("FilterCriteriaAllSplRates", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllStyles {
            get {
                return ResourceManager.GetString("FilterCriteriaAllStyles", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllTypes {
            get {
                return ResourceManager.GetString("FilterCriteriaAllTypes", resourceCulture);
            }
        }
        
        public static string FilterCriteriaAllYears {
            get {
                return ResourceManager.GetString("FilterCriteriaAllYears", resourceCulture);
            }
        }
        
        public static string FilterCriteriaArtistKind {
            get {
                return ResourceManager.GetString("FilterCriteriaArtistKind", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoAlbum {
            get {
                return ResourceManager.GetString("FilterCriteriaNoAlbum", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoAlbumArtist {
            get {
                return ResourceManager.GetString("FilterCriteriaNoAlbumArtist", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoAlbumRating {
            get {
                return ResourceManager.GetString("FilterCriteriaNoAlbumRating", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoArtist {
            get {
                return ResourceManager.GetString("FilterCriteriaNoArtist", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoComposer {
            get {
                return ResourceManager.GetString("FilterCriteriaNoComposer", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoConductor {
            get {
                return ResourceManager.GetString("FilterCriteriaNoConductor", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoEnsemble {
            get {
                return ResourceManager.GetString("FilterCriteriaNoEnsemble", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoGenre {
            get {
                return ResourceManager.GetString("FilterCriteriaNoGenre", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoGrouping {
            get {
                return ResourceManager.GetString("FilterCriteriaNoGrouping", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoInstrument {
            get {
                return ResourceManager.GetString("FilterCriteriaNoInstrument", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoPeriod {
            get {
                return ResourceManager.GetString("FilterCriteriaNoPeriod", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoRating {
            get {
                return ResourceManager.GetString("FilterCriteriaNoRating", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoSoloist {
            get {
                return ResourceManager.GetString("FilterCriteriaNoSoloist", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoStyle {
            get {
                return ResourceManager.GetString("FilterCriteriaNoStyle", resourceCulture);
            }
        }
        
        public static string FilterCriteriaNoYear {
            get {
                return ResourceManager.GetString("FilterCriteriaNoYear", resourceCulture);
            }
        }
        
        public static string FilterPresetNamePlaceholder {
            get {
                return ResourceManager.GetString("FilterPresetNamePlaceholder", resourceCulture);
            }
        }
        
        public static string FilterRemoveCriteria {
            get {
                return ResourceManager.GetString("FilterRemoveCriteria", resourceCulture);
            }
        }
        
        public static string FiltersAddFilter {
            get {
                return ResourceManager.GetString("FiltersAddFilter", resourceCulture);
            }
        }
        
        public static string FiltersAddRule {
            get {
                return ResourceManager.GetString("FiltersAddRule", resourceCulture);
            }
        }
        
        public static string FiltersEditorTitle {
            get {
                return ResourceManager.GetString("FiltersEditorTitle", resourceCulture);
            }
        }
        
        public static string FiltersPresetsTitle {
            get {
                return ResourceManager.GetString("FiltersPresetsTitle", resourceCulture);
            }
        }
        
        public static string FiltersRulesCompoundAll {
            get {
                return ResourceManager.GetString("FiltersRulesCompoundAll", resourceCulture);
            }
        }
        
        public static string FiltersRulesCompoundAny {
            get {
                return ResourceManager.GetString("FiltersRulesCompoundAny", resourceCulture);
            }
        }
        
        public static string FiltersRulesCompoundNone {
            get {
                return ResourceManager.GetString("FiltersRulesCompoundNone", resourceCulture);
            }
        }
        
        public static string FilterValuesFilterPlaceholder {
            get {
                return ResourceManager.GetString("FilterValuesFilterPlaceholder", resourceCulture);
            }
        }
        
        public static string FirewallBlockingIncomingMsgTitle {
            get {
                return ResourceManager.GetString("FirewallBlockingIncomingMsgTitle", resourceCulture);
            }
        }
        
        public static string FirewallBlockingIncomingNetworkSettings {
            get {
                return ResourceManager.GetString("FirewallBlockingIncomingNetworkSettings", resourceCulture);
            }
        }
        
        public static string FirewallBlockingIncomingOpen {
            get {
                return ResourceManager.GetString("FirewallBlockingIncomingOpen", resourceCulture);
            }
        }
        
        public static string FirewallBlockingIncomingPrivateMsgText {
            get {
                return ResourceManager.GetString("FirewallBlockingIncomingPrivateMsgText", resourceCulture);
            }
        }
        
        public static string FirewallBlockingIncomingPublicMsgText {
            get {
                return ResourceManager.GetString("FirewallBlockingIncomingPublicMsgText", resourceCulture);
            }
        }
        
        public static string FoldersBrowseNoFolderText {
            get {
                return ResourceManager.GetString("FoldersBrowseNoFolderText", resourceCulture);
            }
        }
        
        public static string FoldersBrowseNoFolderTitle {
            get {
                return ResourceManager.GetString("FoldersBrowseNoFolderTitle", resourceCulture);
            }
        }
        
        public static string FtsSearchLocationLocalLibrary {
            get {
                return ResourceManager.GetString("FtsSearchLocationLocalLibrary", resourceCulture);
            }
        }
        
        public static string FtsSearchSeeAllButton {
            get {
                return ResourceManager.GetString("FtsSearchSeeAllButton", resourceCulture);
            }
        }
        
        public static string GenresBrowseNoGenre {
            get {
                return ResourceManager.GetString("GenresBrowseNoGenre", resourceCulture);
            }
        }
        
        public static string GoToAccountPagebutton {
            get {
                return ResourceManager.GetString("GoToAccountPagebutton", resourceCulture);
            }
        }
        
        public static string GoToAudioSetupButton {
            get {
                return ResourceManager.GetString("GoToAudioSetupButton", resourceCulture);
            }
        }
        
        public static string GoToBuyButton {
            get {
                return ResourceManager.GetString("GoToBuyButton", resourceCulture);
            }
        }
        
        public static string GoToLocalSettingsButton {
            get {
                return ResourceManager.GetString("GoToLocalSettingsButton", resourceCulture);
            }
        }
        
        public static string GoToSetupButton {
            get {
                return ResourceManager.GetString("GoToSetupButton", resourceCulture);
            }
        }
        
        public static string GoToSignUpPageButton {
            get {
                return ResourceManager.GetString("GoToSignUpPageButton", resourceCulture);
            }
        }
        
        public static string GoToSubscribeButton {
            get {
                return ResourceManager.GetString("GoToSubscribeButton", resourceCulture);
            }
        }
        
        public static string HDAnalysisLimitPopupNone {
            get {
                return ResourceManager.GetString("HDAnalysisLimitPopupNone", resourceCulture);
            }
        }
        
        public static string HDAnalysisLimitPopupNoneOrigin {
            get {
                return ResourceManager.GetString("HDAnalysisLimitPopupNoneOrigin", resourceCulture);
            }
        }
        
        public static string HDAnalysisLimitPopupText {
            get {
                return ResourceManager.GetString("HDAnalysisLimitPopupText", resourceCulture);
            }
        }
        
        public static string HDAnalysisLimitPopupTextOrigin {
            get {
                return ResourceManager.GetString("HDAnalysisLimitPopupTextOrigin", resourceCulture);
            }
        }
        
        public static string HDAnalysisLimitPopupTitle {
            get {
                return ResourceManager.GetString("HDAnalysisLimitPopupTitle", resourceCulture);
            }
        }
        
        public static string HeaderLoadingText {
            get {
                return ResourceManager.GetString("HeaderLoadingText", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelAlbums {
            get {
                return ResourceManager.GetString("HeaderTypeSelAlbums", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelAll {
            get {
                return ResourceManager.GetString("HeaderTypeSelAll", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelArtists {
            get {
                return ResourceManager.GetString("HeaderTypeSelArtists", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelComposers {
            get {
                return ResourceManager.GetString("HeaderTypeSelComposers", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelPlaylists {
            get {
                return ResourceManager.GetString("HeaderTypeSelPlaylists", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelPodcasts {
            get {
                return ResourceManager.GetString("HeaderTypeSelPodcasts", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelRadios {
            get {
                return ResourceManager.GetString("HeaderTypeSelRadios", resourceCulture);
            }
        }
        
        public static string HeaderTypeSelTracks {
            get {
                return ResourceManager.GetString("HeaderTypeSelTracks", resourceCulture);
            }
        }
        
        public static string HideTracks {
            get {
                return ResourceManager.GetString("HideTracks", resourceCulture);
            }
        }
        
        public static string HideTracksButton {
            get {
                return ResourceManager.GetString("HideTracksButton", resourceCulture);
            }
        }
        
        public static string HraSourceExplore {
            get {
                return ResourceManager.GetString("HraSourceExplore", resourceCulture);
            }
        }
        
        public static string HraSourceGenres {
            get {
                return ResourceManager.GetString("HraSourceGenres", resourceCulture);
            }
        }
        
        public static string HraSourceGenresPlaylists {
            get {
                return ResourceManager.GetString("HraSourceGenresPlaylists", resourceCulture);
            }
        }
        
        public static string HraSourceLabels {
            get {
                return ResourceManager.GetString("HraSourceLabels", resourceCulture);
            }
        }
        
        public static string HraSourceMyMusic {
            get {
                return ResourceManager.GetString("HraSourceMyMusic", resourceCulture);
            }
        }
        
        public static string HraSourcePlaylists {
            get {
                return ResourceManager.GetString("HraSourcePlaylists", resourceCulture);
            }
        }
        
        public static string HraSourcePurchased {
            get {
                return ResourceManager.GetString("HraSourcePurchased", resourceCulture);
            }
        }
        
        public static string InfoLineDaysShort {
            get {
                return ResourceManager.GetString("InfoLineDaysShort", resourceCulture);
            }
        }
        
        public static string InfoLineHoursShort {
            get {
                return ResourceManager.GetString("InfoLineHoursShort", resourceCulture);
            }
        }
        
        public static string InfoLineMinutesShort {
            get {
                return ResourceManager.GetString("InfoLineMinutesShort", resourceCulture);
            }
        }
        
        public static string InfoLineMultipleAlbums {
            get {
                return ResourceManager.GetString("InfoLineMultipleAlbums", resourceCulture);
            }
        }
        
        public static string InfoLineMultipleArtists {
            get {
                return ResourceManager.GetString("InfoLineMultipleArtists", resourceCulture);
            }
        }
        
        public static string InfoLineMultiplePlaylists {
            get {
                return ResourceManager.GetString("InfoLineMultiplePlaylists", resourceCulture);
            }
        }
        
        public static string InfoLineMultiplePodcasts {
            get {
                return ResourceManager.GetString("InfoLineMultiplePodcasts", resourceCulture);
            }
        }
        
        public static string InfoLineMultipleRadios {
            get {
                return ResourceManager.GetString("InfoLineMultipleRadios", resourceCulture);
            }
        }
        
        public static string InfoLineMultipleRemainingTracks {
            get {
                return ResourceManager.GetString("InfoLineMultipleRemainingTracks", resourceCulture);
            }
        }
        
        public static string InfoLineMultipleTopTracks {
            get {
                return ResourceManager.GetString("InfoLineMultipleTopTracks", resourceCulture);
            }
        }
        
        public static string InfoLineMultipleTracks {
            get {
                return ResourceManager.GetString("InfoLineMultipleTracks", resourceCulture);
            }
        }
        
        public static string InfoLineNoAlbum {
            get {
                return ResourceManager.GetString("InfoLineNoAlbum", resourceCulture);
            }
        }
        
        public static string InfoLineNoArtist {
            get {
                return ResourceManager.GetString("InfoLineNoArtist", resourceCulture);
            }
        }
        
        public static string InfoLineNoPlaylist {
            get {
                return ResourceManager.GetString("InfoLineNoPlaylist", resourceCulture);
            }
        }
        
        public static string InfoLineNoPodcast {
            get {
                return ResourceManager.GetString("InfoLineNoPodcast", resourceCulture);
            }
        }
        
        public static string InfoLineNoRadio {
            get {
                return ResourceManager.GetString("InfoLineNoRadio", resourceCulture);
            }
        }
        
        public static string InfoLineNoTopTrack {
            get {
                return ResourceManager.GetString("InfoLineNoTopTrack", resourceCulture);
            }
        }
        
        public static string InfoLineNoTrack {
            get {
                return ResourceManager.GetString("InfoLineNoTrack", resourceCulture);
            }
        }
        
        public static string InfoLineOneAlbum {
            get {
                return ResourceManager.GetString("InfoLineOneAlbum", resourceCulture);
            }
        }
        
        public static string InfoLineOneArtist {
            get {
                return ResourceManager.GetString("InfoLineOneArtist", resourceCulture);
            }
        }
        
        public static string InfoLineOnePlaylist {
            get {
                return ResourceManager.GetString("InfoLineOnePlaylist", resourceCulture);
            }
        }
        
        public static string InfoLineOnePodcast {
            get {
                return ResourceManager.GetString("InfoLineOnePodcast", resourceCulture);
            }
        }
        
        public static string InfoLineOneRadio {
            get {
                return ResourceManager.GetString("InfoLineOneRadio", resourceCulture);
            }
        }
        
        public static string InfoLineOneRemainingTrack {
            get {
                return ResourceManager.GetString("InfoLineOneRemainingTrack", resourceCulture);
            }
        }
        
        public static string InfoLineOneTopTrack {
            get {
                return ResourceManager.GetString("InfoLineOneTopTrack", resourceCulture);
            }
        }
        
        public static string InfoLineOneTrack {
            get {
                return ResourceManager.GetString("InfoLineOneTrack", resourceCulture);
            }
        }
        
        public static string InfoLineSecondsShort {
            get {
                return ResourceManager.GetString("InfoLineSecondsShort", resourceCulture);
            }
        }
        
        public static string iTunesModeAuthMacAlertTitle {
            get {
                return ResourceManager.GetString("iTunesModeAuthMacAlertTitle", resourceCulture);
            }
        }
        
        public static string iTunesModeMacAlertButton {
            get {
                return ResourceManager.GetString("iTunesModeMacAlertButton", resourceCulture);
            }
        }
        
        public static string iTunesModeMacAuthAlertText {
            get {
                return ResourceManager.GetString("iTunesModeMacAuthAlertText", resourceCulture);
            }
        }
        
        public static string itunesRootPlaylistName {
            get {
                return ResourceManager.GetString("itunesRootPlaylistName", resourceCulture);
            }
        }
        
        public static string iTunesSyncCantOpen {
            get {
                return ResourceManager.GetString("iTunesSyncCantOpen", resourceCulture);
            }
        }
        
        public static string iTunesSyncErrorTitle {
            get {
                return ResourceManager.GetString("iTunesSyncErrorTitle", resourceCulture);
            }
        }
        
        public static string LibDefragText {
            get {
                return ResourceManager.GetString("LibDefragText", resourceCulture);
            }
        }
        
        public static string LibDefragTitle {
            get {
                return ResourceManager.GetString("LibDefragTitle", resourceCulture);
            }
        }
        
        public static string LibraryImportArtistsPicturesMissedTitle {
            get {
                return ResourceManager.GetString("LibraryImportArtistsPicturesMissedTitle", resourceCulture);
            }
        }
        
        public static string LicBtnBuyNow {
            get {
                return ResourceManager.GetString("LicBtnBuyNow", resourceCulture);
            }
        }
        
        public static string LicBtnEnterKey {
            get {
                return ResourceManager.GetString("LicBtnEnterKey", resourceCulture);
            }
        }
        
        public static string LicBtnExit {
            get {
                return ResourceManager.GetString("LicBtnExit", resourceCulture);
            }
        }
        
        public static string LicDisconnectedText {
            get {
                return ResourceManager.GetString("LicDisconnectedText", resourceCulture);
            }
        }
        
        public static string LicDisconnectedTitle {
            get {
                return ResourceManager.GetString("LicDisconnectedTitle", resourceCulture);
            }
        }
        
        public static string LicExistingStudioText {
            get {
                return ResourceManager.GetString("LicExistingStudioText", resourceCulture);
            }
        }
        
        public static string LicExistingStudioTitle {
            get {
                return ResourceManager.GetString("LicExistingStudioTitle", resourceCulture);
            }
        }
        
        public static string LicNoCheckText {
            get {
                return ResourceManager.GetString("LicNoCheckText", resourceCulture);
            }
        }
        
        public static string LicNoCheckTitle {
            get {
                return ResourceManager.GetString("LicNoCheckTitle", resourceCulture);
            }
        }
        
        public static string LicNoLicText {
            get {
                return ResourceManager.GetString("LicNoLicText", resourceCulture);
            }
        }
        
        public static string LicNoLicTitle {
            get {
                return ResourceManager.GetString("LicNoLicTitle", resourceCulture);
            }
        }
        
        public static string LicOriginLicenseNoLinuxAccessText {
            get {
                return ResourceManager.GetString("LicOriginLicenseNoLinuxAccessText", resourceCulture);
            }
        }
        
        public static string LicOriginLicenseNoLinuxAccessTitle {
            get {
                return ResourceManager.GetString("LicOriginLicenseNoLinuxAccessTitle", resourceCulture);
            }
        }
        
        public static string LicOriginLicenseTooOldText {
            get {
                return ResourceManager.GetString("LicOriginLicenseTooOldText", resourceCulture);
            }
        }
        
        public static string LicOriginLicenseTooOldTitle {
            get {
                return ResourceManager.GetString("LicOriginLicenseTooOldTitle", resourceCulture);
            }
        }
        
        public static string LicOtherDevText {
            get {
                return ResourceManager.GetString("LicOtherDevText", resourceCulture);
            }
        }
        
        public static string LicOtherDevTitle {
            get {
                return ResourceManager.GetString("LicOtherDevTitle", resourceCulture);
            }
        }
        
        public static string LicOtherDisconnectedDevText {
            get {
                return ResourceManager.GetString("LicOtherDisconnectedDevText", resourceCulture);
            }
        }
        
        public static string LicOtherDisconnectedText {
            get {
                return ResourceManager.GetString("LicOtherDisconnectedText", resourceCulture);
            }
        }
        
        public static string LicOtherDisconnectedTitle {
            get {
                return ResourceManager.GetString("LicOtherDisconnectedTitle", resourceCulture);
            }
        }
        
        public static string LicOtherDisconnectOtherBtn {
            get {
                return ResourceManager.GetString("LicOtherDisconnectOtherBtn", resourceCulture);
            }
        }
        
        public static string LicSubscriptionHasExpiredText {
            get {
                return ResourceManager.GetString("LicSubscriptionHasExpiredText", resourceCulture);
            }
        }
        
        public static string LicSubscriptionLegacyOnlyText {
            get {
                return ResourceManager.GetString("LicSubscriptionLegacyOnlyText", resourceCulture);
            }
        }
        
        public static string LicSubsExpiredTitle {
            get {
                return ResourceManager.GetString("LicSubsExpiredTitle", resourceCulture);
            }
        }
        
        public static string LicSubsInvalid {
            get {
                return ResourceManager.GetString("LicSubsInvalid", resourceCulture);
            }
        }
        
        public static string LicSubsInvalidText {
            get {
                return ResourceManager.GetString("LicSubsInvalidText", resourceCulture);
            }
        }
        
        public static string LicSubsLegacyOnlyTitle {
            get {
                return ResourceManager.GetString("LicSubsLegacyOnlyTitle", resourceCulture);
            }
        }
        
        public static string LicTrialExpText {
            get {
                return ResourceManager.GetString("LicTrialExpText", resourceCulture);
            }
        }
        
        public static string LicTrialExpTitle {
            get {
                return ResourceManager.GetString("LicTrialExpTitle", resourceCulture);
            }
        }
        
        public static string LicTrialOkText {
            get {
                return ResourceManager.GetString("LicTrialOkText", resourceCulture);
            }
        }
        
        public static string LicTrialSoonExpireText {
            get {
                return ResourceManager.GetString("LicTrialSoonExpireText", resourceCulture);
            }
        }
        
        public static string LicTrialSoonExpireTitle {
            get {
                return ResourceManager.GetString("LicTrialSoonExpireTitle", resourceCulture);
            }
        }
        
        public static string LoadingMsg {
            get {
                return ResourceManager.GetString("LoadingMsg", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncAddNetFolderErrorTitle {
            get {
                return ResourceManager.GetString("LocalLibrarySyncAddNetFolderErrorTitle", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncFolderAlreadyInOtherError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncFolderAlreadyInOtherError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncFolderCreateError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncFolderCreateError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncFolderNotExistError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncFolderNotExistError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncNetAddError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncNetAddError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncNetAuthFailureError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncNetAuthFailureError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncNetHostUnreachableError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncNetHostUnreachableError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncNetInvalidAddressError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncNetInvalidAddressError", resourceCulture);
            }
        }
        
        public static string LocalLibrarySyncNetShareInvalidError {
            get {
                return ResourceManager.GetString("LocalLibrarySyncNetShareInvalidError", resourceCulture);
            }
        }
        
        public static string LocalNetworkAuthAlertText {
            get {
                return ResourceManager.GetString("LocalNetworkAuthAlertText", resourceCulture);
            }
        }
        
        public static string LocalNetworkAuthAlertTitle {
            get {
                return ResourceManager.GetString("LocalNetworkAuthAlertTitle", resourceCulture);
            }
        }
        
        public static string LocalPlaylistDeleteConfirmTitle {
            get {
                return ResourceManager.GetString("LocalPlaylistDeleteConfirmTitle", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyAddedDate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyAddedDate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyAlbumArtist {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyAlbumArtist", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyAlbumTitle {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyAlbumTitle", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyArtist {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyArtist", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyAudioChannels {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyAudioChannels", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyBitdepth {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyBitdepth", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyBitrate {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyBitrate", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyBpm {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyBpm", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyComment {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyComment", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyComposer {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyComposer", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyDiscNumber {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyDiscNumber", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyDynRangeDR {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyDynRangeDR", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyFileLocation {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyFileLocation", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyFileType {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyFileType", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyGenre {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyGenre", resourceCulture);
            }
        }
        
        public static string LocalTrackSortKeyGrouping {
            get {
                return ResourceManager.GetString("LocalTrackSortKeyGrouping", resourceCulture);
            }
        }
    }
}
