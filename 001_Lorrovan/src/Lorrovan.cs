/*
 * Exposes read-only static string properties, visible only inside the assembly, each returning one
 * text entry fetched from the class's ResourceManager. Every getter passes its own property name
 * as the lookup key and the shared resourceCulture field as the culture. No getter keeps a backing
 * field or caches anything, so each property read performs a new GetString call and returns its
 * result unchanged. The keys all begin with Settings and fall into groups by the word after it,
 * such as Audio, Cert, DAC, Lib, Local and Maintenance.
 */
namespace Lorrovan.Resources;


internal partial class CoreResources {

  /// <summary>
  /// Shows the pattern every property here follows: a getter with no setter and no field. Reading
  /// it calls GetString with a literal key spelled exactly like the property name, so searching for
  /// the name finds both the accessor and its key. A new entry needs both a property written this
  /// way and a resource entry under the identical key.
  /// </summary>
  internal static string SettingsAudioUpsplSoxFilterPhaseName {
    get {
      // The resourceCulture field is read at call time rather than captured when the class is
      // first used. A change to it therefore affects the very next read of this and every other
      // property, and no restart is needed.
      return ResourceManager.GetString("SettingsAudioUpsplSoxFilterPhaseName", resourceCulture);
    }
  }

  /// <summary>
  /// This accessor and the other keys starting with SettingsAudioUpsplType (Custom, Max, Name,
  /// None, PowerTwo, ToDsd and X2) are separate entries, each with its own literal. Adding another
  /// choice to that family means adding another property here; none of these getters is derived
  /// from another.
  /// </summary>
  internal static string SettingsAudioUpsplTypeCustom {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypeCustom", resourceCulture);
    }
  }

  internal static string SettingsAudioUpsplTypeMax {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypeMax", resourceCulture);
    }
  }

  /// <summary>
  /// The Name suffix sets this key apart from the option keys around it, but nothing in the getter
  /// links it to them. Its lookup runs on its own like every other.
  /// </summary>
  internal static string SettingsAudioUpsplTypeName {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypeName", resourceCulture);
    }
  }

  internal static string SettingsAudioUpsplTypeNone {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypeNone", resourceCulture);
    }
  }

  internal static string SettingsAudioUpsplTypePowerTwo {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypePowerTwo", resourceCulture);
    }
  }

  /// <summary>
  /// The key text is case-sensitive as written here, ToDsd, and has to stay identical to the
  /// resource entry's name. Any change must be made in both places together, or this lookup will no
  /// longer reach the intended entry.
  /// </summary>
  internal static string SettingsAudioUpsplTypeToDsd {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypeToDsd", resourceCulture);
    }
  }

  internal static string SettingsAudioUpsplTypeX2 {
    get {
      return ResourceManager.GetString("SettingsAudioUpsplTypeX2", resourceCulture);
    }
  }

  /// <summary>
  /// The 0 here, and the 100 in the next property, are part of the key string. They are not
  /// arguments, so the getter substitutes no number into the text; the two values come from two
  /// independent lookups.
  /// </summary>
  internal static string SettingsAudioVolume0 {
    get {
      return ResourceManager.GetString("SettingsAudioVolume0", resourceCulture);
    }
  }

  internal static string SettingsAudioVolume100 {
    get {
      return ResourceManager.GetString("SettingsAudioVolume100", resourceCulture);
    }
  }

  /// <summary>
  /// Like every accessor in the class, this one returns whatever GetString yields without checking
  /// or altering it. Any handling of an absent entry is left to the code that reads the property.
  /// </summary>
  internal static string SettingsAudioVolumeBatchReplayGain {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeBatchReplayGain", resourceCulture);
    }
  }

  /// <summary>
  /// This key is spelled Leveling with one l, while the three SettingsAudioVolumeLevelling keys
  /// that follow use two. Each literal must be kept as it stands, because the key text is the only
  /// thing tying a property to its entry.
  /// </summary>
  internal static string SettingsAudioVolumeLevelingType {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeLevelingType", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeLevellingByAlbum {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeLevellingByAlbum", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeLevellingByTrack {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeLevellingByTrack", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeLevellingNone {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeLevellingNone", resourceCulture);
    }
  }

  /// <summary>
  /// RGValue here and RGStart further down are unrelated keys despite the shared letters. Each has
  /// its own entry and its own getter.
  /// </summary>
  internal static string SettingsAudioVolumeLevellingRGValue {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeLevellingRGValue", resourceCulture);
    }
  }

  /// <summary>
  /// No formatting happens in this getter. If the returned text needs a value inserted, that step
  /// is the caller's and happens after the read.
  /// </summary>
  internal static string SettingsAudioVolumeMaxLevelPercent {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeMaxLevelPercent", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeMaxLimit {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeMaxLimit", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeRGStart {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeRGStart", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeSection {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeSection", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeStep {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeStep", resourceCulture);
    }
  }

  /// <summary>
  /// SwActive and the following SwInactive are two separate keys. Code that shows one or the other
  /// pays for a single lookup, while code that reads both pays for two, since nothing is shared
  /// between the calls.
  /// </summary>
  internal static string SettingsAudioVolumeSwActive {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeSwActive", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeSwInactive {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeSwInactive", resourceCulture);
    }
  }

  internal static string SettingsAudioVolumeUseSwControl {
    get {
      return ResourceManager.GetString("SettingsAudioVolumeUseSwControl", resourceCulture);
    }
  }

  /// <summary>
  /// This is the first of four keys beginning with SettingsAudioVST (NoEffect, Retrieving, Title
  /// and Use). They share the same culture field and follow no other common rule.
  /// </summary>
  internal static string SettingsAudioVSTNoEffect {
    get {
      return ResourceManager.GetString("SettingsAudioVSTNoEffect", resourceCulture);
    }
  }

  internal static string SettingsAudioVSTRetrieving {
    get {
      return ResourceManager.GetString("SettingsAudioVSTRetrieving", resourceCulture);
    }
  }

  internal static string SettingsAudioVSTTitle {
    get {
      return ResourceManager.GetString("SettingsAudioVSTTitle", resourceCulture);
    }
  }

  internal static string SettingsAudioVSTUse {
    get {
      return ResourceManager.GetString("SettingsAudioVSTUse", resourceCulture);
    }
  }

  /// <summary>
  /// The three SettingsAudioWinEngine keys (Asio, Kernel and Wasapi) are looked up separately. No
  /// property here chooses between them, so any choice of which one to show is made outside these
  /// getters.
  /// </summary>
  internal static string SettingsAudioWinEngineAsio {
    get {
      return ResourceManager.GetString("SettingsAudioWinEngineAsio", resourceCulture);
    }
  }

  internal static string SettingsAudioWinEngineKernel {
    get {
      return ResourceManager.GetString("SettingsAudioWinEngineKernel", resourceCulture);
    }
  }

  internal static string SettingsAudioWinEngineWasapi {
    get {
      return ResourceManager.GetString("SettingsAudioWinEngineWasapi", resourceCulture);
    }
  }

  /// <summary>
  /// The prefix here is SettingsAUVST, not SettingsAudioVST. It is therefore a key of its own and
  /// cannot be merged with the VST group above without renaming the entry as well.
  /// </summary>
  internal static string SettingsAUVSTErrorSavingPresetTitle {
    get {
      return ResourceManager.GetString("SettingsAUVSTErrorSavingPresetTitle", resourceCulture);
    }
  }

  /// <summary>
  /// Seven keys begin with SettingsCertDev: ApplyText, AskMeLaterButton, SelectModel,
  /// SettingsApplied, SettingsApply, Text and Title. Two of them repeat the word Settings after the
  /// prefix, and those literals have to stay exactly as written.
  /// </summary>
  internal static string SettingsCertDevApplyText {
    get {
      return ResourceManager.GetString("SettingsCertDevApplyText", resourceCulture);
    }
  }

  internal static string SettingsCertDevAskMeLaterButton {
    get {
      return ResourceManager.GetString("SettingsCertDevAskMeLaterButton", resourceCulture);
    }
  }

  internal static string SettingsCertDevSelectModel {
    get {
      return ResourceManager.GetString("SettingsCertDevSelectModel", resourceCulture);
    }
  }

  internal static string SettingsCertDevSettingsApplied {
    get {
      return ResourceManager.GetString("SettingsCertDevSettingsApplied", resourceCulture);
    }
  }

  internal static string SettingsCertDevSettingsApply {
    get {
      return ResourceManager.GetString("SettingsCertDevSettingsApply", resourceCulture);
    }
  }

  internal static string SettingsCertDevText {
    get {
      return ResourceManager.GetString("SettingsCertDevText", resourceCulture);
    }
  }

  internal static string SettingsCertDevTitle {
    get {
      return ResourceManager.GetString("SettingsCertDevTitle", resourceCulture);
    }
  }

  /// <summary>
  /// Check and Checking in this key and the next make two distinct names, and each getter reads its
  /// own entry. Renaming one does not affect the other.
  /// </summary>
  internal static string SettingsCheckDbIntegrityTitle {
    get {
      return ResourceManager.GetString("SettingsCheckDbIntegrityTitle", resourceCulture);
    }
  }

  internal static string SettingsCheckingDbIntegrityWaitText {
    get {
      return ResourceManager.GetString("SettingsCheckingDbIntegrityWaitText", resourceCulture);
    }
  }

  /// <summary>
  /// The DAC group mixes casings: SettingsDacInput and SettingsDacVolCtrl next to
  /// SettingsDACIntegerModeLabel and others. Making the casing uniform would change the key
  /// strings, so the resource entries would have to be renamed together with the properties.
  /// </summary>
  internal static string SettingsDacInput {
    get {
      return ResourceManager.GetString("SettingsDacInput", resourceCulture);
    }
  }

  internal static string SettingsDACIntegerModeLabel {
    get {
      return ResourceManager.GetString("SettingsDACIntegerModeLabel", resourceCulture);
    }
  }

  internal static string SettingsDACNoHogMode {
    get {
      return ResourceManager.GetString("SettingsDACNoHogMode", resourceCulture);
    }
  }

  internal static string SettingsDACSplRateLimitLabel {
    get {
      return ResourceManager.GetString("SettingsDACSplRateLimitLabel", resourceCulture);
    }
  }

  internal static string SettingsDacVolCtrl {
    get {
      return ResourceManager.GetString("SettingsDacVolCtrl", resourceCulture);
    }
  }

  internal static string SettingsDACVolumeActive {
    get {
      return ResourceManager.GetString("SettingsDACVolumeActive", resourceCulture);
    }
  }

  internal static string SettingsDACVolumeInactive {
    get {
      return ResourceManager.GetString("SettingsDACVolumeInactive", resourceCulture);
    }
  }

  /// <summary>
  /// SettingsDACVolumeLimit and SettingsAudioVolumeMaxLimit further up are different keys under
  /// different prefixes. A change to one entry's text leaves the other as it is.
  /// </summary>
  internal static string SettingsDACVolumeLimit {
    get {
      return ResourceManager.GetString("SettingsDACVolumeLimit", resourceCulture);
    }
  }

  /// <summary>
  /// This title key and SettingsGeneralDebugInfoViewTitle below are independent entries under
  /// different prefixes. Changing one does not change the other.
  /// </summary>
  internal static string SettingsDebugInfoPopupTitle {
    get {
      return ResourceManager.GetString("SettingsDebugInfoPopupTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The Text and Title keys for the Defrag entries are separate lookups, so either one's text can
  /// be changed without touching the other.
  /// </summary>
  internal static string SettingsDefragDbText {
    get {
      return ResourceManager.GetString("SettingsDefragDbText", resourceCulture);
    }
  }

  internal static string SettingsDefragDbTitle {
    get {
      return ResourceManager.GetString("SettingsDefragDbTitle", resourceCulture);
    }
  }

  internal static string SettingsDSDNoDSD {
    get {
      return ResourceManager.GetString("SettingsDSDNoDSD", resourceCulture);
    }
  }

  internal static string SettingsGeneralAcknowledgments {
    get {
      return ResourceManager.GetString("SettingsGeneralAcknowledgments", resourceCulture);
    }
  }

  /// <summary>
  /// The three SettingsGeneralCopy keys (RASIO, RMQA and RVST) differ only in their last letters.
  /// Each needs its exact literal, because a one-letter slip would point the getter at a different
  /// or missing entry.
  /// </summary>
  internal static string SettingsGeneralCopyRASIO {
    get {
      return ResourceManager.GetString("SettingsGeneralCopyRASIO", resourceCulture);
    }
  }

  internal static string SettingsGeneralCopyRMQA {
    get {
      return ResourceManager.GetString("SettingsGeneralCopyRMQA", resourceCulture);
    }
  }

  internal static string SettingsGeneralCopyRVST {
    get {
      return ResourceManager.GetString("SettingsGeneralCopyRVST", resourceCulture);
    }
  }

  internal static string SettingsGeneralDebugInfoButton {
    get {
      return ResourceManager.GetString("SettingsGeneralDebugInfoButton", resourceCulture);
    }
  }

  internal static string SettingsGeneralDebugInfoViewTitle {
    get {
      return ResourceManager.GetString("SettingsGeneralDebugInfoViewTitle", resourceCulture);
    }
  }

  /// <summary>
  /// SettingsGeneralMaintenanceSection and SettingsMaintenanceSection, much further down, are two
  /// properties reading two different keys. Editing one entry's text leaves the other unchanged.
  /// </summary>
  internal static string SettingsGeneralMaintenanceSection {
    get {
      return ResourceManager.GetString("SettingsGeneralMaintenanceSection", resourceCulture);
    }
  }

  internal static string SettingsInvertedPolarity {
    get {
      return ResourceManager.GetString("SettingsInvertedPolarity", resourceCulture);
    }
  }

  /// <summary>
  /// Keys in this block are written with Itunes, while several Lib keys below use iTunes and one
  /// uses Itunes. Each getter keeps the casing of its own entry name, so the casings cannot be made
  /// uniform by editing the properties alone.
  /// </summary>
  internal static string SettingsItunesAccessOthersLabel {
    get {
      return ResourceManager.GetString("SettingsItunesAccessOthersLabel", resourceCulture);
    }
  }

  internal static string SettingsItunesDisPlayback {
    get {
      return ResourceManager.GetString("SettingsItunesDisPlayback", resourceCulture);
    }
  }

  internal static string SettingsItunesGenTitle {
    get {
      return ResourceManager.GetString("SettingsItunesGenTitle", resourceCulture);
    }
  }

  internal static string SettingsItunesNeedStopLabel {
    get {
      return ResourceManager.GetString("SettingsItunesNeedStopLabel", resourceCulture);
    }
  }

  internal static string SettingsItunesNoPosCtrl {
    get {
      return ResourceManager.GetString("SettingsItunesNoPosCtrl", resourceCulture);
    }
  }

  internal static string SettingsItunesNoVolCtrl {
    get {
      return ResourceManager.GetString("SettingsItunesNoVolCtrl", resourceCulture);
    }
  }

  internal static string SettingsItunesSQTitle {
    get {
      return ResourceManager.GetString("SettingsItunesSQTitle", resourceCulture);
    }
  }

  internal static string SettingsItunesWindowTitle {
    get {
      return ResourceManager.GetString("SettingsItunesWindowTitle", resourceCulture);
    }
  }

  internal static string SettingsLanguageSystem {
    get {
      return ResourceManager.GetString("SettingsLanguageSystem", resourceCulture);
    }
  }

  internal static string SettingsLastfmLoginTitle {
    get {
      return ResourceManager.GetString("SettingsLastfmLoginTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The SettingsLibAdd keys come in Info and Text pairs: FatalErrorAlert, RootFolderErrorAlert and
  /// TooManyFolderAlert. Each half of a pair is fetched on its own, so showing both costs two
  /// lookups.
  /// </summary>
  internal static string SettingsLibAddFatalErrorAlertInfo {
    get {
      return ResourceManager.GetString("SettingsLibAddFatalErrorAlertInfo", resourceCulture);
    }
  }

  internal static string SettingsLibAddFatalErrorAlertText {
    get {
      return ResourceManager.GetString("SettingsLibAddFatalErrorAlertText", resourceCulture);
    }
  }

  internal static string SettingsLibAddOpenTitle {
    get {
      return ResourceManager.GetString("SettingsLibAddOpenTitle", resourceCulture);
    }
  }

  internal static string SettingsLibAddRootFolderErrorAlertInfo {
    get {
      return ResourceManager.GetString("SettingsLibAddRootFolderErrorAlertInfo", resourceCulture);
    }
  }

  internal static string SettingsLibAddRootFolderErrorAlertText {
    get {
      return ResourceManager.GetString("SettingsLibAddRootFolderErrorAlertText", resourceCulture);
    }
  }

  internal static string SettingsLibAddTooManyFolderAlertInfo {
    get {
      return ResourceManager.GetString("SettingsLibAddTooManyFolderAlertInfo", resourceCulture);
    }
  }

  internal static string SettingsLibAddTooManyFolderAlertText {
    get {
      return ResourceManager.GetString("SettingsLibAddTooManyFolderAlertText", resourceCulture);
    }
  }

  /// <summary>
  /// The three DbPath keys (Change, Select and Title) sit apart from SettingsLibSelectDbPath
  /// further on, whose key has the same words in another order. They are distinct entries.
  /// </summary>
  internal static string SettingsLibDbPathChange {
    get {
      return ResourceManager.GetString("SettingsLibDbPathChange", resourceCulture);
    }
  }

  internal static string SettingsLibDbPathSelect {
    get {
      return ResourceManager.GetString("SettingsLibDbPathSelect", resourceCulture);
    }
  }

  internal static string SettingsLibDbPathTitle {
    get {
      return ResourceManager.GetString("SettingsLibDbPathTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The SettingsLibFolder block includes both Folder and Folders forms
  /// (SettingsLibFoldersAddButton and SettingsLibFoldersTitle, for example). The plural is part of
  /// the key, so these names cannot be normalised without renaming the entries.
  /// </summary>
  internal static string SettingsLibFolderAuto {
    get {
      return ResourceManager.GetString("SettingsLibFolderAuto", resourceCulture);
    }
  }

  internal static string SettingsLibFolderDeleting {
    get {
      return ResourceManager.GetString("SettingsLibFolderDeleting", resourceCulture);
    }
  }

  internal static string SettingsLibFolderDeletingButton {
    get {
      return ResourceManager.GetString("SettingsLibFolderDeletingButton", resourceCulture);
    }
  }

  internal static string SettingsLibFolderManual {
    get {
      return ResourceManager.GetString("SettingsLibFolderManual", resourceCulture);
    }
  }

  internal static string SettingsLibFolderOffButton {
    get {
      return ResourceManager.GetString("SettingsLibFolderOffButton", resourceCulture);
    }
  }

  internal static string SettingsLibFolderOffline {
    get {
      return ResourceManager.GetString("SettingsLibFolderOffline", resourceCulture);
    }
  }

  internal static string SettingsLibFoldersAddButton {
    get {
      return ResourceManager.GetString("SettingsLibFoldersAddButton", resourceCulture);
    }
  }

  internal static string SettingsLibFoldersNotWatchedWarning {
    get {
      return ResourceManager.GetString("SettingsLibFoldersNotWatchedWarning", resourceCulture);
    }
  }

  internal static string SettingsLibFoldersTitle {
    get {
      return ResourceManager.GetString("SettingsLibFoldersTitle", resourceCulture);
    }
  }

  /// <summary>
  /// SyncButton, SynchingButton and SynchronizeButton are three separate keys with similar names.
  /// Each getter is tied to exactly one of them by its literal, and none falls back to another.
  /// </summary>
  internal static string SettingsLibFolderSyncButton {
    get {
      return ResourceManager.GetString("SettingsLibFolderSyncButton", resourceCulture);
    }
  }

  internal static string SettingsLibFolderSynching {
    get {
      return ResourceManager.GetString("SettingsLibFolderSynching", resourceCulture);
    }
  }

  internal static string SettingsLibFolderSynchingButton {
    get {
      return ResourceManager.GetString("SettingsLibFolderSynchingButton", resourceCulture);
    }
  }

  internal static string SettingsLibFolderSynchronizeButton {
    get {
      return ResourceManager.GetString("SettingsLibFolderSynchronizeButton", resourceCulture);
    }
  }

  /// <summary>
  /// Here and in the next three properties the casing alternates between iTunes and Itunes. Each
  /// literal matches only the entry with that exact spelling.
  /// </summary>
  internal static string SettingsLibiTunesLastDate {
    get {
      return ResourceManager.GetString("SettingsLibiTunesLastDate", resourceCulture);
    }
  }

  internal static string SettingsLibItunesNotSync {
    get {
      return ResourceManager.GetString("SettingsLibItunesNotSync", resourceCulture);
    }
  }

  internal static string SettingsLibiTunesRemoveButton {
    get {
      return ResourceManager.GetString("SettingsLibiTunesRemoveButton", resourceCulture);
    }
  }

  /// <summary>
  /// The key ends in Buttton with three t's, and the literal has to match the resource entry
  /// character for character. Correcting the spelling here alone would stop the lookup from finding
  /// its entry.
  /// </summary>
  internal static string SettingsLibiTunesSyncButtton {
    get {
      return ResourceManager.GetString("SettingsLibiTunesSyncButtton", resourceCulture);
    }
  }

  /// <summary>
  /// The Remove pair mirrors the Add pairs above with its own Info and Text keys. It shares no
  /// entries with them, so text written for adding is not reused for removing.
  /// </summary>
  internal static string SettingsLibRemoveFatalErrorAlertInfo {
    get {
      return ResourceManager.GetString("SettingsLibRemoveFatalErrorAlertInfo", resourceCulture);
    }
  }

  internal static string SettingsLibRemoveFatalErrorAlertText {
    get {
      return ResourceManager.GetString("SettingsLibRemoveFatalErrorAlertText", resourceCulture);
    }
  }

  internal static string SettingsLibSelectDbPath {
    get {
      return ResourceManager.GetString("SettingsLibSelectDbPath", resourceCulture);
    }
  }

  internal static string SettingsLibSyncAtStart {
    get {
      return ResourceManager.GetString("SettingsLibSyncAtStart", resourceCulture);
    }
  }

  internal static string SettingsLibSyncFolderPopupTitle {
    get {
      return ResourceManager.GetString("SettingsLibSyncFolderPopupTitle", resourceCulture);
    }
  }

  internal static string SettingsLibSyncNas {
    get {
      return ResourceManager.GetString("SettingsLibSyncNas", resourceCulture);
    }
  }

  /// <summary>
  /// SettingsLibTrash1Track and SettingsLibTrashTracks are separate keys, so their texts are
  /// fetched independently. Nothing in these getters picks between them by count.
  /// </summary>
  internal static string SettingsLibTrash1Track {
    get {
      return ResourceManager.GetString("SettingsLibTrash1Track", resourceCulture);
    }
  }

  internal static string SettingsLibTrashEmpty {
    get {
      return ResourceManager.GetString("SettingsLibTrashEmpty", resourceCulture);
    }
  }

  internal static string SettingsLibTrashOpenButton {
    get {
      return ResourceManager.GetString("SettingsLibTrashOpenButton", resourceCulture);
    }
  }

  internal static string SettingsLibTrashTracks {
    get {
      return ResourceManager.GetString("SettingsLibTrashTracks", resourceCulture);
    }
  }

  /// <summary>
  /// The SettingsLoad keys (Bufferized, State, and the titles for processing, software volume,
  /// upsampling and levelling) belong to one prefix group, but nothing in the getters ties them
  /// together apart from the shared ResourceManager and culture.
  /// </summary>
  internal static string SettingsLoadBufferized {
    get {
      return ResourceManager.GetString("SettingsLoadBufferized", resourceCulture);
    }
  }

  internal static string SettingsLoadingDurationBuffer {
    get {
      return ResourceManager.GetString("SettingsLoadingDurationBuffer", resourceCulture);
    }
  }

  internal static string SettingsLoadProcessingTitle {
    get {
      return ResourceManager.GetString("SettingsLoadProcessingTitle", resourceCulture);
    }
  }

  internal static string SettingsLoadState {
    get {
      return ResourceManager.GetString("SettingsLoadState", resourceCulture);
    }
  }

  internal static string SettingsLoadSwVolTitle {
    get {
      return ResourceManager.GetString("SettingsLoadSwVolTitle", resourceCulture);
    }
  }

  internal static string SettingsLoadUpsamplingTitle {
    get {
      return ResourceManager.GetString("SettingsLoadUpsamplingTitle", resourceCulture);
    }
  }

  internal static string SettingsLoadVolLevellingTitle {
    get {
      return ResourceManager.GetString("SettingsLoadVolLevellingTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The SettingsLocalAddNetFolder keys pair a Label with an Info for each of Location, Name,
  /// Password and Workgroup. These getters return only display text; no entered value passes
  /// through them.
  /// </summary>
  internal static string SettingsLocalAddNetFolderLocationInfo {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderLocationInfo", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderLocationLabel {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderLocationLabel", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderNameInfo {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderNameInfo", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderNameLabel {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderNameLabel", resourceCulture);
    }
  }

  /// <summary>
  /// NotAvailError is a fixed entry like the rest. Any details about the failure would have to be
  /// added by the caller, since this getter takes no argument.
  /// </summary>
  internal static string SettingsLocalAddNetFolderNotAvailError {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderNotAvailError", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderPasswordInfo {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderPasswordInfo", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderPasswordLabel {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderPasswordLabel", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderSubmitButton {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderSubmitButton", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderText {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderText", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderTitle {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderWorkgroupInfo {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderWorkgroupInfo", resourceCulture);
    }
  }

  internal static string SettingsLocalAddNetFolderWorkgroupLabel {
    get {
      return ResourceManager.GetString("SettingsLocalAddNetFolderWorkgroupLabel", resourceCulture);
    }
  }

  /// <summary>
  /// RgAtStart here is unrelated to the audio RG keys above and is keyed under
  /// SettingsLocalAnalysis instead.
  /// </summary>
  internal static string SettingsLocalAnalysisRgAtStart {
    get {
      return ResourceManager.GetString("SettingsLocalAnalysisRgAtStart", resourceCulture);
    }
  }

  internal static string SettingsLocalAnalysisSubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalAnalysisSubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalAnalysisTitle {
    get {
      return ResourceManager.GetString("SettingsLocalAnalysisTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The nine SettingsLocalBackup keys cover a button title, completion, error and wait texts, a
  /// file type, paragraph title and subtitle, a select-file prompt and a title. Each is its own
  /// entry under the same culture.
  /// </summary>
  internal static string SettingsLocalBackupButtonTitle {
    get {
      return ResourceManager.GetString("SettingsLocalBackupButtonTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupCompleteText {
    get {
      return ResourceManager.GetString("SettingsLocalBackupCompleteText", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupErrorText {
    get {
      return ResourceManager.GetString("SettingsLocalBackupErrorText", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupFileType {
    get {
      return ResourceManager.GetString("SettingsLocalBackupFileType", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupParagraphSubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalBackupParagraphSubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupParagraphTitle {
    get {
      return ResourceManager.GetString("SettingsLocalBackupParagraphTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupSelectFile {
    get {
      return ResourceManager.GetString("SettingsLocalBackupSelectFile", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupTitle {
    get {
      return ResourceManager.GetString("SettingsLocalBackupTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalBackupWaitText {
    get {
      return ResourceManager.GetString("SettingsLocalBackupWaitText", resourceCulture);
    }
  }

  /// <summary>
  /// The returned text is passed back as is, with no trimming or joining. Combining it with other
  /// text is left to the caller.
  /// </summary>
  internal static string SettingsLocalItunesIgnoredPrefix {
    get {
      return ResourceManager.GetString("SettingsLocalItunesIgnoredPrefix", resourceCulture);
    }
  }

  internal static string SettingsLocalItunesSyncTitle {
    get {
      return ResourceManager.GetString("SettingsLocalItunesSyncTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalLibPathSubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalLibPathSubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalLibraryAddButton {
    get {
      return ResourceManager.GetString("SettingsLocalLibraryAddButton", resourceCulture);
    }
  }

  internal static string SettingsLocalLibraryAddNetworkFolderButton {
    get {
      return ResourceManager.GetString("SettingsLocalLibraryAddNetworkFolderButton", resourceCulture);
    }
  }

  internal static string SettingsLocalLibraryDiskSpaceLowText {
    get {
      return ResourceManager.GetString("SettingsLocalLibraryDiskSpaceLowText", resourceCulture);
    }
  }

  internal static string SettingsLocalLibrarySubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalLibrarySubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalLibraryTitle {
    get {
      return ResourceManager.GetString("SettingsLocalLibraryTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The six SettingsLocalMetadata keys sit together here, but their getters are independent.
  /// Removing one does not affect the rest.
  /// </summary>
  internal static string SettingsLocalMetadataNoMbidTracks {
    get {
      return ResourceManager.GetString("SettingsLocalMetadataNoMbidTracks", resourceCulture);
    }
  }

  internal static string SettingsLocalMetadataResumeFingerprinting {
    get {
      return ResourceManager.GetString("SettingsLocalMetadataResumeFingerprinting", resourceCulture);
    }
  }

  internal static string SettingsLocalMetadataSetMissing {
    get {
      return ResourceManager.GetString("SettingsLocalMetadataSetMissing", resourceCulture);
    }
  }

  internal static string SettingsLocalMetadataStoreFingerprint {
    get {
      return ResourceManager.GetString("SettingsLocalMetadataStoreFingerprint", resourceCulture);
    }
  }

  internal static string SettingsLocalMetadataSubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalMetadataSubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalMetadataTitle {
    get {
      return ResourceManager.GetString("SettingsLocalMetadataTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalPage {
    get {
      return ResourceManager.GetString("SettingsLocalPage", resourceCulture);
    }
  }

  internal static string SettingsLocalPageSubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalPageSubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalPageTitle {
    get {
      return ResourceManager.GetString("SettingsLocalPageTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The SettingsLocalRestore block holds more keys than the Backup block above, including separate
  /// Analyzing and Importing texts for playlists. Each text is its own entry.
  /// </summary>
  internal static string SettingsLocalRestoreArtistsPicturesText {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreArtistsPicturesText", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreButtonTitle {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreButtonTitle", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreConfirmText {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreConfirmText", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreErrorText {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreErrorText", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreFavoritesText {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreFavoritesText", resourceCulture);
    }
  }

  /// <summary>
  /// MissedItems and MissedOneItem are two entries, so two separate wordings exist. These getters
  /// do no count-based selection, and any choice between them is made by whoever reads them.
  /// </summary>
  internal static string SettingsLocalRestoreMissedItems {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreMissedItems", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreMissedOneItem {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreMissedOneItem", resourceCulture);
    }
  }

  internal static string SettingsLocalRestorePlaylistAnalyzingText {
    get {
      return ResourceManager.GetString("SettingsLocalRestorePlaylistAnalyzingText", resourceCulture);
    }
  }

  internal static string SettingsLocalRestorePlaylistImportingLegend {
    get {
      return ResourceManager.GetString("SettingsLocalRestorePlaylistImportingLegend", resourceCulture);
    }
  }

  internal static string SettingsLocalRestorePlaylistImportingText {
    get {
      return ResourceManager.GetString("SettingsLocalRestorePlaylistImportingText", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreProgressAnalyzing {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreProgressAnalyzing", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreSelectFile {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreSelectFile", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreSuccess {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreSuccess", resourceCulture);
    }
  }

  internal static string SettingsLocalRestoreTitle {
    get {
      return ResourceManager.GetString("SettingsLocalRestoreTitle", resourceCulture);
    }
  }

  /// <summary>
  /// PopupText ends in an uppercase T, while the following key ends in Popuptitle with a lowercase
  /// t. Both literals have to stay exactly as they are for their lookups to match.
  /// </summary>
  internal static string SettingsLocalSetSortOrderPopupText {
    get {
      return ResourceManager.GetString("SettingsLocalSetSortOrderPopupText", resourceCulture);
    }
  }

  internal static string SettingsLocalSetSortOrderPopuptitle {
    get {
      return ResourceManager.GetString("SettingsLocalSetSortOrderPopuptitle", resourceCulture);
    }
  }

  internal static string SettingsLocalSortOrderLabel {
    get {
      return ResourceManager.GetString("SettingsLocalSortOrderLabel", resourceCulture);
    }
  }

  internal static string SettingsLocalSortOrderSubtitle {
    get {
      return ResourceManager.GetString("SettingsLocalSortOrderSubtitle", resourceCulture);
    }
  }

  internal static string SettingsLocalSortOrderTitle {
    get {
      return ResourceManager.GetString("SettingsLocalSortOrderTitle", resourceCulture);
    }
  }

  /// <summary>
  /// The Maintenance keys come in pairs of a topic and a Button key: Defrag, Integrity, Reindex and
  /// SortKeysRecompute. Adding a new maintenance action in this style means adding two properties
  /// and two entries.
  /// </summary>
  internal static string SettingsMaintenanceDefrag {
    get {
      return ResourceManager.GetString("SettingsMaintenanceDefrag", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceDefragButton {
    get {
      return ResourceManager.GetString("SettingsMaintenanceDefragButton", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceExplanation {
    get {
      return ResourceManager.GetString("SettingsMaintenanceExplanation", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceIntegrity {
    get {
      return ResourceManager.GetString("SettingsMaintenanceIntegrity", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceIntegrityButton {
    get {
      return ResourceManager.GetString("SettingsMaintenanceIntegrityButton", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceReindex {
    get {
      return ResourceManager.GetString("SettingsMaintenanceReindex", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceReindexButton {
    get {
      return ResourceManager.GetString("SettingsMaintenanceReindexButton", resourceCulture);
    }
  }

  /// <summary>
  /// This key is distinct from SettingsGeneralMaintenanceSection, which is read by its own property
  /// and getter.
  /// </summary>
  internal static string SettingsMaintenanceSection {
    get {
      return ResourceManager.GetString("SettingsMaintenanceSection", resourceCulture);
    }
  }

  /// <summary>
  /// SortKeysRecompute and its Button variant follow the same topic-and-button pairing as the other
  /// maintenance keys. The second one simply adds Button to the end of the key.
  /// </summary>
  internal static string SettingsMaintenanceSortKeysRecompute {
    get {
      return ResourceManager.GetString("SettingsMaintenanceSortKeysRecompute", resourceCulture);
    }
  }

  internal static string SettingsMaintenanceSortKeysRecomputeButton {
    get {
      return ResourceManager.GetString("SettingsMaintenanceSortKeysRecomputeButton", resourceCulture);
    }
  }

  /// <summary>
  /// The SettingsMisc keys close the class and follow the same pattern as every other property.
  /// Their lookups use the same shared culture, with no separate setting of their own.
  /// </summary>
  internal static string SettingsMiscAppleRemote {
    get {
      return ResourceManager.GetString("SettingsMiscAppleRemote", resourceCulture);
    }
  }

  /// <summary>
  /// This is the last accessor. Its text, like all the others, is looked up again on every read
  /// rather than once at startup.
  /// </summary>
  internal static string SettingsMiscAppUpdatesAuto {
    get {
      return ResourceManager.GetString("SettingsMiscAppUpdatesAuto", resourceCulture);
    }
  }
}
