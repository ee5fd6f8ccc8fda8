/*
 * Backs a detailed audio settings screen with bindable properties that pass edits through Module1
 * to a native Audio settings object, which is reached from the controller pointer held in
 * m_controller. Most writable properties follow one path. The getter returns stored() cast to the
 * property's type. The setter checks that the controller pointer is non-null, asks
 * Module1.settings for the Audio settings pointer and, if that is also non-null, calls the
 * matching Module1 setter, then raises NotifyPropertyChanged for dependent names or calls
 * GC.KeepAlive(this). Read-only limits and custom rate indexes are fetched on each get and fall
 * back to zero when either pointer is null. Plain field-backed properties and the nested Rate and
 * ChannelLayout classes hold display data assigned elsewhere. After close() clears the controller
 * pointer, every member that tests it does nothing or returns its default.
 */
using System;
using System.Collections.Generic;

namespace Lorrovan.View
{
	public partial class DetailedAudioSettingsView : MainStackItemView
	{
		/// <summary>
		/// Backing field for OfflineMode. Changing it makes no native call and does not change
		/// HasOnlineServices.
		/// </summary>
		bool m_offlineMode;

		/// <summary>
		/// The DetailedAudioSettingsController pointer is cast to the base MainItemController
		/// pointer type so the base view can store it. Every member below casts it back before
		/// calling Module1.
		/// </summary>
		public unsafe DetailedAudioSettingsView(Lorrovan.Controller.Item.DetailedAudioSettingsController* controller) : base((Lorrovan.Controller.Item.MainItemController*)controller)
		{
			// Only the upsampling list is created here. The plugin, rate, layout and
			// channel-layout lists stay null until a caller assigns them through their setters, so
			// bound views must tolerate null.
			m_upsamplingSelectableValues = new List<string>();
		}

		/// <summary>
		/// Detaches the view from its native controller. It frees nothing itself; it only stops
		/// this view from reaching the controller again.
		/// </summary>
		public unsafe void close()
		{
			// After this, every member that compares m_controller with a null pointer skips its
			// Module1 call. Getters that test it return false or zero, and commands and setters
			// become no-ops.
			m_controller = null;
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether the settings can be edited (public).
		*/
		public unsafe bool IsEditable
		{
			get
			{
				// A closed view (null controller) is never editable, whatever the playback state.
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return false;
				}
				// Editable means not playing. For example, isPlaying returning true gives
				// IsEditable false.
				var v = !Module1.isPlaying((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				// GC.KeepAlive keeps this object reachable until after the native call has
				// returned. Without it the runtime could consider the view unreachable once
				// m_controller had been read, which would let collection or finalization overlap
				// the call that uses the raw pointer.
				GC.KeepAlive(this);
				return v;
			}
		}

		/// <summary>
		/// Always true. No controller or settings state is consulted.
		/// </summary>
		public bool HasProcessingFeature
		{
			get
			{
				GC.KeepAlive(this);
				return true;
			}
		}

		/// <summary>
		/// Forwards to the controller only while the view is attached. A closed view silently
		/// ignores the request.
		/// </summary>
		public unsafe void showSettingsLockedPopup()
		{
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				Module1.showSettingsLockedPopup((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Same null-controller guard as the other commands, so calling it after close() is
		/// harmless.
		/// </summary>
		public unsafe void stopPlayback()
		{
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				Module1.stopPlayback((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Runs the controller's close path. This differs from close() above, which only clears
		/// this view's pointer and makes no native call.
		/// </summary>
		public unsafe void performClose()
		{
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				Module1.performClose((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// tabIndex is passed through unchanged. Any range checking is left to the Module1 side.
		/// </summary>
		public unsafe void openSettingsAtTab(int tabIndex)
		{
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				Module1.openSettingsAtTab((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller, tabIndex);
				GC.KeepAlive(this);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief		Gets or sets the offline mode (public).
		*/
		public bool OfflineMode
		{
			// Plain field accessor with no native call and no change notification.
			get
			{
				return m_offlineMode;
			}

			set
			{
				m_offlineMode = value;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether online services are available (public).
		*			/!\ HardCoded
		*/
		public bool HasOnlineServices
		{
			// Returns true regardless of OfflineMode or controller state.
			get
			{
				return true;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether to prevent the screen from sleeping (public).
		*/
		public unsafe bool PreventScreenSleep
		{
			// As in every property written this way, the getter does not test m_controller and
			// returns whatever stored() yields, cast to bool. Reading can therefore differ from
			// what the setter last pushed natively.
			get => (bool)stored();
			set
			{
				// First guard: a closed view drops the write without raising any notification.
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					// Second guard: the controller may hand back a null Audio settings pointer. In
					// that case only GC.KeepAlive runs and the value is discarded.
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The value reaches the native settings only on this branch.
						Module1.setPreventScreenSleep(v, value);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether the audio engine in use is Asio (public).
		*/
		public bool AudioEngineIsAsio
		{
			// Field-backed flag with no native side. It is assigned from outside and read by the
			// guard in setLocalAudioEngineKS.
			get
			{
				return m_audioEngineIsAsio;
			}

			set
			{
				m_audioEngineIsAsio = value;
			}
		}

		/// <summary>
		/// When true, setLocalAudioEngineKS refuses to switch between WASAPI variants.
		/// </summary>
		bool m_audioEngineIsAsio;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether the audio engine in use is Wasapi (public).
		*/
		public bool AudioEngineIsWasapi
		{
			// Field-backed flag set by other code. Nothing in this class writes it from
			// setLocalAudioEngineKS, so callers must update it after switching engines.
			get
			{
				return m_audioEngineIsWasapi;
			}

			set
			{
				m_audioEngineIsWasapi = value;
			}
		}

		/// <summary>
		/// Backing field for AudioEngineIsWasapi.
		/// </summary>
		bool m_audioEngineIsWasapi;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether the audio engine in use is WasapiKS (public).
		*/
		public bool AudioEngineIsKernelStreaming
		{
			// Field-backed flag read by the setLocalAudioEngineKS guard to skip redundant
			// switches.
			get
			{
				return m_audioEngineIsKernelStreaming;
			}

			set
			{
				m_audioEngineIsKernelStreaming = value;
			}
		}

		/// <summary>
		/// Compared with the requested mode. If they are equal the switch is skipped, so a stale
		/// value here can block a real change.
		/// </summary>
		bool m_audioEngineIsKernelStreaming;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the audio engine (public). Used for Win only since
		* Wasapi shared and KS are the same engine.
		*/
		public unsafe void setLocalAudioEngineKS(bool setToKernelStreaming)
		{
			// Four conditions must all hold: attached controller, settingLocalAudioEngineUiValue
			// false, ASIO not selected, and the requested mode differs from the cached one. For
			// example, with m_audioEngineIsKernelStreaming true, a call with true does nothing and
			// a call with false proceeds.
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0) && settingLocalAudioEngineUiValue == false && m_audioEngineIsAsio == false && m_audioEngineIsKernelStreaming != setToKernelStreaming)
			{
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
					GC.KeepAlive(this);
				else
				{
					// A bool can only select between the two WASAPI variants here. No other engine
					// value can be produced by this method.
					Lorrovan.Settings.Audio.LocalAudioEngine forcedEngine;
					// false maps to Wasapi (shared) and true maps to WasapiKernelStreaming.
					if (setToKernelStreaming == false)
						forcedEngine = Settings.Audio.LocalAudioEngine.Wasapi;
					else
						forcedEngine = Settings.Audio.LocalAudioEngine.WasapiKernelStreaming;

					// The enum is passed widened to UInt64 because that is the parameter type
					// Module1.setLocalAudioEngine takes.
					Module1.setLocalAudioEngine(v, (UInt64)forcedEngine);
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// While true, setLocalAudioEngineKS ignores every call. Code that sets it around pushing
		/// an engine value into the UI keeps that push from being written back into the settings.
		/// </summary>
		public bool settingLocalAudioEngineUiValue;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the maximum allowed buffer size (public).
		*/
		public unsafe UInt32 MaxAllowedMaxBufferSize
		{
			get
			{
				// A zero result means either no controller or no settings. Callers cannot tell it
				// apart from a real limit of zero.
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// The native result is narrowed to UInt32. Values above UInt32.MaxValue would wrap
				// under C#'s default unchecked conversion.
				var v2 =(UInt32)(Module1.maxAllowedMaxBufferSize(v));
				GC.KeepAlive(this);
				return v2;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the maximum output audio buffer size (public).
			The buffer duration is recomputed after the buffer max size is set.
		*/
		public unsafe UInt32 MaxAudioBufferSize
		{
			// Unlike most setters, a successful write here is followed by a recompute rather than
			// a KeepAlive or notification.
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the new maximum first, so the duration recompute on the next line
						// sees the updated size. Swapping the two calls would compute from the old
						// value.
						Module1.setMaxAudioBufferSize(v, value, false);
						// Refreshes the derived duration after the size change. Nothing runs on
						// the null-settings branch, so the duration stays unchanged when the write
						// is skipped.
						recomputeAudioBufferMaxDuration();
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the audio buffer duration (public).
		*/
		public string AudioBufferDuration
		{
			get
			{
				// Preformatted text assigned by other code, apparently by the recompute step. This
				// view does no formatting itself.
				return m_audioBufferDuration;
			}

			set
			{
				m_audioBufferDuration = value;
			}
		}

		/// <summary>
		/// Backing string for AudioBufferDuration. It starts as null.
		/// </summary>
		string m_audioBufferDuration;

		/// <summary>
		/// Public delegate field, null until assigned. Invokers must check for null before calling
		/// it.
		/// </summary>
		public VoidDelegate ShowReloadingProgressPage;

		/// <summary>
		/// Public delegate field, null until assigned.
		/// </summary>
		public VoidDelegate DspSetupRefreshView;

		public unsafe bool SignalPolarityInvertGlobally
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The boolean goes straight to the native setter. No notification is
						// raised, so bound controls refresh only if the stored() source changes.
						Module1.setSignalPolarityInvertGlobally(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		public unsafe bool SignalPolarityInvertPerTrack
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Mirrors SignalPolarityInvertGlobally for the per-track flag. Both are
						// written independently; neither setter touches the other.
						Module1.setSignalPolarityInvertPerTrack(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		* Real time Filter setup (Dsp and VST).
		*/
		public unsafe bool DspRealtimeSetup
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The native write comes before the notification, so handlers that re-read
						// the property see the new state.
						Module1.setDspRealtimeSetup(v, value, false);
						// Only its own name is notified. Any dependent view state must be
						// refreshed some other way, for example through DspSetupRefreshView.
						NotifyPropertyChanged("DspRealtimeSetup");
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		* Built-in DSP
		*/
		public unsafe bool DspInternalDspOn
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// After writing, two names are raised because FxFiltersOn depends on the
						// built-in DSP state.
						Module1.setDspInternalDspOn(v, value, false);
						NotifyPropertyChanged("DspInternalDspOn");
						// The string must match the FxFiltersOn property name exactly. A rename
						// without updating it silently stops the refresh.
						NotifyPropertyChanged("FxFiltersOn");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Whether VST is on or off (public).
		*/
		public unsafe bool VstPluginsOn
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// After the write, five names are notified: this flag, the three VST list
						// states and DspOn, which all derive from whether plugins are on.
						Module1.setVstPluginsOn(v, value, false);
						NotifyPropertyChanged("VstPluginsOn");
						NotifyPropertyChanged("VstListRetrieving");
						NotifyPropertyChanged("VstListAvailable");
						NotifyPropertyChanged("VstNone");
						// Keep this list in step with every property whose value depends on
						// VstPluginsOn. Missing one leaves a stale binding.
						NotifyPropertyChanged("DspOn");
					}
				}
			}
		}

		public List<string> SelectableAudioPlugins
		{
			get
			{
				// Returns the list reference itself, so callers that mutate it change what the
				// view holds. No change notification is raised.
				return m_selectableAudioPlugins;
			}

			set
			{
				m_selectableAudioPlugins = value;
			}
		}

		/// <summary>
		/// Null until assigned.
		/// </summary>
		List<string> m_selectableAudioPlugins;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Opens the vst configuration editor for a given filter index
		(public).
		*/
		public unsafe void vstConfig(int filterIdx)
		{
			// A closed view ignores the request.
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				// filterIdx is reinterpreted as UInt32 under unchecked conversion, so -1 arrives
				// as 4294967295.
				Module1.vstConfig((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller, (UInt32)filterIdx);
				GC.KeepAlive(this);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the upsampling type (public).
		*/
		public unsafe UInt32 UpsamplingType
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The UInt32 goes through Int32 to the enum. For example, 2 becomes enum
						// value 2, and 4294967295 would become -1. UpsamplingOn is notified too
						// because it depends on the type.
						Module1.setUpsamplingType(v, (Lorrovan.Audio.ForceUpsamplingType)(Int32)value, false);
						NotifyPropertyChanged("UpsamplingType");
						NotifyPropertyChanged("UpsamplingOn");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether upsampling is enabled (public).
		*/
		public unsafe bool UpsamplingOn
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						Lorrovan.Audio.ForceUpsamplingType upsamplingType;
						// Collapses the switch to two types: false → DisableUpsampling, true →
						// Transparent. Turning it on therefore always selects Transparent,
						// replacing any other type chosen earlier through UpsamplingType.
						if (value == false)
							upsamplingType = Lorrovan.Audio.ForceUpsamplingType.DisableUpsampling;
						else
							upsamplingType = Lorrovan.Audio.ForceUpsamplingType.Transparent;

						// Both this property and UpsamplingType are backed by the same native type
						// setting.
						Module1.setUpsamplingType(v, upsamplingType, false);
						NotifyPropertyChanged("UpsamplingOn");
						// UpsamplingType is notified so a type selector bound to it shows the type
						// just chosen here.
						NotifyPropertyChanged("UpsamplingType");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the DSD upsampling target (public).
		*/
		public unsafe UInt32 UpsamplingDsdTarget
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Index-to-enum conversion through Int32, like UpsamplingType. No
						// notification follows.
						Module1.setUpsamplingDsdTarget(v, (Lorrovan.Audio.DsdUpsamplingTarget)(Int32)value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the DSD upsampling sdmType (public).
		*/
		public unsafe UInt32 UpsamplingDsdSdmType
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Converts the selector index to DsdSdmFilterType by integer cast.
						// Out-of-range indexes are passed through as undefined enum values.
						Module1.setUpsamplingDsdSdmType(v, (Lorrovan.Audio.DsdSdmFilterType)(Int32)value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the dsd volume reduction (public).
		*/
		public unsafe Int32 UpsamplingDsdVolumeReduction
		{
			get => (Int32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Passed through as a signed Int32 with no clamping here.
						Module1.setUpsamplingDsdVolumeReduction(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the upsampling selectable values as a list (public).
		*/
		public List<string> UpsamplingSelectableValues
			{
			get
			{
				// Returns the list created in the constructor unless a caller has replaced it. Not
				// null until someone assigns null.
				return m_upsamplingSelectableValues;
			}

			set
			{
				m_upsamplingSelectableValues = value;
			}
		}

		/// <summary>
		/// The only list field initialized in the constructor.
		/// </summary>
		List<string> m_upsamplingSelectableValues;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom44100Index
		{
			// Each UpsamplingCustom…Index property is the same accessor pair bound to one fixed
			// source rate. Here the rate is 44100 Hz, passed as the key to upsamplingCustomIndex
			// and setUpsamplingCustomIndex.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					// Returns 0 when detached. 0 is also a valid index, so callers cannot
					// distinguish "no controller" from the first entry.
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// 44100 is the source-rate key whose custom target index is read.
				var v2 = Module1.upsamplingCustomIndex(v, 44100);
				GC.KeepAlive(this);
				return v2;
			}

			// The setter keys its write with the same 44100 as the getter, so read and write
			// address the same entry.
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Stores the chosen index for 44.1 kHz sources.
						Module1.setUpsamplingCustomIndex(v, 44100, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom48000Index
		{
			// Same accessor pattern keyed by 48000 Hz.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// 48000 selects which per-rate entry is read.
				var v2 = Module1.upsamplingCustomIndex(v, 48000);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the index for the 48000 entry. Other rates are unaffected.
						Module1.setUpsamplingCustomIndex(v, 48000, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom88200Index
		{
			// Same pattern keyed by 88200 Hz.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// Reads the custom index for 88200 Hz sources.
				var v2 = Module1.upsamplingCustomIndex(v, 88200);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the 88200 entry only.
						Module1.setUpsamplingCustomIndex(v, 88200, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom96000Index
		{
			// Same pattern keyed by 96000 Hz.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// Reads the 96000 Hz entry.
				var v2 = Module1.upsamplingCustomIndex(v, 96000);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the 96000 Hz entry.
						Module1.setUpsamplingCustomIndex(v, 96000, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom176400Index
		{
			// Same pattern keyed by 176400 Hz.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// Reads the 176400 Hz entry.
				var v2 = Module1.upsamplingCustomIndex(v, 176400);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the 176400 Hz entry.
						Module1.setUpsamplingCustomIndex(v, 176400, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom192000Index
		{
			// Same pattern keyed by 192000 Hz.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// Reads the 192000 Hz entry.
				var v2 = Module1.upsamplingCustomIndex(v, 192000);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the 192000 Hz entry.
						Module1.setUpsamplingCustomIndex(v, 192000, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom352800Index
		{
			// Same pattern keyed by 352800 Hz.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// Reads the 352800 Hz entry.
				var v2 = Module1.upsamplingCustomIndex(v, 352800);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the 352800 Hz entry.
						Module1.setUpsamplingCustomIndex(v, 352800, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns the custom PCM rate index for a given sample rate (public).
		*/
		public unsafe UInt32 UpsamplingCustom384000Index
		{
			// Same pattern keyed by 384000 Hz, the highest rate this class exposes.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0;
				}
				// Reads the 384000 Hz entry.
				var v2 = Module1.upsamplingCustomIndex(v, 384000);
				GC.KeepAlive(this);
				return v2;
			}

			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Writes the 384000 Hz entry.
						Module1.setUpsamplingCustomIndex(v, 384000, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the upsampling algorithm (public).
		*/
		public unsafe UInt32 UpsamplingAlgorithm
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Only the value 1 selects Soxr. Every other value, including 0, 2 or any
						// larger number, selects SecretRabbitCode. The `value != 0` test adds
						// nothing once `value == 1` holds.
						if (value != 0 && value == 1)
							Module1.setUpsamplingAlgorithm(v, Lorrovan.Audio.SampleRateConverterModel.Soxr, false);
						else
							Module1.setUpsamplingAlgorithm(v, Lorrovan.Audio.SampleRateConverterModel.SecretRabbitCode, false);
						// Raised on both branches, so a binding that sent an unexpected index
						// reads back the fallback choice.
						NotifyPropertyChanged("UpsamplingAlgorithm");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		//SoXr upsampling params
		public unsafe double UpsamplingSoxBandwidth
		{
			// The Sox parameters below each pass the value through unchanged and notify only their
			// own name.
			get => (double)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// No range check here. Bounds, if any, are applied on the native side.
						Module1.setUpsamplingSoxBandwidth(v, value, false);
						NotifyPropertyChanged("UpsamplingSoxBandwidth");
					}
				}
			}
		}

		public unsafe UInt32 UpsamplingSoxFilterLength
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The filter length goes through as UInt32.
						Module1.setUpsamplingSoxFilterLength(v, value, false);
						NotifyPropertyChanged("UpsamplingSoxFilterLength");
					}
				}
			}
		}

		public unsafe double UpsamplingSoxAntiAliasing
		{
			get => (double)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Same write-then-notify order as the other Sox parameters.
						Module1.setUpsamplingSoxAntiAliasing(v, value, false);
						NotifyPropertyChanged("UpsamplingSoxAntiAliasing");
					}
				}
			}
		}
		public unsafe UInt32 UpsamplingSoxPhase
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The phase is sent as a raw UInt32 rather than an enum.
						Module1.setUpsamplingSoxPhase(v, value, false);
						NotifyPropertyChanged("UpsamplingSoxPhase");
					}
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////
		//R8b upsampling params
		public unsafe double UpsamplingR8bBandwidth
		{
			get => (double)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Pair with UpsamplingR8bBwMin and UpsamplingR8bBwMax when bounding a
						// slider, since this setter itself does not clamp.
						Module1.setUpsamplingR8bBandwidth(v, value, false);
						NotifyPropertyChanged("UpsamplingR8bBandwidth");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe double UpsamplingR8bBwMin
		{
			// Lower bandwidth bound, read live from the settings on every get. It is 0d when
			// detached or when no settings exist.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0d;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0d;
				}
				// The native minimum is returned as-is.
				var v2 = Module1.r8bBandwidthMin(v);
				GC.KeepAlive(this);
				return v2;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe double UpsamplingR8bBwMax
		{
			// Upper bandwidth bound with the same zero fallback. A detached view therefore reports
			// a 0 to 0 range.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0d;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0d;
				}
				var v2 = Module1.r8bBandwidthMax(v);
				GC.KeepAlive(this);
				return v2;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe double UpsamplingR8bStopBandAttnMin
		{
			// Lower stop-band attenuation bound, 0d when detached.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0d;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0d;
				}
				var v2 = Module1.r8bStopBandAttnMin(v);
				GC.KeepAlive(this);
				return v2;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe double UpsamplingR8bStopBandAttnMax
		{
			// Upper stop-band attenuation bound, 0d when detached.
			get
			{
				if (m_controller == ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					return 0d;
				}
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
				{
					GC.KeepAlive(this);
					return 0d;
				}
				var v2 = Module1.r8bStopBandAttnMax(v);
				GC.KeepAlive(this);
				return v2;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe double UpsamplingR8bStopBandAttn
		{
			get => (double)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Bounded in the UI by the two limits above. The value is written
						// unclamped.
						Module1.setUpsamplingR8bStopBandAttn(v, value, false);
						NotifyPropertyChanged("UpsamplingR8bStopBandAttn");
					}
				}
			}
		}

		public unsafe bool UpsamplingR8bPhaseLinear
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Notifies only its own name after the native write.
						Module1.setUpsamplingR8bPhaseLinear(v, value, false);
						NotifyPropertyChanged("UpsamplingR8bPhaseLinear");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the volume leveling type (public).
		*/
		public unsafe UInt32 VolumeLevelingType
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The index becomes ReplayGainNormalization through Int32.
						// VolumeLevelingOn is notified as well because it is derived from the
						// type.
						Module1.setVolumeLevelingType(v, (Lorrovan.Audio.ReplayGainNormalization)(Int32)value, false);
						NotifyPropertyChanged("VolumeLevelingOn");
						NotifyPropertyChanged("VolumeLevelingType");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether volume leveling is enabled (public).
		*/
		public unsafe bool VolumeLevelingOn
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						Lorrovan.Audio.ReplayGainNormalization volumeType;
						// false → Disabled, true → EbuR128. Switching on therefore always picks
						// EbuR128, replacing any other type chosen through VolumeLevelingType.
						if (value == false)
							volumeType = Lorrovan.Audio.ReplayGainNormalization.Disabled;
						else
							volumeType = Lorrovan.Audio.ReplayGainNormalization.EbuR128;

						// Both leveling properties share this one native type value.
						Module1.setVolumeLevelingType(v, volumeType, false);
						NotifyPropertyChanged("VolumeLevelingOn");
						// Notifying the type lets a type selector reflect the forced EbuR128 or
						// Disabled choice.
						NotifyPropertyChanged("VolumeLevelingType");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Launches the EbuR128 scanning for all tracks in batch (public).
		*/
		public unsafe void dynamicsBatchAnalyze()
		{
			// Ignored when detached. Otherwise the controller starts the batch scan.
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				Module1.dynamicsBatchAnalyze((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				GC.KeepAlive(this);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether the volume can be controled (via a HwCtrl device).
		*/
		public bool VolumeCanUseSwControl
		{
			get
			{
				// Field-backed. It is assigned by other code and has no native call.
				return m_volumeCanUseSwControl;
			}

			set
			{
				m_volumeCanUseSwControl = value;
			}
		}

		bool m_volumeCanUseSwControl;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether the volume is controlled by software (public).
		*/
		public unsafe bool VolumeUseSwControl
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Notifies after the write so dependent bindings re-read.
						Module1.setVolumeUseSwControl(v, value, false);
						NotifyPropertyChanged("VolumeUseSwControl");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets maximum volume for control (public).
		*/
		public unsafe Double VolumeMaxLevelPercent
		{
			get => (Double)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// A percentage passed as a double with no range check here.
						Module1.setVolumeMaxLevelPercent(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether to disable max alert (public).
		*/
		public unsafe bool VolumeDisableMaxAlert
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// No notification follows, unlike VolumeUseSwControl.
						Module1.setVolumeDisableMaxAlert(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets step size in dB per rotation (public).
		*/
		public string VolumeStepInDb
		{
			get
			{
				return m_volumeStepInDb;
			}

			set
			{
				m_volumeStepInDb = value;
			}
		}

		/// <summary>
		/// Text prepared elsewhere. Null until assigned.
		/// </summary>
		string m_volumeStepInDb;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets current device name (public).
		*/
		public string CurrentAudioDeviceName
		{
			get
			{
				return m_currentAudioDeviceName;
			}

			set
			{
				m_currentAudioDeviceName = value;
			}
		}

		/// <summary>
		/// Null until assigned.
		/// </summary>
		string m_currentAudioDeviceName;

		public string DeviceAudioChannels
		{
			get
			{
				return m_deviceAudioChannels;
			}

			set
			{
				m_deviceAudioChannels = value;
			}
		}

		string m_deviceAudioChannels;

		/// <summary>
		/// Each Rate entry carries a name, an availability flag and a full-list string for display.
		/// </summary>
		public List<Rate> DevicePcmRates
		{
			get
			{
				return m_devicePcmRates;
			}

			set
			{
				m_devicePcmRates = value;
			}
		}

		List<Rate> m_devicePcmRates;

		/// <summary>
		/// Same Rate shape as DevicePcmRates, used for DSD rates.
		/// </summary>
		public List<Rate> DeviceDsdRates
		{
			get
			{
				return m_deviceDsdRates;
			}

			set
			{
				m_deviceDsdRates = value;
			}
		}

		List<Rate> m_deviceDsdRates;

		/// <summary>
		/// Preformatted capability text with no native call.
		/// </summary>
		public string DacInputDeviceCapabilities
		{
			get
			{
				return m_dacInputDeviceCapabilities;
			}

			set
			{
				m_dacInputDeviceCapabilities = value;
			}
		}

		string m_dacInputDeviceCapabilities;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets whether currently selected device is included in Lorrovan
				"certified devices" list (public).
		*/
		public bool IsCertifiedDevice
		{
			get
			{
				// Display flag assigned from outside. It is not derived here from the device name.
				return m_isCertifiedDevice;
			}

			set
			{
				m_isCertifiedDevice = value;
			}
		}

		bool m_isCertifiedDevice;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether currently selected device allows us to override
		*			DAC manufacturer's hidden settings (public).
		*/
		public unsafe bool OverrideMfrSettings
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Passed straight through. No dependent property is notified.
						Module1.setOverrideMfrSettings(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets whether to enable DAC Input Settings (public).
		*/
		public bool DacInputSettingsEnabled
		{
			get
			{
				// Field-backed enable flag set by other code.
				return m_dacInputSettingsEnabled;
			}

			set
			{
				m_dacInputSettingsEnabled = value;
			}
		}

		bool m_dacInputSettingsEnabled;

		public bool ShowUseAsStereoOnly
		{
			get
			{
				// Field-backed visibility flag.
				return m_showUseAsStereoOnly;
			}

			set
			{
				m_showUseAsStereoOnly = value;
			}
		}

		bool m_showUseAsStereoOnly;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets list of currently possible layouts to assign (public).
		*/
		public List<string> DeviceSelectableChannelLayouts
		{
			get
			{
				// Returned by reference. Callers index it with the layoutIdx later passed to
				// selectDeviceChannelLayout.
				return m_deviceSelectableChannelLayouts;
			}

			set
			{
				m_deviceSelectableChannelLayouts = value;
			}
		}

		List<string> m_deviceSelectableChannelLayouts;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets current list of DAC layouts (public).
		*/
		public List<ChannelLayout> DeviceChannelLayouts
		{
			get
			{
				// Each entry pairs a channel index with its chosen layout index.
				return m_deviceChannelLayouts;
			}

			set
			{
				m_deviceChannelLayouts = value;
			}
		}

		List<ChannelLayout> m_deviceChannelLayouts;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets a layout for a channel (public).
		*/
		public unsafe void selectDeviceChannelLayout(UInt32 channelIdx, Int32 layoutIdx)
		{
			// Silently does nothing when detached or when the settings pointer is null.
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				if (v == ((Lorrovan.Settings.Audio*)0))
					GC.KeepAlive(this);
				else
				{
					// channelIdx is UInt32 and layoutIdx is Int32. A UInt32 taken from
					// ChannelLayout.LayoutIndex needs an explicit cast before being passed here.
					Module1.setDeviceChannelLayout(v, channelIdx, layoutIdx, false);
					GC.KeepAlive(this);
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether to ignore file channel layout metadata (public).
		*/
		public unsafe bool DeviceIgnoreFileChannelLayout
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// No notification follows.
						Module1.setDeviceIgnoreFileChannelLayout(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether MQA settings are shown (public).
		*/
		public bool ShowMqa
		{
			get
			{
				// A global query that does not use m_controller, so it still answers after
				// close().
				var v = Module1.showMqa();
				GC.KeepAlive(this);
				return v;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets whether MQA devices should auto detect or a user
		*			override is needed (public).
		*/
		public unsafe bool AutoDetectMqaDevices
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Write only. ShowMqaDeviceCapabilityOverride is not updated here and must
						// be set by whoever observes the change.
						Module1.setAutoDetectMqaDevices(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		public bool ShowMqaDeviceCapabilityOverride
		{
			get
			{
				// Field-backed visibility flag.
				return m_showMqaDeviceCapabilityOverride;
			}

			set
			{
				m_showMqaDeviceCapabilityOverride = value;
			}
		}

		bool m_showMqaDeviceCapabilityOverride;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets the name of the mqa device detected (public).
		*/
		public string MqaDeviceDetected
		{
			get
			{
				// Name text assigned by other code.
				return m_mqaDeviceDetected;
			}

			set
			{
				m_mqaDeviceDetected = value;
			}
		}

		string m_mqaDeviceDetected;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Gets the name of the mqa device that is currently being overriden (public).
		*/
		public string MqaDeviceOverriden
		{
			get
			{
				// Name text assigned by other code.
				return m_mqaDeviceOverriden;
			}

			set
			{
				m_mqaDeviceOverriden = value;
			}
		}

		string m_mqaDeviceOverriden;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Overrides (or not) device capabilities (public).
		*/
		public unsafe Int32 MqaDeviceCapabilityOverride
		{
			get => (Int32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The Int32 is cast directly to MqaDeviceOverride, so any integer is
						// accepted as an enum value.
						Module1.setMqaDeviceCapabilityOverride(v, (Lorrovan.Audio.MqaDeviceOverride)value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the DSD capability of device (public).
		*/
		public unsafe Int32 DeviceDopCapability
		{
			get => (Int32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The Int32 becomes DopCapability by direct cast.
						Module1.setDeviceDopCapability(v, (Lorrovan.Settings.Audio.DopCapability)value, false);
						// The boost-gain control is shown only when the capability value is 0. For
						// example, 0 gives true and 1 or 2 give false. The field is updated only
						// after a successful native write.
						m_deviceShowDsd2PcmBoostGain = value == 0;
						// Raised so the boost-gain control appears or hides right away.
						NotifyPropertyChanged("DeviceShowDsd2PcmBoostGain");
					}
				}
			}
		}

		public bool DeviceShowDsd2PcmBoostGain
		{
			get
			{
				// Set by DeviceDopCapability and also writable directly.
				return m_deviceShowDsd2PcmBoostGain;
			}

			set
			{
				m_deviceShowDsd2PcmBoostGain = value;
			}
		}

		bool m_deviceShowDsd2PcmBoostGain;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Sets the value (in dB) of the Dsd to Pcm boost gain (public).
		*/
		public unsafe Int32 DeviceDsd2PcmBoostGain
		{
			get => (Int32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Gain in dB is passed as a signed value with no clamping.
						Module1.setDeviceDsd2PcmBoostGain(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should we show a button to open ASIO Control Panel / properties ? (public)
		*/
		public bool ShowAsioOpenControlPanel
		{
			get
			{
				// Field-backed visibility flag.
				return m_showAsioOpenControlPanel;
			}

			set
			{
				m_showAsioOpenControlPanel = value;
			}
		}

		bool m_showAsioOpenControlPanel;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Opens ASIO Control Panel / properties (public).
		*/
		public unsafe void openAsioControlPanel()
		{
			if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
			{
				// Ignored when detached.
				Module1.openAsioControlPanel((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
				GC.KeepAlive(this);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should we show UpnpSettings ? (public)
		*/
		public bool ShowUpnpSettings
		{
			get
			{
				// Field-backed visibility flag.
				return m_showUpnpSettings;
			}

			set
			{
				m_showUpnpSettings = value;
			}
		}

		bool m_showUpnpSettings;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Setting PCM max sampling rate (public)
		*/
		public unsafe UInt32 UpnpMaxPcmRateIndex
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// A rate index rather than a rate. Its meaning depends on the list the UI
						// shows.
						Module1.setUpnpMaxPcmRateIndex(v, value, false);
						// Recompute runs only after a successful write. It is skipped on both null
						// guards.
						recomputeAudioBufferMaxDuration();  // Recompute buffer max duration according to selected upnp resol.
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Setting PCM max bitdepth(public)
		*/
		public unsafe UInt32 UpnpMaxPcmBitdepthIndex
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Bit-depth index passed through.
						Module1.setUpnpMaxPcmBitdepthIndex(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Setting max channels(public)
		*/
		public unsafe UInt32 UpnpMaxChannelsIndex
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Channel-count index passed through.
						Module1.setUpnpMaxChannelsIndex(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Signals upnp to avoid sending PCM by raw format.
					(Sometimes Raw formats are not recognized).
		*/
		public unsafe bool UpnpAvoidRawPcm
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Plain boolean passed to the native settings, with no notification.
						Module1.setUpnpAvoidRawPcm(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Signals Upnp to apply the gapless workaround
					for upnp devices where gapless does not work.
		*/
		public unsafe bool UpnpGaplessWorkaround
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Same write-only pattern, with no notification.
						Module1.setUpnpGaplessWorkaround(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Signals Upnp to cut down buffer for renderers that
					play the very beginning of next buffer.
		*/
		public unsafe bool UpnpBufferCutWorkaround
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Same write-only pattern.
						Module1.setUpnpBufferCutWorkaround(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public bool ShowUpnpMaxDsdRate
		{
			get
			{
				// Field-backed. It controls whether the DSD rate selector is shown.
				return m_showUpnpMaxDsdRate;
			}

			set
			{
				m_showUpnpMaxDsdRate = value;
			}
		}

		bool m_showUpnpMaxDsdRate;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Setting DSD max sampling rate (public)
		*/
		public unsafe UInt32 UpnpMaxDsdRateIndex
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Index passed through unchanged.
						Module1.setUpnpMaxDsdRateIndex(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should we show ChromecastSettings ? (public)
		*/
		public bool ShowChromecastSettings
		{
			get
			{
				// Field-backed visibility flag.
				return m_showChromecastSettings;
			}

			set
			{
				m_showChromecastSettings = value;
			}
		}

		bool m_showChromecastSettings;
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Signals Chromecast to force hires.
		*/
		public unsafe bool ChromecastForceHires
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Write only, with no notification.
						Module1.setChromecastForceHires(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should we show Low level DAC options?
		*/
		public bool HasDacLowLevelOptions
		{
			get
			{
				// Field-backed visibility flag.
				return m_hasDacLowLevelOptions;
			}

			set
			{
				m_hasDacLowLevelOptions = value;
			}
		}

		bool m_hasDacLowLevelOptions;

		///////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Toggle WASAPI IO buffers large constant memory size (Could be useful for Remote Desktop).
		*/
		public unsafe bool WasapiUseLargeIoBuffer
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Written and then notified, so a bound toggle reflects the stored state.
						Module1.setWasapiUseLargeIoBuffer(v, value, false);
						NotifyPropertyChanged("WasapiUseLargeIoBuffer");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Returns whether WASAPI / Buffer large size memory can
		* be shown.
		*/
		public bool CanShowWasapiUseLargeIoBuffer
		{
			get
			{
				// Field-backed visibility flag.
				return m_canShowWasapiUseLargeIoBuffer;
			}

			set
			{
				m_canShowWasapiUseLargeIoBuffer = value;
			}
		}

		bool m_canShowWasapiUseLargeIoBuffer;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Kernel Streaming playback mode.
		*/
		public unsafe Int32 KernelStreamingPlaybackMode
		{
			get => (Int32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The Int32 mode is cast to IoInternalBufferSize. The selector's index
						// order must therefore match that enum's values.
						Module1.setKernelStreamingPlaybackMode(v, (Lorrovan.Audio.IoInternalBufferSize)value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should Kernel Streaming playback options be shown ?
		*/
		public bool CanShowKernelStreamingPlaybackMode
		{
			get
			{
				// Field-backed visibility flag.
				return m_canShowKernelStreamingPlaybackMode;
			}

			set
			{
				m_canShowKernelStreamingPlaybackMode = value;
			}
		}

		bool m_canShowKernelStreamingPlaybackMode;
		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should the Asio large buffer option be shown?
		*/
		public bool CanShowAsioUseLargeBuffer
		{
			get
			{
				// Field-backed visibility flag.
				return m_canShowAsioUseLargeBuffer;
			}

			set
			{
				m_canShowAsioUseLargeBuffer = value;
			}
		}

		bool m_canShowAsioUseLargeBuffer;

		////////////////////////////////////////////////////////////////////////////
		/**
		*	\brief	Should Asio use large buffer (avoiding plugin's buffer size to affect asio buffer size)?
		*/
		public unsafe bool AsioUseLargeBuffer
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Notified after the write, like WasapiUseLargeIoBuffer.
						Module1.setAsioUseLargeBuffer(v, value, false);
						NotifyPropertyChanged("AsioUseLargeBuffer");
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		//Bridge + ASIO Wrapper stuff
		public unsafe UInt32 BridgeSampleRateSwitchingLatency
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The index goes through Int32 to SampleRateSwitchLatency.
						Module1.setBridgeSampleRateSwitchingLatency(v, (Lorrovan.Audio.SampleRateSwitchLatency)(Int32)value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe UInt32 BridgeSampleRateLimit
		{
			get => (UInt32)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// The index goes through Int32 to SampleRateLimit, so the list order must
						// follow that enum.
						Module1.setBridgeSampleRateLimit(v, (Lorrovan.Audio.SampleRateLimit)(Int32)value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		public unsafe bool BridgeMuteChange
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Plain boolean write.
						Module1.setBridgeMuteChange(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		////////////////////////////////////////////////////////////////////////////
		/**
		* For USB bridge math bug.
		*/
		public bool ShowBridge24bitLimit
		{
			get
			{
				// Field-backed visibility flag for the BridgeMax24bit option.
				return m_showBridge24bitLimit;
			}

			set
			{
				m_showBridge24bitLimit = value;
			}
		}

		bool m_showBridge24bitLimit;


		////////////////////////////////////////////////////////////////////////////
		public unsafe bool BridgeMax24bit
		{
			get => (bool)stored();
			set
			{
				if (m_controller != ((Lorrovan.Controller.Item.DetailedAudioSettingsController*)0))
				{
					var v = Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
					if (v == ((Lorrovan.Settings.Audio*)0))
						GC.KeepAlive(this);
					else
					{
						// Plain boolean write, with no notification.
						Module1.setBridgeMax24bit(v, value, false);
						GC.KeepAlive(this);
					}
				}
			}
		}

		/// <summary>
		/// Public field holding the bridge control object for the DSP setup area. It is null until
		/// assigned.
		/// </summary>
		public JuceWpfBridge m_dspSetupControl;

		/// <summary>
		/// Display record for one sample rate. It is created with the parameterless constructor and
		/// filled through its setters.
		/// </summary>
		public class Rate
		{
			public Rate()
			{
			}

			public string Name
			{
				get
				{
					return m_name;
				}

				set
				{
					m_name = value;
				}
			}

			string m_name;

			public bool Available
			{
				// Whether the rate is usable on the current device, as assigned by the producer of
				// the list.
				get
				{
					return m_available;
				}

				set
				{
					m_available = value;
				}
			}

			bool m_available;

			/// <summary>
			/// An extra string shown alongside the rate. Its contents come from whoever fills the
			/// list.
			/// </summary>
			public string FullList
			{
				get
				{
					return m_fullList;
				}

				set
				{
					m_fullList = value;
				}
			}

			string m_fullList;
		}

		/// <summary>
		/// Display record for one channel's layout choice. Its indexes are UInt32, while
		/// selectDeviceChannelLayout expects the layout as Int32.
		/// </summary>
		public class ChannelLayout
		{
			public ChannelLayout()
			{
			}

			public string Name
			{
				get
				{
					return m_name;
				}

				set
				{
					m_name = value;
				}
			}

			string m_name;

			/// <summary>
			/// Matches the channelIdx argument of selectDeviceChannelLayout.
			/// </summary>
			public UInt32 ChannelIndex
			{
				get
				{
					return m_channelIndex;
				}

				set
				{
					m_channelIndex = value;
				}
			}

			UInt32 m_channelIndex;

			/// <summary>
			/// Position in DeviceSelectableChannelLayouts. Cast it to Int32 before passing it as
			/// layoutIdx.
			/// </summary>
			public UInt32 LayoutIndex
			{
				get
				{
					return m_layoutIndex;
				}

				set
				{
					m_layoutIndex = value;
				}
			}

			UInt32 m_layoutIndex;
		}
	}
}
