/*
 * Returns named strings that are read on demand from the assembly's embedded resources through one
 * shared ResourceManager. The manager is created the first time ResourceManager is read, using the
 * base name Lorrovan.Resources.CoreResources and this class's assembly. After that, every string
 * property calls GetString on it with its own literal key and the culture held in resourceCulture.
 * Setting Culture changes that culture for every later read in the process, and leaving it null
 * lets the manager use the calling thread's current UI culture. No property caches its result, so
 * each read reflects the culture in force at that moment.
 */
namespace Lorrovan.Resources;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal partial class CoreResources
{
    /// <summary>
    /// Holds the one manager that every property shares. It is null until the first read of
    /// ResourceManager creates it and stores it here, so later reads reuse the same instance and
    /// the resource sets it has already loaded.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Culture override passed to every GetString call. It starts null, which makes the manager
    /// resolve strings for the calling thread's CultureInfo.CurrentUICulture. Because the field is
    /// static, a non-null value forces that culture for all properties at once.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// Does nothing. Every member is static, so strings are read without creating an instance.
    /// </summary>
    internal CoreResources()
    {
    }

    /// <summary>
    /// Marked Advanced so editors hide it from default completion lists. Code in this assembly can
    /// still call GetString on this manager directly with a key that has no property here.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            // The manager is built only when the first string is read, so loading the class
            // touches no resources. Once the field is set, this branch is skipped and the stored
            // instance is returned.
            if (resourceMan == null)
            {
                // The base name must match the manifest name of the neutral resources embedded in
                // this assembly. A mismatch does not fail here; the first GetString throws
                // MissingManifestResourceException instead. Satellite assemblies for other
                // cultures are found relative to the assembly passed here.
                global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager("Lorrovan.Resources.CoreResources", typeof(CoreResources).Assembly);
                resourceMan = manager;
            }
            return resourceMan;
        }
    }

    /// <summary>
    /// Setting this affects every property read afterwards on any thread, because all of them pass
    /// the same static field. Setting it back to null restores lookup by each thread's current UI
    /// culture.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            // The value is not checked. With CultureInfo.InvariantCulture, lookups read only the
            // neutral resources in the main assembly and skip every satellite.
            resourceCulture = value;
        }
    }

    /// <summary>
    /// Each property below follows one pattern: a literal key, which here equals the property name,
    /// is looked up with resourceCulture. The lookup uses that literal, not the property name.
    /// Renaming the property alone keeps it working, but changing the literal without renaming the
    /// resource entry makes the getter return null.
    /// </summary>
    internal static string Add1TrackToPlaylistUndo
    {
        get
        {
            // Fallback example: with resourceCulture null and a current UI culture of fr-CA,
            // GetString searches the fr-CA resources, then fr, then the neutral resources. It
            // returns the first value found for this key; if none of them has it, the result is
            // null rather than an exception.
            return ResourceManager.GetString("Add1TrackToPlaylistUndo", resourceCulture);
        }
    }

    internal static string AddDupTracksButton
    {
        get
        {
            // Key comparison is case-sensitive by default, so an entry stored as
            // addduptracksbutton would not be found by this getter.
            return ResourceManager.GetString("AddDupTracksButton", resourceCulture);
        }
    }

    internal static string AddRadioUrlUndo
    {
        get
        {
            return ResourceManager.GetString("AddRadioUrlUndo", resourceCulture);
        }
    }

    /// <summary>
    /// This key and Add1TrackToPlaylistUndo are separate entries. Nothing in this class chooses
    /// between them by count; that choice is left to whoever reads them.
    /// </summary>
    internal static string AddTracksToPlaylistUndo
    {
        get
        {
            return ResourceManager.GetString("AddTracksToPlaylistUndo", resourceCulture);
        }
    }

    /// <summary>
    /// Text and Title keys are independent entries, so a culture can translate one while the other
    /// falls back to the neutral value.
    /// </summary>
    internal static string AirPlayConflictText
    {
        get
        {
            return ResourceManager.GetString("AirPlayConflictText", resourceCulture);
        }
    }

    internal static string AirPlayConflictTitle
    {
        get
        {
            return ResourceManager.GetString("AirPlayConflictTitle", resourceCulture);
        }
    }

    internal static string AlbumCtrlUndoAlbumRating
    {
        get
        {
            // The value is fetched again on every read. The manager keeps each loaded culture's
            // resource set, so repeated reads search an in-memory table rather than reloading
            // resources.
            return ResourceManager.GetString("AlbumCtrlUndoAlbumRating", resourceCulture);
        }
    }

    internal static string AlbumCtrlUndoNewCoverArt
    {
        get
        {
            return ResourceManager.GetString("AlbumCtrlUndoNewCoverArt", resourceCulture);
        }
    }

    internal static string AlbumHeaderPlayStreaming
    {
        get
        {
            return ResourceManager.GetString("AlbumHeaderPlayStreaming", resourceCulture);
        }
    }

    internal static string AlbumMetadataChangesSave
    {
        get
        {
            return ResourceManager.GetString("AlbumMetadataChangesSave", resourceCulture);
        }
    }

    /// <summary>
    /// The six AlbumMusicalFormat...Plural keys that start here are each matched whole, and none is
    /// derived from another. A seventh format would need both a resource entry and a new property
    /// written like these.
    /// </summary>
    internal static string AlbumMusicalFormatAlbumPlural
    {
        get
        {
            return ResourceManager.GetString("AlbumMusicalFormatAlbumPlural", resourceCulture);
        }
    }

    internal static string AlbumMusicalFormatCompilationPlural
    {
        get
        {
            return ResourceManager.GetString("AlbumMusicalFormatCompilationPlural", resourceCulture);
        }
    }

    internal static string AlbumMusicalFormatEPPlural
    {
        get
        {
            return ResourceManager.GetString("AlbumMusicalFormatEPPlural", resourceCulture);
        }
    }

    internal static string AlbumMusicalFormatLivePlural
    {
        get
        {
            return ResourceManager.GetString("AlbumMusicalFormatLivePlural", resourceCulture);
        }
    }

    internal static string AlbumMusicalFormatOtherPlural
    {
        get
        {
            return ResourceManager.GetString("AlbumMusicalFormatOtherPlural", resourceCulture);
        }
    }

    internal static string AlbumMusicalFormatSinglePlural
    {
        get
        {
            return ResourceManager.GetString("AlbumMusicalFormatSinglePlural", resourceCulture);
        }
    }

    /// <summary>
    /// As with every getter, a null return is possible here. Passed as the format argument of
    /// string.Format it throws ArgumentNullException, while string concatenation treats it as
    /// empty.
    /// </summary>
    internal static string AlbumNotAvailStreaming
    {
        get
        {
            return ResourceManager.GetString("AlbumNotAvailStreaming", resourceCulture);
        }
    }

    internal static string AlbumsArtistTopTracksButton
    {
        get
        {
            return ResourceManager.GetString("AlbumsArtistTopTracksButton", resourceCulture);
        }
    }

    internal static string AlbumSearchResultHeader
    {
        get
        {
            return ResourceManager.GetString("AlbumSearchResultHeader", resourceCulture);
        }
    }

    internal static string AlbumsListCollapseAllButton
    {
        get
        {
            return ResourceManager.GetString("AlbumsListCollapseAllButton", resourceCulture);
        }
    }

    internal static string AlbumsListExpandAllButton
    {
        get
        {
            return ResourceManager.GetString("AlbumsListExpandAllButton", resourceCulture);
        }
    }

    /// <summary>
    /// These getters inspect no program state; they only return stored text. Any condition for
    /// showing it lies with the caller.
    /// </summary>
    internal static string AlertRunningAsAdminText
    {
        get
        {
            return ResourceManager.GetString("AlertRunningAsAdminText", resourceCulture);
        }
    }

    internal static string AlertRunningAsAdminTitle
    {
        get
        {
            return ResourceManager.GetString("AlertRunningAsAdminTitle", resourceCulture);
        }
    }

    /// <summary>
    /// The string is returned exactly as the resource entry holds it. No value is computed or
    /// inserted here, so any placeholders in it stay unfilled until a caller formats them.
    /// </summary>
    internal static string AppReleaseVersionDisplay
    {
        get
        {
            return ResourceManager.GetString("AppReleaseVersionDisplay", resourceCulture);
        }
    }

    internal static string ArtistAlbumsAlbums
    {
        get
        {
            return ResourceManager.GetString("ArtistAlbumsAlbums", resourceCulture);
        }
    }

    internal static string ArtistAlbumsAppearing
    {
        get
        {
            return ResourceManager.GetString("ArtistAlbumsAppearing", resourceCulture);
        }
    }

    internal static string ArtistMetadataChangesSave
    {
        get
        {
            return ResourceManager.GetString("ArtistMetadataChangesSave", resourceCulture);
        }
    }

    internal static string ArtistNotAvailStreaming
    {
        get
        {
            return ResourceManager.GetString("ArtistNotAvailStreaming", resourceCulture);
        }
    }

    internal static string ArtistSearchResultHeader
    {
        get
        {
            return ResourceManager.GetString("ArtistSearchResultHeader", resourceCulture);
        }
    }

    internal static string ArtistSimilarArtistsHeader
    {
        get
        {
            return ResourceManager.GetString("ArtistSimilarArtistsHeader", resourceCulture);
        }
    }

    /// <summary>
    /// Five ArtistsLocal keys follow, each looked up on its own. If a culture covers only some of
    /// them, the values returned can mix translated and neutral text.
    /// </summary>
    internal static string ArtistsLocalAlbumArtists
    {
        get
        {
            return ResourceManager.GetString("ArtistsLocalAlbumArtists", resourceCulture);
        }
    }

    internal static string ArtistsLocalAllArtists
    {
        get
        {
            return ResourceManager.GetString("ArtistsLocalAllArtists", resourceCulture);
        }
    }

    internal static string ArtistsLocalComposers
    {
        get
        {
            return ResourceManager.GetString("ArtistsLocalComposers", resourceCulture);
        }
    }

    internal static string ArtistsLocalEnsembles
    {
        get
        {
            return ResourceManager.GetString("ArtistsLocalEnsembles", resourceCulture);
        }
    }

    internal static string ArtistsLocalPerformers
    {
        get
        {
            return ResourceManager.GetString("ArtistsLocalPerformers", resourceCulture);
        }
    }

    /// <summary>
    /// AudioChannelLeft, AudioChannelName and AudioChannelRight are three unrelated lookups. No
    /// getter combines them, so any assembled label is built outside these properties.
    /// </summary>
    internal static string AudioChannelLeft
    {
        get
        {
            return ResourceManager.GetString("AudioChannelLeft", resourceCulture);
        }
    }

    internal static string AudioChannelName
    {
        get
        {
            return ResourceManager.GetString("AudioChannelName", resourceCulture);
        }
    }

    internal static string AudioChannelRight
    {
        get
        {
            return ResourceManager.GetString("AudioChannelRight", resourceCulture);
        }
    }

    internal static string AudioDeviceErrorSelectingText
    {
        get
        {
            return ResourceManager.GetString("AudioDeviceErrorSelectingText", resourceCulture);
        }
    }

    internal static string AudioDeviceErrorTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDeviceErrorTitle", resourceCulture);
        }
    }

    internal static string AudioDeviceStartErrorTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDeviceStartErrorTitle", resourceCulture);
        }
    }

    /// <summary>
    /// The DSP-related keys from here on need nothing from the audio code; reading one only touches
    /// the resource manager.
    /// </summary>
    internal static string AudioDspBalanceName
    {
        get
        {
            return ResourceManager.GetString("AudioDspBalanceName", resourceCulture);
        }
    }

    internal static string AudioDspBalanceParamDelay
    {
        get
        {
            return ResourceManager.GetString("AudioDspBalanceParamDelay", resourceCulture);
        }
    }

    internal static string AudioDspBalanceParamLevel
    {
        get
        {
            return ResourceManager.GetString("AudioDspBalanceParamLevel", resourceCulture);
        }
    }

    internal static string AudioDspConvolverLoadFileButton
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverLoadFileButton", resourceCulture);
        }
    }

    internal static string AudioDspConvolverLoadFileDialogTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverLoadFileDialogTitle", resourceCulture);
        }
    }

    internal static string AudioDspConvolverLoadFileLabel
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverLoadFileLabel", resourceCulture);
        }
    }

    internal static string AudioDspConvolverName
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverName", resourceCulture);
        }
    }

    internal static string AudioDspConvolverNbChannels
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverNbChannels", resourceCulture);
        }
    }

    internal static string AudioDspConvolverNbTaps
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverNbTaps", resourceCulture);
        }
    }

    internal static string AudioDspConvolverReadonlyText
    {
        get
        {
            return ResourceManager.GetString("AudioDspConvolverReadonlyText", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedModeFlatMix
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedModeFlatMix", resourceCulture);
        }
    }

    /// <summary>
    /// Keys must match whole, with no prefix matching. This getter never returns the value of
    /// AudioDspCrossfeedModeLRC, and that one never returns this entry's value.
    /// </summary>
    internal static string AudioDspCrossfeedModeLR
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedModeLR", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedModeLRC
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedModeLRC", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedName
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedName", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedParamAngle
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedParamAngle", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedParamCenterBalance
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedParamCenterBalance", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedParamContraGain
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedParamContraGain", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedParamDistance
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedParamDistance", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedParamLowCutFreq
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedParamLowCutFreq", resourceCulture);
        }
    }

    internal static string AudioDspCrossfeedParamMode
    {
        get
        {
            return ResourceManager.GetString("AudioDspCrossfeedParamMode", resourceCulture);
        }
    }

    /// <summary>
    /// The property name, the literal key and the resource entry name must agree in spelling for
    /// this to resolve. The compiler checks only the property name, not the literal.
    /// </summary>
    internal static string AudioDspParamBtnBypass
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamBtnBypass", resourceCulture);
        }
    }

    internal static string AudioDspParamEqAutoGain
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqAutoGain", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBandName
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBandName", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBtnActive
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBtnActive", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBtnFrequency
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBtnFrequency", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBtnGain
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBtnGain", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBtnOutputGain
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBtnOutputGain", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBtnQuality
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBtnQuality", resourceCulture);
        }
    }

    internal static string AudioDspParamEqBtnSolo
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqBtnSolo", resourceCulture);
        }
    }

    internal static string AudioDspParamEqName
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqName", resourceCulture);
        }
    }

    /// <summary>
    /// Changing Culture does not update strings a caller has already read. Only reads made after
    /// the change use the new culture, so displayed text stays in the old language until it is read
    /// again.
    /// </summary>
    internal static string AudioDspParamEqPresetDefault
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqPresetDefault", resourceCulture);
        }
    }

    internal static string AudioDspParamEqPresetManage
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqPresetManage", resourceCulture);
        }
    }

    internal static string AudioDspParamEqPresetRemove
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqPresetRemove", resourceCulture);
        }
    }

    internal static string AudioDspParamEqPresetSave
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqPresetSave", resourceCulture);
        }
    }

    internal static string AudioDspParamEqPresetSaveTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqPresetSaveTitle", resourceCulture);
        }
    }

    internal static string AudioDspParamEqPresetsTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqPresetsTitle", resourceCulture);
        }
    }

    /// <summary>
    /// This class holds no mapping from an equalizer type to these keys. Each is reachable only
    /// through its own property or through a direct GetString call with the same literal.
    /// </summary>
    internal static string AudioDspParamEqTypeBandPass
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeBandPass", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypeHighPass
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeHighPass", resourceCulture);
        }
    }

    /// <summary>
    /// HighPass1st and HighPass are distinct keys, and LowPass1st and LowPass likewise. A missing
    /// "1st" entry yields null instead of falling back to the shorter key.
    /// </summary>
    internal static string AudioDspParamEqTypeHighPass1st
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeHighPass1st", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypeHighShelf
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeHighShelf", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypeLowPass
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeLowPass", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypeLowPass1st
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeLowPass1st", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypeLowShelf
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeLowShelf", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypeNotch
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypeNotch", resourceCulture);
        }
    }

    internal static string AudioDspParamEqTypePeak
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqTypePeak", resourceCulture);
        }
    }

    internal static string AudioDspParamEqUseNaturalSpectrum
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqUseNaturalSpectrum", resourceCulture);
        }
    }

    /// <summary>
    /// The getter returns the resource text unchanged, with no trimming, escaping or case change.
    /// </summary>
    internal static string AudioDspParamEqWaveformInput
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqWaveformInput", resourceCulture);
        }
    }

    internal static string AudioDspParamEqWaveformOutput
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqWaveformOutput", resourceCulture);
        }
    }

    internal static string AudioDspParamEqWaveformOutputClipping
    {
        get
        {
            return ResourceManager.GetString("AudioDspParamEqWaveformOutputClipping", resourceCulture);
        }
    }

    /// <summary>
    /// The key is passed to GetString on every access. Reading it in a loop repeats the table
    /// lookup each time, though nothing is reloaded from disk.
    /// </summary>
    internal static string AudioDspRealtimeButton
    {
        get
        {
            return ResourceManager.GetString("AudioDspRealtimeButton", resourceCulture);
        }
    }

    /// <summary>
    /// The AudioDyn keys that start here are resolved the same way as all others, through the
    /// shared manager and the static culture.
    /// </summary>
    internal static string AudioDynColumnArtists
    {
        get
        {
            return ResourceManager.GetString("AudioDynColumnArtists", resourceCulture);
        }
    }

    internal static string AudioDynColumnTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDynColumnTitle", resourceCulture);
        }
    }

    internal static string AudioDynExplanation
    {
        get
        {
            return ResourceManager.GetString("AudioDynExplanation", resourceCulture);
        }
    }

    internal static string AudioDynSelectAll
    {
        get
        {
            return ResourceManager.GetString("AudioDynSelectAll", resourceCulture);
        }
    }

    internal static string AudioDynStartButton
    {
        get
        {
            return ResourceManager.GetString("AudioDynStartButton", resourceCulture);
        }
    }

    internal static string AudioDynTitle
    {
        get
        {
            return ResourceManager.GetString("AudioDynTitle", resourceCulture);
        }
    }

    /// <summary>
    /// The digits in AudioFileHdAnalyzer16bitLimit and AudioFileHdAnalyzer24bitLimit belong to the
    /// key text, not to any parameter. No other depth can be requested through these getters.
    /// </summary>
    internal static string AudioFileHdAnalyzer16bitLimit
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzer16bitLimit", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzer24bitLimit
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzer24bitLimit", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBandwidth
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBandwidth", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBandwidthComputed
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBandwidthComputed", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBandwidthOk
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBandwidthOk", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBitdepth
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBitdepth", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBitdepthOk
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBitdepthOk", resourceCulture);
        }
    }

    /// <summary>
    /// The AudioFileHdAnalyzerBw... keys that start here are independent entries. A culture missing
    /// any one of them falls back for that key alone.
    /// </summary>
    internal static string AudioFileHdAnalyzerBwLossy
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBwLossy", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBwNoIssue
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBwNoIssue", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBwSemiHires
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBwSemiHires", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerBwUpsampled
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerBwUpsampled", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerChannelsMono
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerChannelsMono", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerChannelsMuted
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerChannelsMuted", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerChannelsOk
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerChannelsOk", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerChannelsPhase
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerChannelsPhase", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerChannelsTitle
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerChannelsTitle", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerDcIssues
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerDcIssues", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerDetectedQuality
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerDetectedQuality", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerExpectedQuality
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerExpectedQuality", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerFreqLimit
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerFreqLimit", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerHdKo
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerHdKo", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerHdOk
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerHdOk", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerHighBitrateLossy
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerHighBitrateLossy", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerInProgress
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerInProgress", resourceCulture);
        }
    }

    /// <summary>
    /// Like all getters here, this one takes no arguments. Any figures the text needs are either
    /// already inside the stored value or supplied later by whoever formats it.
    /// </summary>
    internal static string AudioFileHdAnalyzerMqaAbove96
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerMqaAbove96", resourceCulture);
        }
    }

    /// <summary>
    /// The AudioFileHdAnalyzerQuality... keys that start here are plain lookups. Any choice of
    /// which one applies to a file is made outside this class.
    /// </summary>
    internal static string AudioFileHdAnalyzerQualityCd
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerQualityCd", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerQualityHiRes
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerQualityHiRes", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerQualityMp3
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerQualityMp3", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerQualityUncertain
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerQualityUncertain", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerSpectrogramToggle
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerSpectrogramToggle", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerStartAnalysis
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerStartAnalysis", resourceCulture);
        }
    }

    internal static string AudioFileHdAnalyzerTitle
    {
        get
        {
            return ResourceManager.GetString("AudioFileHdAnalyzerTitle", resourceCulture);
        }
    }

    internal static string AudioNetworkFirewallBlockingIssue
    {
        get
        {
            return ResourceManager.GetString("AudioNetworkFirewallBlockingIssue", resourceCulture);
        }
    }

    internal static string AudioPlaybackFatalErrorTitle
    {
        get
        {
            return ResourceManager.GetString("AudioPlaybackFatalErrorTitle", resourceCulture);
        }
    }

    internal static string AudioScanButton
    {
        get
        {
            return ResourceManager.GetString("AudioScanButton", resourceCulture);
        }
    }

    internal static string AudioSettingsChangeSettings
    {
        get
        {
            return ResourceManager.GetString("AudioSettingsChangeSettings", resourceCulture);
        }
    }

    /// <summary>
    /// A culture with no satellite resources is not an error. The lookup falls through to the
    /// parent culture, so a partial translation shows mixed languages instead of failing.
    /// </summary>
    internal static string AudioSettingsExclusiveAudioAccess
    {
        get
        {
            return ResourceManager.GetString("AudioSettingsExclusiveAudioAccess", resourceCulture);
        }
    }

    internal static string AudioSettingsNetworkSection
    {
        get
        {
            return ResourceManager.GetString("AudioSettingsNetworkSection", resourceCulture);
        }
    }

    internal static string AudioSettingsReadOnlyPlaying
    {
        get
        {
            return ResourceManager.GetString("AudioSettingsReadOnlyPlaying", resourceCulture);
        }
    }

    internal static string AudioSettingsVolumeStepOption
    {
        get
        {
            return ResourceManager.GetString("AudioSettingsVolumeStepOption", resourceCulture);
        }
    }

    internal static string AudioVolumeSafeProtectionActive
    {
        get
        {
            return ResourceManager.GetString("AudioVolumeSafeProtectionActive", resourceCulture);
        }
    }

    /// <summary>
    /// The AUPreset keys begin with two capitals. Because the lookup is case-sensitive, a key
    /// written AuPresetErrorSaving would not match this entry.
    /// </summary>
    internal static string AUPresetErrorSaving
    {
        get
        {
            return ResourceManager.GetString("AUPresetErrorSaving", resourceCulture);
        }
    }

    internal static string AUPresetRemoveButton
    {
        get
        {
            return ResourceManager.GetString("AUPresetRemoveButton", resourceCulture);
        }
    }

    internal static string AUPresetRemoveText
    {
        get
        {
            return ResourceManager.GetString("AUPresetRemoveText", resourceCulture);
        }
    }

    internal static string AUPresetRemoveTitle
    {
        get
        {
            return ResourceManager.GetString("AUPresetRemoveTitle", resourceCulture);
        }
    }

    internal static string AUPresetSaveText
    {
        get
        {
            return ResourceManager.GetString("AUPresetSaveText", resourceCulture);
        }
    }

    /// <summary>
    /// The Factory, Local and User preset keys are separate entries looked up one by one. Nothing
    /// here groups or orders them.
    /// </summary>
    internal static string AUPresetsFactory
    {
        get
        {
            return ResourceManager.GetString("AUPresetsFactory", resourceCulture);
        }
    }

    internal static string AUPresetShowButton
    {
        get
        {
            return ResourceManager.GetString("AUPresetShowButton", resourceCulture);
        }
    }

    internal static string AUPresetsListTitle
    {
        get
        {
            return ResourceManager.GetString("AUPresetsListTitle", resourceCulture);
        }
    }

    internal static string AUPresetsLocal
    {
        get
        {
            return ResourceManager.GetString("AUPresetsLocal", resourceCulture);
        }
    }

    internal static string AUPresetsSaveButton
    {
        get
        {
            return ResourceManager.GetString("AUPresetsSaveButton", resourceCulture);
        }
    }

    internal static string AUPresetsUser
    {
        get
        {
            return ResourceManager.GetString("AUPresetsUser", resourceCulture);
        }
    }

    internal static string AUSetupTitle
    {
        get
        {
            return ResourceManager.GetString("AUSetupTitle", resourceCulture);
        }
    }

    /// <summary>
    /// Returned exactly as stored, so any trailing space or separator a caller relies on after this
    /// prefix must be part of the resource value itself.
    /// </summary>
    internal static string BgMonSyncScanningPrefix
    {
        get
        {
            return ResourceManager.GetString("BgMonSyncScanningPrefix", resourceCulture);
        }
    }

    internal static string BgMonSyncSynchingPrefix
    {
        get
        {
            return ResourceManager.GetString("BgMonSyncSynchingPrefix", resourceCulture);
        }
    }

    /// <summary>
    /// Six BitDepth keys follow, with the number fixed in each key. A depth without its own entry
    /// has no getter, and GetString called with a key such as BitDepth12 returns null unless the
    /// resources contain one.
    /// </summary>
    internal static string BitDepth16
    {
        get
        {
            return ResourceManager.GetString("BitDepth16", resourceCulture);
        }
    }

    internal static string BitDepth20
    {
        get
        {
            return ResourceManager.GetString("BitDepth20", resourceCulture);
        }
    }

    internal static string BitDepth24
    {
        get
        {
            return ResourceManager.GetString("BitDepth24", resourceCulture);
        }
    }

    internal static string BitDepth32
    {
        get
        {
            return ResourceManager.GetString("BitDepth32", resourceCulture);
        }
    }

    internal static string BitDepth8
    {
        get
        {
            return ResourceManager.GetString("BitDepth8", resourceCulture);
        }
    }

    /// <summary>
    /// BitDepthDSD sits in the same group as the numeric depths, but it is just another literal key
    /// with no numeric meaning in this code.
    /// </summary>
    internal static string BitDepthDSD
    {
        get
        {
            return ResourceManager.GetString("BitDepthDSD", resourceCulture);
        }
    }

    /// <summary>
    /// Common captions such as this one go through the same manager and culture as every other key;
    /// this class has no second resource source.
    /// </summary>
    internal static string CancelButton
    {
        get
        {
            return ResourceManager.GetString("CancelButton", resourceCulture);
        }
    }

    internal static string CloseButton
    {
        get
        {
            return ResourceManager.GetString("CloseButton", resourceCulture);
        }
    }

    internal static string ComposerSearchResultHeader
    {
        get
        {
            return ResourceManager.GetString("ComposerSearchResultHeader", resourceCulture);
        }
    }

    internal static string ConnectButton
    {
        get
        {
            return ResourceManager.GetString("ConnectButton", resourceCulture);
        }
    }

    /// <summary>
    /// The Credits keys are independent. A missing section title yields null while the others still
    /// resolve.
    /// </summary>
    internal static string CreditsAlbumSectionTitle
    {
        get
        {
            return ResourceManager.GetString("CreditsAlbumSectionTitle", resourceCulture);
        }
    }

    internal static string CreditsTitle
    {
        get
        {
            return ResourceManager.GetString("CreditsTitle", resourceCulture);
        }
    }

    internal static string CreditsTrackSectionTitle
    {
        get
        {
            return ResourceManager.GetString("CreditsTrackSectionTitle", resourceCulture);
        }
    }

    internal static string CutTracks
    {
        get
        {
            return ResourceManager.GetString("CutTracks", resourceCulture);
        }
    }

    /// <summary>
    /// These getters depend only on the embedded resources and this assembly. They throw
    /// MissingManifestResourceException only when the neutral resources cannot be found, and return
    /// null for a key that is merely absent.
    /// </summary>
    internal static string DbErrorCreateNew
    {
        get
        {
            return ResourceManager.GetString("DbErrorCreateNew", resourceCulture);
        }
    }

    internal static string DbErrorOpenFileText
    {
        get
        {
            return ResourceManager.GetString("DbErrorOpenFileText", resourceCulture);
        }
    }

    internal static string DbErrorOpenFileTitle
    {
        get
        {
            return ResourceManager.GetString("DbErrorOpenFileTitle", resourceCulture);
        }
    }

    internal static string DbErrorQuit
    {
        get
        {
            return ResourceManager.GetString("DbErrorQuit", resourceCulture);
        }
    }

    internal static string DbFatalErrorCreateText
    {
        get
        {
            return ResourceManager.GetString("DbFatalErrorCreateText", resourceCulture);
        }
    }

    internal static string DbFatalErrorCreateTitle
    {
        get
        {
            return ResourceManager.GetString("DbFatalErrorCreateTitle", resourceCulture);
        }
    }

    internal static string DbFatalErrorOpenFileText
    {
        get
        {
            return ResourceManager.GetString("DbFatalErrorOpenFileText", resourceCulture);
        }
    }

    internal static string DbMoveConfirmText
    {
        get
        {
            return ResourceManager.GetString("DbMoveConfirmText", resourceCulture);
        }
    }

    internal static string DbMoveConfirmTitle
    {
        get
        {
            return ResourceManager.GetString("DbMoveConfirmTitle", resourceCulture);
        }
    }

    /// <summary>
    /// DbMoveCopy, DbMoveCreateNew and DbMoveMove are three separate entries. Nothing here ties
    /// them to each other or to an action.
    /// </summary>
    internal static string DbMoveCopy
    {
        get
        {
            return ResourceManager.GetString("DbMoveCopy", resourceCulture);
        }
    }

    internal static string DbMoveCreateNew
    {
        get
        {
            return ResourceManager.GetString("DbMoveCreateNew", resourceCulture);
        }
    }

    internal static string DbMoveMove
    {
        get
        {
            return ResourceManager.GetString("DbMoveMove", resourceCulture);
        }
    }

    internal static string DbMoveRestartText
    {
        get
        {
            return ResourceManager.GetString("DbMoveRestartText", resourceCulture);
        }
    }

    internal static string DbMoveRestartTitle
    {
        get
        {
            return ResourceManager.GetString("DbMoveRestartTitle", resourceCulture);
        }
    }

    internal static string DbMoveWarningText
    {
        get
        {
            return ResourceManager.GetString("DbMoveWarningText", resourceCulture);
        }
    }

    internal static string DbMoveWarningTitle
    {
        get
        {
            return ResourceManager.GetString("DbMoveWarningTitle", resourceCulture);
        }
    }

    /// <summary>
    /// The Text and Title keys are fetched separately. Reading both costs two lookups against the
    /// already loaded resource set.
    /// </summary>
    internal static string DbRecomputeSortKeysText
    {
        get
        {
            return ResourceManager.GetString("DbRecomputeSortKeysText", resourceCulture);
        }
    }

    internal static string DbRecomputeSortKeysTitle
    {
        get
        {
            return ResourceManager.GetString("DbRecomputeSortKeysTitle", resourceCulture);
        }
    }

    /// <summary>
    /// The one-track and many-track warning texts are separate keys. This class does not decide
    /// which one applies for a given count.
    /// </summary>
    internal static string DeleteLibraryOneTrackWarnText
    {
        get
        {
            return ResourceManager.GetString("DeleteLibraryOneTrackWarnText", resourceCulture);
        }
    }

    internal static string DeleteLibraryOriginOneTrackWarnText
    {
        get
        {
            return ResourceManager.GetString("DeleteLibraryOriginOneTrackWarnText", resourceCulture);
        }
    }

    internal static string DeleteLibraryOriginTracksWarnText
    {
        get
        {
            return ResourceManager.GetString("DeleteLibraryOriginTracksWarnText", resourceCulture);
        }
    }

    internal static string DeleteLibraryTracksWarnText
    {
        get
        {
            return ResourceManager.GetString("DeleteLibraryTracksWarnText", resourceCulture);
        }
    }

    internal static string DeletePlaylistOneTrackWarnText
    {
        get
        {
            return ResourceManager.GetString("DeletePlaylistOneTrackWarnText", resourceCulture);
        }
    }

    /// <summary>
    /// Nothing in this class enumerates the keys. A new string needs both an entry in the resources
    /// under the base name above and a getter written in this same pattern.
    /// </summary>
    internal static string DeletePlaylistTracksWarnText
    {
        get
        {
            return ResourceManager.GetString("DeletePlaylistTracksWarnText", resourceCulture);
        }
    }
}
