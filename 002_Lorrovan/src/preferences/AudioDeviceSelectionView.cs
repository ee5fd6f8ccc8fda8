/*
 * Backs the audio device selection popup. It holds local and network device lists, local engines
 * and network interface names for WPF binding, and turns user choices into calls on a native
 * AudioDeviceSelectionController held by raw pointer. Engine and interface choices are sent as
 * positions in the bound lists, not as objects, so a list's order is what the controller receives.
 * Commands are built lazily and reused. Engine and device selection commands get isNotPlaying as
 * their second delegate. Setters only store values, so bindings learn of changes only through
 * NotifyPropertyChanged. After close() clears the pointer, the rescan, error, engine, interface
 * and settings handlers return early.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using Lorrovan;

namespace Lorrovan.View
{
	/* This class functions are called from the symmetrical Lorrovan::AudioDeviceSelectionController class. */
	public partial class AudioDeviceSelectionView : INotifyPropertyChanged
	{
		/// <summary>
		/// Plain data row for one device. It has no change notification, so editing a Device
		/// already in a list does not refresh the view by itself.
		/// </summary>
		public class Device
		{
			private string _Name;
			public string Name {
				get {
					return _Name;
					}
				set {
					_Name = value;
					}
			}
			private int _Type;
			public int Type {
				get {
					return _Type;
					}
				set {
					_Type = value;
					}
			}
			private string _ModelUid;
			public string ModelUid {
				get {
					return _ModelUid;
					}
				set {
					_ModelUid = value;
					}
			}
			private string _Uid;
			public string Uid {
				get {
					return _Uid;
					}
				set {
					_Uid = value;
					}
			}
			private bool _IsCertifiedDevice;
			public bool IsCertifiedDevice {
				get {
					return _IsCertifiedDevice;
					}
				set {
					_IsCertifiedDevice = value;
					}
			}
			private string _ConsolidatedModelId;
			public string ConsolidatedModelId {
				get {
					return _ConsolidatedModelId;
					}
				set {
					_ConsolidatedModelId = value;
					}
			}
			private bool _IsTheActiveOne;
			public bool IsTheActiveOne {
				get {
					return _IsTheActiveOne;
					}
				set {
					_IsTheActiveOne = value;
					}
			}
			private bool _IsTheOneBeingSelected;
			public bool IsTheOneBeingSelected {
				get {
					return _IsTheOneBeingSelected;
					}
				set {
					_IsTheOneBeingSelected = value;
					}
			}
		}
		/// <summary>
		/// One local engine row. Selected is only stored here; choosing an engine goes through the
		/// SelectLocalEngine command, which sends its list position.
		/// </summary>
		public class Engine
		{
			private string _Name;
			public string Name {
				get {
					return _Name;
					}
				set {
					_Name = value;
					}
			}
			private bool _Selected;
			public bool Selected {
				get {
					return _Selected;
					}
				set {
					_Selected = value;
					}
			}
		}

		private ObservableCollection<Device> _LocalDevicesList;
		public ObservableCollection<Device> LocalDevicesList {
			get {
				return _LocalDevicesList;
				}
			set {
				_LocalDevicesList = value;
				}
		}
		private ObservableCollection<Device> _NetworkDevicesList;
		public ObservableCollection<Device> NetworkDevicesList {
			get {
				return _NetworkDevicesList;
				}
			set {
				_NetworkDevicesList = value;
				}
		}
		private bool _IsUpnpScanning;
		public bool IsUpnpScanning {
			get {
				return _IsUpnpScanning;
				}
			set {
				_IsUpnpScanning = value;
				}
		}
		private string _UpnpWarning;
		public string UpnpWarning {
			get {
				return _UpnpWarning;
				}
			set {
				_UpnpWarning = value;
				}
		}
		private bool _ShowNetworkList;
		public bool ShowNetworkList {
			get {
				return _ShowNetworkList;
				}
			set {
				_ShowNetworkList = value;
				}
		}
		private bool _ShowNetworkDevicesList;
		public bool ShowNetworkDevicesList {
			get {
				return _ShowNetworkDevicesList;
				}
			set {
				_ShowNetworkDevicesList = value;
				}
		}
		private ICommand _RescanUpnp = null;
		public ICommand RescanUpnp {
			get {
				if(_RescanUpnp == null)
					_RescanUpnp = new CommandHandler(()=>rescanUpnp(), true);
				return _RescanUpnp;
				}
		}
		private ICommand _ShowUPnpError = null;
		public ICommand ShowUPnpError {
			get {
				if(_ShowUPnpError == null)
					_ShowUPnpError = new CommandHandler(()=>showUpnpError(), true);
				return _ShowUPnpError;
				}
		}
		private ObservableCollection<Engine> _LocalEnginesList;
		public ObservableCollection<Engine> LocalEnginesList {
			get {
				return _LocalEnginesList;
				}
			set {
				_LocalEnginesList = value;
				}
		}
		private bool _CanSelectNetworkInterface;
		public bool CanSelectNetworkInterface {
			get {
				return _CanSelectNetworkInterface;
				}
			set {
				_CanSelectNetworkInterface = value;
				}
		}
		private System.Collections.ObjectModel.Collection<string> _NetworkInterfaces;
		public System.Collections.ObjectModel.Collection<string> NetworkInterfaces {
			get {
				return _NetworkInterfaces;
				}
			set {
				_NetworkInterfaces = value;
				}
		}
		/// <summary>
		/// Public backing field: writing it directly skips the selectNetInterface call that the
		/// property setter makes.
		/// </summary>
		public string selectedNetworkInterface;
		public string SelectedNetworkInterface {
			get {
				return selectedNetworkInterface;
			}
			set {
				// The value is stored even when it is not in NetworkInterfaces; only the index
				// check in selectNetInterface filters out unknown names.
				selectedNetworkInterface = value;
				selectNetInterface(this.selectedNetworkInterface);
			}
		}

		/// <summary>
		/// Each view gets its own empty collections, so bindings start from lists rather than null
		/// until a setter replaces them.
		/// </summary>
		unsafe public AudioDeviceSelectionView(Controller.Popup.AudioDeviceSelectionController* ctrl)
		{
			m_controller = ctrl;
			_LocalDevicesList = new ObservableCollection<Device>();
			_NetworkDevicesList = new ObservableCollection<Device>();
			_NetworkInterfaces = new Collection<string>();
			_LocalEnginesList = new ObservableCollection<Engine>();
		}

		public void close()
		{ unsafe { m_controller = null; } }
		
		/// <summary>
		/// Playback state is read fresh on each get and nothing is cached.
		/// </summary>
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

		unsafe private Controller.Popup.AudioDeviceSelectionController* m_controller;

		private ICommand _SelectLocalEngine = null;
		public ICommand SelectLocalEngine {
			get {
				if(_SelectLocalEngine == null)
					_SelectLocalEngine = new DelegateCommand(selectLocalEngine, isNotPlaying);
				return _SelectLocalEngine;
				}
		}

		private ICommand _SelectAudioDevice = null;
		public ICommand SelectAudioDevice {
			get {
				if(_SelectAudioDevice == null)
					_SelectAudioDevice = new DelegateCommand(selectAudioDevice, isNotPlaying);
				return _SelectAudioDevice;
				}
		}
		unsafe private void rescanUpnp()
		{
			if( m_controller == null) { 
				return ; 
			}
			iArescanUpnp();
			GC.KeepAlive(this);
		}
		unsafe private void showUpnpError()
		{
			if( m_controller == null) { 
				return ; 
			}
			iAshowUpnpError();
			GC.KeepAlive(this);
		}

		unsafe private void selectLocalEngine( Object parameter )
		{
			if( m_controller == null) { 
				return ; 
			}
			// A parameter of any other type, or null, is ignored and nothing is sent.
			Engine localEngineSelected = parameter as Engine;
			if (null != localEngineSelected)
			{
				// The engine is identified by its position in LocalEnginesList: with engines A, B,
				// C, choosing C sends 2.
				iAselectLocalEngine( (System.UInt64) this.LocalEnginesList.IndexOf( localEngineSelected ) );
			}
			GC.KeepAlive(this);
		}
		unsafe private void selectNetInterface( string parameter )
		{
			if( m_controller == null) { 
				return ; 
			}
			// IndexOf gives -1 for a name not in the list, and the check below drops it. For
			// interfaces [A, B], selecting B sends 1.
			int netInterfaceIndex = this.NetworkInterfaces.IndexOf( parameter );
			if (netInterfaceIndex >= 0)
			{
				iAselectNetInterface( (System.UInt64) netInterfaceIndex );
			}
			GC.KeepAlive(this);
		}

		private ICommand _OpenAudioSettings = null;
		public ICommand OpenAudioSettings {
			get {
				if(_OpenAudioSettings == null)
					_OpenAudioSettings = new CommandHandler(()=>openAudioSettings(), true);
				return _OpenAudioSettings;
				}
		}

		unsafe private void openAudioSettings()
		{
			if( m_controller == null) { 
				return ; 
			}
			iAopenAudioSettings();
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Takes a parameter only to fit the command's delegate shape; the parameter is never read.
		/// </summary>
		unsafe private bool isNotPlaying( Object parameter )
		{
			bool __ret;
			// Unlike the handlers above, this check has no controller test before calling
			// iAPlaying.
			__ret = iAPlaying();
			GC.KeepAlive(this);
			return !__ret;
		}
	}
}
