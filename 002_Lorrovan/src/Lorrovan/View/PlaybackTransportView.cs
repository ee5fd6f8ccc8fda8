/*
 * Links a WPF transport bar to native playback code. It holds what the bar shows (title, times,
 * volume, DAC and processing status) as bindable properties, and turns user commands into calls
 * through two unmanaged controller pointers given at construction. Most setters only store a
 * value, so the code that fills them must announce changes through NotifyPropertyChanged.
 * SeekToFrame is the exception and raises its own notifications. Every native call is followed by
 * GC.KeepAlive(this), which keeps the view reachable until that call has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using Lorrovan.Data;
using Lorrovan.Audio;
using System.Collections.ObjectModel;

namespace Lorrovan.View {
public partial class PlaybackTransportView: INotifyPropertyChanged {
	/// <summary>
	/// Raw pointers to native controllers, stored as given; this class neither allocates nor frees
	/// them. m_controller serves view-level actions (time mode, waveform, favorite, DSP settings),
	/// and m_playbackController serves the playback and volume calls.
	/// </summary>
	private unsafe PlaybackTransportController* m_controller;
	private unsafe PlaybackController* m_playbackController;

	public enum MqaAuthenticity { none = 0, valid = 1, studio = 2 };

	bool m_technicalView;
	bool m_largeCoverMode;
	bool m_offlineMode;
	bool m_isPlayingOrPaused = false;
	bool m_isPlaying = false;
	bool m_isPaused = false;
	int  m_loopMode = 0;
	bool m_isShuffle = false;

	/// <summary>
	/// Label texts; when SeekToFrame writes them they take the form "mm:ss", and in remaining mode
	/// PlayingTimeTotal gets a leading minus.
	/// </summary>
	string m_playingTimeTotal;
	string m_playingTimeActual;
	/// <summary>
	/// Public field that SeekToFrame reads; writing it directly skips the native calls made by the
	/// PlayingTimeIsRemaining setter.
	/// </summary>
	public bool playingTimeIsRemaining = false;

	bool m_positionSliderEnabled;
	/// <summary>
	/// Frames per second, used to turn frame counts into times; zero makes SeekToFrame skip the
	/// time labels and makes the PlayingTimeIsRemaining setter pass a duration of 0.0.
	/// </summary>
	public UInt32 outSampleRate;
	/// <summary>
	/// ShowWaveform is read-only, so this public field is the only way its value changes.
	/// </summary>
	public bool showWaveform = false;

	bool m_isPlayingTrack;
	string m_playingTitle;
	string m_playingGrouping;
	string m_playingFullTitle;
	Collection<ClrItem> m_playingArtists;
	ClrItem m_playingComposer;
	ClrItem m_playingRadio;
	ClrItem m_playingAlbum;
	UInt64 m_playingFramesTotal;
	double m_playingDuration;
	BitmapImage m_playingImage;
	bool m_playingTrackFavorite;
	bool m_playingTrackCanFavorite;
	bool m_playingTrackCanShowLyrics;
	bool m_lyricsPaneShown;
	bool m_hasPreviousTrack;
	BitmapImage m_previousTrackImage;
	bool m_hasNextTrack;
	BitmapImage m_nextTrackImage;

	/// <summary>
	/// While true, SeekToFrame updates only the display and does not forward the seek to the
	/// playback controller.
	/// </summary>
	bool m_isUserGrabbingPlayingPositionSlider;
	UInt64 m_playingFramesPosition;
	int m_objectSource;
	Nullable<int> m_streamingService;
	string m_playingFileTechInfos;
	string m_playingDacInfo;
	bool m_playingFileIsMqa;
	bool m_playingFileIsHires;
	MqaAuthenticity m_playingDacMqa;
	bool m_deviceIsUPnP;

	string m_playQueueRemainingTracks;
	bool m_playQueueViewOpen;
	bool m_historyOpen;

	bool m_canShowVolumeControl;
	bool m_isUserGrabbingVolumeSlider;
	bool m_volumeIsMute;
	double m_playingVolumeValue;
	double m_playingVolumeUserSetValue;
	/// <summary>
	/// While settingAudioVolume is true SetAudioVolume sends nothing, and settingAudioSwVolume does
	/// the same for SetSwAudioVolume; setting one around a programmatic slider update keeps that
	/// value from being sent back to the engine.
	/// </summary>
	public bool settingAudioVolume = false;
	public bool settingAudioSwVolume = false;
	string m_playingVolumeInfo;
	string m_transportInfoLine;

	bool m_canHdAnalyze;
	bool m_showHdAnalyzer;

	string m_hdAnalyzerPlotQuarterFreqLimit;
	string m_hdAnalyzerPlotHalfFreqLimit;

	public IntPtr MainWindowHandle;

	public virtual event PropertyChangedEventHandler PropertyChanged;
 	/// <summary>
 	/// Copies the delegate to a local before the null check, so a handler removed on another thread
 	/// between the check and the call cannot cause a null invocation.
 	/// </summary>
 	protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
	{
	    PropertyChangedEventHandler handler = PropertyChanged;
	    if (handler != null)
	    {
	        handler(sender, args);
	    }
	}

 	/// <summary>
 	/// Used by code that writes the plain properties below, whose setters raise nothing themselves;
 	/// the name must match the property name exactly for bindings to refresh.
 	/// </summary>
 	public void NotifyPropertyChanged(string propertyName) {
 		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
 	}

	/// <summary>
	/// Stores both pointers without checking them; only the volume-step, DAC/soft mute and DSP
	/// helpers test for null before calling native code.
	/// </summary>
	public unsafe PlaybackTransportView(PlaybackTransportController* ctrl, PlaybackController* pbCtrl) {
		this.m_controller = ctrl;
		this.m_playbackController = pbCtrl;
		m_showHdAnalyzer = false;
	}

	/// <summary>
	/// Plain stored properties: a setter raises no change notification, so a writer must follow it
	/// with NotifyPropertyChanged.
	/// </summary>
	public bool TechnicalView { get { return m_technicalView; } set { m_technicalView = value; } }
	public bool LargeCoverMode { get { return m_largeCoverMode; } set { m_largeCoverMode = value; } }
	public bool OfflineMode { get { return m_offlineMode; } set { m_offlineMode = value; } }

	/// <summary>
	/// Three separate flags; nothing here keeps IsPlayingOrPaused consistent with IsPlaying and
	/// IsPaused.
	/// </summary>
	public bool IsPlayingOrPaused { get { return m_isPlayingOrPaused; } set { m_isPlayingOrPaused = value; } }
	public bool IsPlaying { get { return m_isPlaying; } set { m_isPlaying = value; } }
	public bool IsPaused { get { return m_isPaused; } set { m_isPaused = value; } }
	public int LoopMode { get { return m_loopMode; } set { m_loopMode = value; } }
	public bool IsShuffle { get { return m_isShuffle; } set { m_isShuffle = value; } }

	public String PlayingTimeTotal { get { return m_playingTimeTotal; } set { m_playingTimeTotal = value; } }
	public String PlayingTimeActual { get { return m_playingTimeActual; } set { m_playingTimeActual = value; } }
	/// <summary>
	/// Besides storing the flag, this tells the native controller the new mode and has it recompute
	/// the times; it raises no PropertyChanged itself.
	/// </summary>
	public unsafe bool PlayingTimeIsRemaining {
		get { return playingTimeIsRemaining; }
		set { playingTimeIsRemaining = value;
			gen_setPlayingTimeRemaining(m_controller, value);
			// The duration in seconds is frames divided by rate: 4,410,000 frames at 44,100 Hz
			// give 100.0 s, while a rate of 0 gives 0.0 instead of a division by zero.
			gen_recomputePlayingTimes(m_controller, m_playingFramesTotal, outSampleRate == 0 ? 0.0 : (((double)m_playingFramesTotal) / ((double)outSampleRate)));
			GC.KeepAlive(this); }
		}
	public bool PositionSliderEnabled { get { return m_positionSliderEnabled; } set { m_positionSliderEnabled = value; } }
	public bool ShowWaveform { get { return showWaveform; } }

	public bool IsPlayingTrack { get { return m_isPlayingTrack; } set { m_isPlayingTrack = value; } }
	public String PlayingTitle { get { return m_playingTitle; } set { m_playingTitle = value; } }
	public String PlayingGrouping { get { return m_playingGrouping; } set { m_playingGrouping = value; } }
	public String PlayingFullTitle { get { return m_playingFullTitle; } set { m_playingFullTitle = value; } }
	public Collection<ClrItem> PlayingArtists { get { return m_playingArtists; } set { m_playingArtists = value; } }
	public ClrItem PlayingComposer { get { return m_playingComposer; } set { m_playingComposer = value; } }
	public ClrItem PlayingRadio { get { return m_playingRadio; } set { m_playingRadio = value; } }
	public ClrItem PlayingAlbum { get { return m_playingAlbum; } set { m_playingAlbum = value; } }
	/// <summary>
	/// SeekToFrame subtracts the position from this total for the remaining time, and the
	/// PlayingTimeIsRemaining setter divides it by outSampleRate.
	/// </summary>
	public UInt64 PlayingFramesTotal { get { return m_playingFramesTotal; } set { m_playingFramesTotal = value; } }
	public double PlayingDuration { get { return m_playingDuration; } set { m_playingDuration = value; } }
	public BitmapImage PlayingImage { get { return m_playingImage; } set { m_playingImage = value; } }
	public bool PlayingTrackFavorite { get { return m_playingTrackFavorite; } set { m_playingTrackFavorite = value; } }
	public bool PlayingTrackCanFavorite { get { return m_playingTrackCanFavorite; } set { m_playingTrackCanFavorite = value; } }
	public bool PlayingTrackCanShowLyrics { get { return m_playingTrackCanShowLyrics; } set { m_playingTrackCanShowLyrics = value; } }
	public bool LyricsPaneShown { get { return m_lyricsPaneShown; } set { m_lyricsPaneShown = value; } }
	public bool HasPreviousTrack { get { return m_hasPreviousTrack; } set { m_hasPreviousTrack = value; } }
	public BitmapImage PreviousTrackImage { get { return m_previousTrackImage; } set { m_previousTrackImage = value; } }
	public bool HasNextTrack { get { return m_hasNextTrack; } set { m_hasNextTrack = value; } }
	public BitmapImage NextTrackImage { get { return m_nextTrackImage; } set { m_nextTrackImage = value; } }

	public bool IsUserGrabbingPlayingPositionSlider { get { return m_isUserGrabbingPlayingPositionSlider; } set { m_isUserGrabbingPlayingPositionSlider = value; } }
	public UInt64 PlayingFramesPosition { get { return m_playingFramesPosition; } set { m_playingFramesPosition = value; } }
	public int ObjectSource { get { return m_objectSource; } set { m_objectSource = value; } }
	public Nullable<int> StreamingService { get { return m_streamingService; } set { m_streamingService = value; } }
	public String PlayingFileTechInfos { get { return m_playingFileTechInfos; } set { m_playingFileTechInfos = value; } }
	public String PlayingDacInfo { get { return m_playingDacInfo; } set { m_playingDacInfo = value; } }
	public bool PlayingFileIsMqa { get { return m_playingFileIsMqa; } set { m_playingFileIsMqa = value; } }
	public bool PlayingFileIsHires { get { return m_playingFileIsHires; } set { m_playingFileIsHires = value; } }
	public MqaAuthenticity PlayingDacMqa { get { return m_playingDacMqa; } set { m_playingDacMqa = value; } }
	public bool DeviceIsUPnP { get { return m_deviceIsUPnP; } set { m_deviceIsUPnP = value; } }

	public String PlayQueueRemainingTracks { get { return m_playQueueRemainingTracks; } set { m_playQueueRemainingTracks = value; } }
	public bool PlayQueueViewOpen { get { return m_playQueueViewOpen; } set { m_playQueueViewOpen = value; } }
	public bool HistoryOpen { get { return m_historyOpen; } set { m_historyOpen = value; } }

	public bool CanShowVolumeControl { get { return m_canShowVolumeControl; } set { m_canShowVolumeControl = value; } }
	public bool IsUserGrabbingVolumeSlider { get { return m_isUserGrabbingVolumeSlider; } set { m_isUserGrabbingVolumeSlider = value; } }
	public bool VolumeIsMute { get { return m_volumeIsMute; } set { m_volumeIsMute = value; } }
	/// <summary>
	/// The VolUp and VolDown commands step from this stored value rather than from a fresh engine
	/// reading.
	/// </summary>
	public double PlayingVolumeValue { get { return m_playingVolumeValue; } set { m_playingVolumeValue = value; } }
	public double PlayingVolumeUserSetValue { get { return m_playingVolumeUserSetValue; } set { m_playingVolumeUserSetValue = value; } }
	public String PlayingVolumeInfo { get { return m_playingVolumeInfo; } set { m_playingVolumeInfo = value; } }
	public String TransportInfoLine { get { return m_transportInfoLine; } set { m_transportInfoLine = value; } }

	public bool CanHdAnalyze { get { return m_canHdAnalyze; } set { m_canHdAnalyze = value; } }
	public bool ShowHdAnalyzer { get { return m_showHdAnalyzer; } set { m_showHdAnalyzer = value; } }
	public String HdAnalyzerPlotQuarterFreqLimit { get { return m_hdAnalyzerPlotQuarterFreqLimit; } set { m_hdAnalyzerPlotQuarterFreqLimit = value; } }
	public String HdAnalyzerPlotHalfFreqLimit { get { return m_hdAnalyzerPlotHalfFreqLimit; } set { m_hdAnalyzerPlotHalfFreqLimit = value; } }

	/// <summary>
	/// Built on first read and returned unchanged afterwards, like every ICommand property in this
	/// class.
	/// </summary>
	ICommand toggleTrackFavoriteCmd;
	public ICommand ToggleTrackFavorite {
		get {
			if (toggleTrackFavoriteCmd == null)
				toggleTrackFavoriteCmd = new CommandHandler(toggleTrackFavorite, true);
			return toggleTrackFavoriteCmd;
		}
	}

	/// <summary>
	/// Checked by PlayingPlayCommand_Action before it calls native code; the command object itself
	/// is still created with true.
	/// </summary>
	bool m_playCommandEnabled;
	public bool PlayCommandEnabled { get { return m_playCommandEnabled; } set { m_playCommandEnabled = value; } }

	ICommand playingPlayCommand;
	public ICommand PlayingPlayCommand {
		get {
			if (playingPlayCommand == null)
				playingPlayCommand = new CommandHandler(PlayingPlayCommand_Action, true);
			return playingPlayCommand;
		}
	}

	bool m_stopCommandEnabled;
	public bool StopCommandEnabled { get { return m_stopCommandEnabled; } set { m_stopCommandEnabled = value; } }

	ICommand playingStopCommand;
	public ICommand PlayingStopCommand {
		get {
			if (playingStopCommand == null)
				playingStopCommand = new CommandHandler(PlayingStopCommand_Action, true);
			return playingStopCommand;
		}
	}

	bool m_nextCommandEnabled;
	public bool NextCommandEnabled { get { return m_nextCommandEnabled; } set { m_nextCommandEnabled = value; } }

	ICommand playingNextCommand;
	public ICommand PlayingNextCommand {
		get {
			if (playingNextCommand == null)
				playingNextCommand = new CommandHandler(PlayingNextCommand_Action, true);
			return playingNextCommand;
		}
	}

	bool m_previousCommandEnabled;
	public bool PreviousCommandEnabled { get { return m_previousCommandEnabled; } set { m_previousCommandEnabled = value; } }

	ICommand playingPreviousCommand;
	public ICommand PlayingPreviousCommand {
		get {
			if (playingPreviousCommand == null)
				playingPreviousCommand = new CommandHandler(PlayingPreviousCommand_Action, true);
			return playingPreviousCommand;
		}
	}
	/// <summary>
	/// Passes false as the last flag, whereas the Previous command passes true, so the two paths
	/// reach native code with different arguments.
	/// </summary>
	public unsafe void seekPreviousTrack() {
		gen_seekPreviousTrack(m_playbackController, false, false);
		GC.KeepAlive(this);
	}

	ICommand playingShuffleCommand;
	public ICommand PlayingShuffleCommand {
		get {
			if (playingShuffleCommand == null)
				playingShuffleCommand = new CommandHandler(PlayingShuffleCommand_Action, true);
			return playingShuffleCommand;
		}
	}

	ICommand playingRepeatCommand;
	public ICommand PlayingRepeatCommand {
		get {
			if (playingRepeatCommand == null)
				playingRepeatCommand = new CommandHandler(PlayingRepeatCommand_Action, true);
			return playingRepeatCommand;
		}
	}

	ICommand playingMuteCommand;
	public ICommand PlayingMuteCommand {
		get {
			if (playingMuteCommand == null)
				playingMuteCommand = new CommandHandler(PlayingMuteCommand_Action, true);
			return playingMuteCommand;
		}
	}

	ICommand playingVolUpCommand;
	public ICommand PlayingVolUpCommand {
		get {
			if (playingVolUpCommand == null)
				playingVolUpCommand = new CommandHandler(PlayingVolUpCommand_Action, true);
			return playingVolUpCommand;
		}
	}

	ICommand playingVolDownCommand;
	public ICommand PlayingVolDownCommand {
		get {
			if (playingVolDownCommand == null)
				playingVolDownCommand = new CommandHandler(PlayingVolDownCommand_Action, true);
			return playingVolDownCommand;
		}
	}

	ICommand toggleWaveformCmd;
	public ICommand ToggleWaveformDisplay {
		get {
			if (toggleWaveformCmd == null)
				toggleWaveformCmd = new CommandHandler(toggleWaveform, true);
			return toggleWaveformCmd;
		}
	}

	ICommand startPlayingHdAudioAnalysisCmd;
	public ICommand StartPlayingHdAudioAnalysis {
		get {
			if (startPlayingHdAudioAnalysisCmd == null)
				startPlayingHdAudioAnalysisCmd = new CommandHandler(startPlayingHdAudioAnalysis, true);
			return startPlayingHdAudioAnalysisCmd;
		}
	}

	/// <summary>
	/// Moves the shown position and rewrites the time labels; unless the user is still holding the
	/// slider, it also forwards the seek to the playback controller.
	/// </summary>
	public unsafe void SeekToFrame(UInt64 newFrame) {
		m_playingFramesPosition = newFrame;
		raise_PropertyChanged(this, new PropertyChangedEventArgs("PlayingFramesPosition"));

		if (outSampleRate > 0) {
			// Whole seconds, truncated: frame 5,000,000 at 44,100 Hz gives 113 s, shown as
			// "01:53"; minutes are not capped, so 6,000 s shows as "100:00".
			UInt64 time = newFrame / outSampleRate;
			UInt64 timeSecs = time % 60;
			string timeSeconds = timeSecs.ToString("00");
			string timeMinutes = (time / 60).ToString("00") + ":";
			PlayingTimeActual = timeMinutes + timeSeconds;
			raise_PropertyChanged(this, new PropertyChangedEventArgs("PlayingTimeActual"));
			// Only in remaining mode does the total label change here; otherwise it keeps whatever
			// was last set.
			if (playingTimeIsRemaining) {
				// Worked case: 10,000,000 total frames at position 5,000,000 and 44,100 Hz leave
				// 113 s, shown as "-01:53" in the total label.
				time = (m_playingFramesTotal - m_playingFramesPosition) / outSampleRate;
				timeSecs = time % 60;
				timeSeconds = timeSecs.ToString("00");
				timeMinutes = "-" + (time / 60).ToString("00") + ":";
				PlayingTimeTotal = timeMinutes + timeSeconds;
				raise_PropertyChanged(this, new PropertyChangedEventArgs("PlayingTimeTotal"));
			}
		}

		// Skipped while the slider is held, so a drag refreshes the labels without seeking the
		// player on every move.
		if (!m_isUserGrabbingPlayingPositionSlider) {
			gen_seekToFrame(m_playbackController, newFrame);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// forceDac sends the value to the DAC control instead of the main volume.
	/// </summary>
	public unsafe void SetAudioVolume(double newVolume, [MarshalAs(UnmanagedType.U1)] bool forceDac) { if (!settingAudioVolume) { gen_setVolume(m_playbackController, newVolume, forceDac ? VolumeCtrlType.DAC : VolumeCtrlType.mainVolume); GC.KeepAlive(this); } }
	/// <summary>
	/// Targets the software volume on every call and is guarded by settingAudioSwVolume.
	/// </summary>
	public unsafe void SetSwAudioVolume(double newVolume) { if (!settingAudioSwVolume) { gen_setVolume(m_playbackController, newVolume, VolumeCtrlType.Soft); GC.KeepAlive(this); } }

	/// <summary>
	/// Does nothing when no playback pointer was given; the call passes no value, so the step size
	/// comes from native code.
	/// </summary>
	public unsafe void decreaseVolume() {
		if (m_playbackController != null) {
			gen_decreasePlaybackVolume(m_playbackController);
			GC.KeepAlive(this);
		}
	}

	public unsafe void increaseVolume() {
		if (m_playbackController != null) {
			gen_increasePlaybackVolume(m_playbackController);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Goes through the transport controller, not the playback one, and is skipped when that
	/// pointer is null.
	/// </summary>
	public unsafe void showDspSettings() {
		if (m_controller != null) {
			gen_showDspSettings(m_controller);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Sends play only while PlayCommandEnabled is true; otherwise the click is ignored with no
	/// feedback.
	/// </summary>
	unsafe void PlayingPlayCommand_Action() {
		if (m_playCommandEnabled) {
			gen_playCommand(m_playbackController);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Unlike play, no enabled flag is checked here.
	/// </summary>
	unsafe void PlayingStopCommand_Action() {
		gen_stopCommand(m_playbackController);
		GC.KeepAlive(this);
	}

	unsafe void PlayingNextCommand_Action() {
		gen_seekNextTrack(m_playbackController, false);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Passes true as the last flag, unlike the public seekPreviousTrack.
	/// </summary>
	unsafe void PlayingPreviousCommand_Action() {
		gen_seekPreviousTrack(m_playbackController, false, true);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reads the current main-volume mute state and requests the opposite, so each call flips it.
	/// </summary>
	unsafe void PlayingMuteCommand_Action() {
		gen_toggleVolumeMute(m_playbackController, gen_getVolumeMute(m_playbackController, VolumeCtrlType.mainVolume) == false, VolumeCtrlType.mainVolume);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Adds 0.1 and clamps at 1.0: 0.95 becomes 1.05, then 1.0.
	/// </summary>
	unsafe void PlayingVolUpCommand_Action() {
		double vol = m_playingVolumeValue + 0.1; if (vol > 1.0) vol = 1.0;
		gen_setVolume(m_playbackController, vol, VolumeCtrlType.mainVolume);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Subtracts 0.1 and clamps at 0.0: 0.05 becomes -0.05, then 0.0.
	/// </summary>
	unsafe void PlayingVolDownCommand_Action() {
		double vol = m_playingVolumeValue - 0.1; if (vol < 0.0) vol = 0.0;
		gen_setVolume(m_playbackController, vol, VolumeCtrlType.mainVolume);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Only asks the transport controller to toggle; this method does not change the showWaveform
	/// field.
	/// </summary>
	unsafe void toggleWaveform() {
		gen_toggleWaveform(m_controller);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Goes through the transport controller; PlayingTrackFavorite is not changed here.
	/// </summary>
	unsafe void toggleTrackFavorite() {
		gen_toggleTrackFavorite(m_controller);
		GC.KeepAlive(this);
	}


	/// <summary>
	/// Slider width, the two load ranges, the waveform samples and the scale factor are stored as
	/// given; nothing in this class computes or checks them.
	/// </summary>
	double sliderWidth = 0.0;
	public double SliderWidth { get => sliderWidth; set => sliderWidth = value; }

	double load1Start = 0.0;
	public double Load1Start { get => load1Start; set => load1Start = value; }

	double load1End = 0.0;
	public double Load1End { get => load1End; set => load1End = value; }

	bool load1Complete = false;
	public bool Load1Complete { get => load1Complete; set => load1Complete = value; }

	double load2Start = 0.0;
	public double Load2Start { get => load2Start; set => load2Start = value; }

	double load2End = 0.0;
	public double Load2End { get => load2End; set => load2End = value; }

	bool load2Complete = false;
	public bool Load2Complete { get => load2Complete; set => load2Complete = value; }

	List<Double> waveForm = null;
	public List<Double> WaveForm { get => waveForm; set => waveForm = value; }

	double displayScaleFactor = 0.0;
	public double DisplayScaleFactor { get => displayScaleFactor; set => displayScaleFactor = value; }

	/// <summary>
	/// DAC and software volume state mirror the main volume properties, one set for each
	/// VolumeCtrlType.
	/// </summary>
	bool hasDacVolumeControl;
	public bool HasDacVolumeControl { get { return hasDacVolumeControl; } set { hasDacVolumeControl = value; } }

	bool isUserGrabbingDacVolumeSlider;
	public bool IsUserGrabbingDacVolumeSlider { get { return isUserGrabbingDacVolumeSlider; } set { isUserGrabbingDacVolumeSlider = value; } }

	bool dacVolumeIsMute;
	public bool DacVolumeIsMute { get { return dacVolumeIsMute; } set { dacVolumeIsMute = value; } }

	double dacVolumeValue;
	public double DacVolumeValue { get { return dacVolumeValue; } set { dacVolumeValue = value; } }

	double dacVolumeUserSetValue;
	public double DacVolumeUserSetValue { get { return dacVolumeUserSetValue; } set { dacVolumeUserSetValue = value; } }

	string dacVolumeInfo;
	public String DacVolumeInfo { get { return dacVolumeInfo; } set { dacVolumeInfo = value; } }

	bool hasSwVolumeControl;
	public bool HasSwVolumeControl { get { return hasSwVolumeControl; } set { hasSwVolumeControl = value; } }

	bool isUserGrabbingSwVolumeSlider;
	public bool IsUserGrabbingSwVolumeSlider { get { return isUserGrabbingSwVolumeSlider; } set { isUserGrabbingSwVolumeSlider = value; } }

	bool swVolumeIsMute;
	public bool SwVolumeIsMute { get { return swVolumeIsMute; } set { swVolumeIsMute = value; } }

	double swVolumeValue;
	public double SwVolumeValue { get { return swVolumeValue; } set { swVolumeValue = value; } }

	double swVolumeUserSetValue;
	public double SwVolumeUserSetValue { get { return swVolumeUserSetValue; } set { swVolumeUserSetValue = value; } }

	string swVolumeInfo;
	public String SwVolumeInfo { get { return swVolumeInfo; } set { swVolumeInfo = value; } }

	/// <summary>
	/// Same read-then-negate toggle as the Mute command, applied to the DAC control and skipped
	/// when the playback pointer is null.
	/// </summary>
	public unsafe void toggleDacMute() {
		if (m_playbackController != null) {
			gen_toggleVolumeMute(m_playbackController, gen_getVolumeMute(m_playbackController, VolumeCtrlType.DAC) == false, VolumeCtrlType.DAC);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Same toggle for the software volume control, with the same null check.
	/// </summary>
	public unsafe void toggleSwMute() {
		if (m_playbackController != null) {
			gen_toggleVolumeMute(m_playbackController, gen_getVolumeMute(m_playbackController, VolumeCtrlType.Soft) == false, VolumeCtrlType.Soft);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Status texts and flags for the processing chain; plain storage that reaches bindings only
	/// through NotifyPropertyChanged.
	/// </summary>
	string mLoadingTrackState;
	public String loadingTrackState { get { return mLoadingTrackState; } set { mLoadingTrackState = value; } }

	string mProcessingTrackState;
	public String processingTrackState { get { return mProcessingTrackState; } set { mProcessingTrackState = value; } }

	string mUpsampledTrackState;
	public String upsampledTrackState { get { return mUpsampledTrackState; } set { mUpsampledTrackState = value; } }

	string mVolumeLevellingTrackState;
	public String volumeLevellingTrackState { get { return mVolumeLevellingTrackState; } set { mVolumeLevellingTrackState = value; } }

	string mVolumeControlTrackState;
	public String volumeControlTrackState { get { return mVolumeControlTrackState; } set { mVolumeControlTrackState = value; } }
	
	string mDacVolControlState;
	public String dacVolControlState { get { return mDacVolControlState; } set { mDacVolControlState = value; } }

	string mDacInputState;
	public String dacInputState { get { return mDacInputState; } set { mDacInputState = value; } }

	bool mProcessingIsEnabled = false;
	public bool processingIsEnabled { get { return mProcessingIsEnabled; } set { mProcessingIsEnabled = value; } }

	bool mProcessingIsActive = false;
	public bool processingIsActive {get { return mProcessingIsActive; } set { mProcessingIsActive = value; } }

	bool mUpsamplingIsActive = false;
	public bool upsamplingIsActive {get { return mUpsamplingIsActive; } set { mUpsamplingIsActive = value; } }

	bool mVolumeLevellingIsActive = false;
	public bool volumeLevellingIsActive {get { return mVolumeLevellingIsActive; } set { mVolumeLevellingIsActive = value; } }

	bool mVolumeControlIsActive = false;
	public bool volumeControlIsActive {get { return mVolumeControlIsActive; } set { mVolumeControlIsActive = value; } }

	bool mDacVolumeIsActive = false;
	public bool dacVolumeIsActive {get { return mDacVolumeIsActive; } set { mDacVolumeIsActive = value; } }

	/// <summary>
	/// Wraps moreMenuAction in a CommandAction rather than a CommandHandler, and is cached like the
	/// other commands.
	/// </summary>
	ICommand moreMenuActionCommand;
	public ICommand MoreMenuAction {
		get {
			if (moreMenuActionCommand == null)
				moreMenuActionCommand = new CommandAction(moreMenuAction, true);
			return moreMenuActionCommand;
		}
	}

}
}
