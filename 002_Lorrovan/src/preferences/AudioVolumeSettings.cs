/*
 * Binds the volume settings popup to a native AudioVolumeSettingsController held by raw pointer.
 * Leveling type, software volume control and maximum level are read from the controller on every
 * get and written back through change calls, so no local copy is kept. The step text and the
 * combined can-use flag are only stored locally. Once close() clears the pointer, those reads
 * return 0 or false, and writes and commands do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Lorrovan;

namespace Lorrovan.View
{
	/* This class functions are called from the symmetrical Lorrovan::AudioVolumeSettingsController class. */
	public partial class AudioVolumeSettingsView : INotifyPropertyChanged
	{
		unsafe public AudioVolumeSettingsView(Controller.Popup.AudioVolumeSettingsController* ctrl)
		{
			m_controller = ctrl;
		}

		public void close()
		{ unsafe { m_controller = null; } }

		public bool IsPlaying {
			get {
				bool __ret;
				__ret = iAPlaying();
				GC.KeepAlive(this);
				return __ret;
			}
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;

		[System.Runtime.CompilerServices.SpecialName()]
		protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args){
				PropertyChangedEventHandler handler = this.PropertyChanged;
				if (handler != null)
				{
					handler(sender, args);
				}
		}

		public void NotifyPropertyChanged(String propertyName)
		{
			raise_PropertyChanged( this , new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		unsafe public uint VolumeLevelingType {
			// A detached view reports 0. Otherwise the controller's leveling value is cast to uint
			// for binding.
			get => m_controller == null ? 0 : (uint)m_controller->levelingType();
			set {
				if( m_controller == null) { 
					return ;
				}
				// The bound uint is cast back to ReplayGainNormalization, so the number a control
				// sends must match the enum's numbering.
				soundNormalizChanged( (Lorrovan.Audio.ReplayGainNormalization) value );
				GC.KeepAlive(this);
			}
		}

		private bool _VolumeCanUseSwControlAndNotPlaying;
		/// <summary>
		/// Stored only; a caller must also call NotifyPropertyChanged with this name for a binding
		/// to update.
		/// </summary>
		public bool VolumeCanUseSwControlAndNotPlaying {
			get {
				return _VolumeCanUseSwControlAndNotPlaying;
			}
			set {
				_VolumeCanUseSwControlAndNotPlaying = value;
			}
		}

		unsafe public bool VolumeUseSwControl {
			// The && short-circuits, so with no controller false is returned without dereferencing
			// the pointer.
			get => m_controller != null && m_controller->useSwControl();
			set {
				if( m_controller == null) { 
					return ;
				}
				soundSwVolumeChanged( value );
				GC.KeepAlive(this);
			}
		}
		unsafe public double VolumeMaxLevelPercent {
			// A detached view reports 0 percent.
			get => m_controller == null ? 0 : m_controller->maxLevelPercent();
			set {
				if( m_controller == null) { 
					return ;
				}
				soundVolumeLimitChanged( value );
				GC.KeepAlive(this);
			}
		}

		private string _VolumeStepInDb;
		public string VolumeStepInDb {
			get {
				return _VolumeStepInDb;
			}
			set {
				_VolumeStepInDb = value;
			}
		}

		private ICommand _VolumeIncreaseStep = null;
		public ICommand VolumeIncreaseStep {
			get {
				if(_VolumeIncreaseStep == null)
					_VolumeIncreaseStep = new CommandHandler(()=>volumeIncreaseStep(), true);
				return _VolumeIncreaseStep;
				}
		}
		private ICommand _VolumeDecreaseStep = null;
		public ICommand VolumeDecreaseStep {
			get {
				if(_VolumeDecreaseStep == null)
					_VolumeDecreaseStep = new CommandHandler(()=>volumeDecreaseStep(), true);
				return _VolumeDecreaseStep;
				}
		}
		private ICommand _OpenAudioSettings = null;
		public ICommand OpenAudioSettings {
			get {
				if(_OpenAudioSettings == null)
					_OpenAudioSettings = new CommandHandler(()=>openAudioSettings(), true);
				return _OpenAudioSettings;
				}
		}
		/// <summary>
		/// Neither step command passes a size, and VolumeStepInDb is not read in this class.
		/// </summary>
		unsafe private void volumeIncreaseStep()
		{
			if( m_controller == null) { 
				return ; 
			}
			iAvolumeIncreaseStepInDb();
			GC.KeepAlive(this);
		}
		unsafe private void volumeDecreaseStep()
		{
			if( m_controller == null) { 
				return ; 
			}
			iAvolumeDecreaseStepInDb();
			GC.KeepAlive(this);
		}
		unsafe private void openAudioSettings()
		{
			if( m_controller == null) { 
				return ; 
			}
			iAopenAudioSettings();
			GC.KeepAlive(this);
		}

		unsafe private Controller.Popup.AudioVolumeSettingsController* m_controller;
	}
}
