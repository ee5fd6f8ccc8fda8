/*
 * Passes the transport bar's actions to the native controllers. The static gen_ methods take the
 * controller pointer as a parameter and each makes one call on it, passing its arguments
 * unchanged. The instance methods go through the view's own m_controller or m_playbackController
 * pointer and end with GC.KeepAlive(this).
 */
using System;
using System.Collections.Generic;
using Lorrovan.Audio;

namespace Lorrovan.View {
public partial class PlaybackTransportView {
	/// <summary>
	/// These take no view instance, so they can be called with any controller pointer and need no
	/// GC.KeepAlive; the caller must pass a live, non-null pointer.
	/// </summary>
	static unsafe void gen_setPlayingTimeRemaining(PlaybackTransportController* ctrl, bool remaining) { ctrl->setPlayingTimeRemaining(remaining); }
	static unsafe void gen_recomputePlayingTimes(PlaybackTransportController* ctrl, UInt64 framesTotal, double seconds) { ctrl->recomputePlayingTimes(framesTotal, seconds); }
	static unsafe void gen_showDspSettings(PlaybackTransportController* ctrl) { ctrl->showDspSettings(); }
	static unsafe void gen_toggleWaveform(PlaybackTransportController* ctrl) { ctrl->toggleWaveform(); }
	static unsafe void gen_toggleTrackFavorite(PlaybackTransportController* ctrl) { ctrl->toggleTrackFavorite(); }
	static unsafe void gen_playCommand(PlaybackController* pbCtrl) { pbCtrl->playPause(); }
	static unsafe void gen_stopCommand(PlaybackController* pbCtrl) { pbCtrl->stop(); }
	static unsafe void gen_seekNextTrack(PlaybackController* pbCtrl, bool stopAfter) { pbCtrl->nextTrack(stopAfter); }
	static unsafe void gen_seekPreviousTrack(PlaybackController* pbCtrl, bool stopAfter, bool rewindIfStarted) { pbCtrl->prevTrack(stopAfter, rewindIfStarted); }
	static unsafe void gen_seekToFrame(PlaybackController* pbCtrl, UInt64 frame) { pbCtrl->seekToFrame(frame); }
	static unsafe void gen_setVolume(PlaybackController* pbCtrl, double volume, VolumeCtrlType type) { pbCtrl->setVolume(volume, type); }
	static unsafe void gen_decreasePlaybackVolume(PlaybackController* pbCtrl) { pbCtrl->decreaseVolumeValue(); }
	static unsafe void gen_increasePlaybackVolume(PlaybackController* pbCtrl) { pbCtrl->increaseVolumeValue(); }
	static unsafe void gen_toggleVolumeMute(PlaybackController* pbCtrl, bool mute, VolumeCtrlType type) { pbCtrl->setMuteVolume(mute, type); }
	static unsafe bool gen_getVolumeMute(PlaybackController* pbCtrl, VolumeCtrlType type) { return pbCtrl->isVolumeMuted(type); }

	/// <summary>
	/// GC.KeepAlive keeps the view from being collected until the native call through its pointer
	/// field has returned.
	/// </summary>
	unsafe void PlayingShuffleCommand_Action() {
		m_playbackController->toggleShuffle();
		GC.KeepAlive(this);
	}

	unsafe void PlayingRepeatCommand_Action() {
		m_playbackController->toggleLoopMode();
		GC.KeepAlive(this);
	}

	unsafe void startPlayingHdAudioAnalysis() {
		m_controller->startHdAnalysis();
		GC.KeepAlive(this);
	}

	unsafe void moreMenuAction(object menuElement) {
		m_controller->addPlayingTrackToPlaylist(menuElement);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Each read asks the controller again; nothing is cached in the view, so bindings get the menu
	/// as it is at that moment.
	/// </summary>
	public unsafe IEnumerable<MenuElement> AddToPlaylistMenu { get { return m_controller->addToPlaylistMenu(); } }

	public unsafe AudioHdAnalyzerView HdAnalyzerView { get { return m_controller->hdAnalyzerView(); } }

	public unsafe void switchMiniPlayerTechMode(bool technical) {
		m_controller->switchMiniPlayerTechMode(technical);
		GC.KeepAlive(this);
	}
}
}
