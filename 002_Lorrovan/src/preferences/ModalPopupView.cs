/*
 * Holds the data for one modal popup, whose kind is given by ViewType. It routes button presses,
 * cancel and device-model choices to a native ModalPopupController held by raw pointer. Most
 * members are plain stored values grouped by popup kind: alert text and buttons, login fields,
 * embedded window size, progress state and device details. Setters only store, so a caller must
 * call NotifyPropertyChanged after filling them. close() clears the pointer, after which the
 * page-link and model-selection calls return without calling out.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Security;
using System.Windows.Controls;
using Lorrovan;

namespace Lorrovan.View
{
	/* This class functions are called from the symmetrical Lorrovan::ModalPopupController class. */
	public partial class ModalPopupView : INotifyPropertyChanged
	{
		
		/// <summary>
		/// Eight popup kinds, numbered by member order from alert as 0, so reordering changes any
		/// numeric value stored or passed for them.
		/// </summary>
		public enum Type
		{
			alert,
			streamingLogin,
			remotePairing,
			textInput,
			embeddedWindow,
			progressOperation,
			certifiedDevice,
			htmlAlert
		}

		private Type _ViewType;
		public Type ViewType {
			get {
				return _ViewType;
			}
			set {
				_ViewType = value;
			}
		}

		private string _Title;
		public string Title {
			get {
				return _Title;
			}
			set {
				_Title = value;
			}
		}

		private string _Message;
		public string Message {
			get {
				return _Message;
			}
			set {
				_Message = value;
			}
		}

		private string _HtmlMessage;
		public string HtmlMessage {
			get {
				return _HtmlMessage;
			}
			set {
				_HtmlMessage = value;
			}
		}

		private bool _TallLayout;
		public bool TallLayout {
			get {
				return _TallLayout;
			}
			set {
				_TallLayout = value;
			}
		}

		/// <summary>
		/// Button captions. popupCancel also searches them to find the cancel button by its
		/// localized text.
		/// </summary>
		private Collection<string> _Buttons;
		public Collection<string> Buttons {
			get {
				return _Buttons;
			}
			set {
				_Buttons = value;
			}
		}

		private string _Code;
		public string Code {
			get {
				return _Code;
			}
			set {
				_Code = value;
			}
		}

		private string _InputText;
		public string InputText {
			get {
				return _InputText;
			}
			set {
				_InputText = value;
			}
		}

		private bool _ShowWarningHideOption;
		public bool ShowWarningHideOption {
			get {
				return _ShowWarningHideOption;
			}
			set {
				_ShowWarningHideOption = value;
			}
		}

		private bool _WarningNotShowNextTime;
		public bool WarningNotShowNextTime {
			get {
				return _WarningNotShowNextTime;
			}
			set {
				_WarningNotShowNextTime = value;
			}
		}

		private string _LicenseKey;
		public string LicenseKey {
			get {
				return _LicenseKey;
			}
			set {
				_LicenseKey = value;
			}
		}

		private int _StreamingServiceId;
		public int StreamingServiceId {
			get {
				return _StreamingServiceId;
			}
			set {
				_StreamingServiceId = value;
			}
		}

		private string _UserName;
		public string UserName {
			get {
				return _UserName;
			}
			set {
				_UserName = value;
			}
		}

		/// <summary>
		/// The setter stores the caller's SecureString instance itself.
		/// </summary>
		private SecureString _UserPassword;
		public SecureString UserPassword {
			get {
				return _UserPassword;
			}
			set {
				_UserPassword = value;
			}
		}

		private uint _embeddedWidth;
		public uint embeddedWidth {
			get {
				return _embeddedWidth;
			}
			set {
				_embeddedWidth = value;
			}
		}

		private uint _embeddedHeight;
		public uint embeddedHeight {
			get {
				return _embeddedHeight;
			}
			set {
				_embeddedHeight = value;
			}
		}

		private bool _embeddedResizable;
		public bool embeddedResizable {
			get {
				return _embeddedResizable;
			}
			set {
				_embeddedResizable = value;
			}
		}
		/// <summary>
		/// Raw pointer kept beside the embedded size and resize flag; nothing in this class reads
		/// or changes it.
		/// </summary>
		unsafe public void* embeddedHwnd;

		private bool _progressShowBar;
		public bool progressShowBar {
			get {
				return _progressShowBar;
			}
			set {
				_progressShowBar = value;
			}
		}
		private double _progressPercent;
		public double progressPercent {
			get {
				return _progressPercent;
			}
			set {
				_progressPercent = value;
			}
		}
		private bool _progressIsIndeterminate;
		public bool progressIsIndeterminate {
			get {
				return _progressIsIndeterminate;
			}
			set {
				_progressIsIndeterminate = value;
			}
		}
		private string _progressCurrentText;
		public string progressCurrentText {
			get {
				return _progressCurrentText;
			}
			set {
				_progressCurrentText = value;
			}
		}
		private string _progressEndAboveText;
		public string progressEndAboveText {
			get {
				return _progressEndAboveText;
			}
			set {
				_progressEndAboveText = value;
			}
		}
		private string _progressEndText;
		public string progressEndText {
			get {
				return _progressEndText;
			}
			set {
				_progressEndText = value;
			}
		}
		private string _progressEndBelowText;
		public string progressEndBelowText {
			get {
				return _progressEndBelowText;
			}
			set {
				_progressEndBelowText = value;
			}
		}
		private string _DeviceRates;
		public string DeviceRates {
			get {
				return _DeviceRates;
			}
			set {
				_DeviceRates = value;
			}
		}
		private Collection<string> _DeviceModels;
		public Collection<string> DeviceModels {
			get {
				return _DeviceModels;
			}
			set {
				_DeviceModels = value;
			}
		}
		private bool _DeviceShowModelsSelection;
		public bool DeviceShowModelsSelection
		{
			get {
				return _DeviceShowModelsSelection;
			}
			set {
				_DeviceShowModelsSelection = value;
			}
		}
		private bool _DeviceShowModelsSelectionRequest;
		public bool DeviceShowModelsSelectionRequest
		{
			get {
				return _DeviceShowModelsSelectionRequest;
			}
			set {
				_DeviceShowModelsSelectionRequest = value;
			}
		}
		private string _DeviceSelectModelRequest;
		public string DeviceSelectModelRequest
		{
			get {
				return _DeviceSelectModelRequest;
			}
			set {
				_DeviceSelectModelRequest = value;
			}
		}
		/// <summary>
		/// Write-only: there is nothing to read back, and with no controller the value is dropped.
		/// The cast sends it to the UInt64 overload.
		/// </summary>
		unsafe public int DeviceSelectedModel {
			set {
				if( m_controller == null) { 
					return ; 
				}
				deviceSelectModel( (System.UInt64) value );
				GC.KeepAlive(this);
			}
		}

		private bool _DeviceHasRecommendedSettings;
		public bool DeviceHasRecommendedSettings {
			get {
				return _DeviceHasRecommendedSettings;
			}
			set {
				_DeviceHasRecommendedSettings = value;
			}
		}

		private bool _DeviceRecommendedSettingsApplied;
		public bool DeviceRecommendedSettingsApplied {
			get {
				return _DeviceRecommendedSettingsApplied;
			}
			set {
				_DeviceRecommendedSettingsApplied = value;
			}
		}

		private BitmapSource _DeviceImage;
		public BitmapSource DeviceImage {
			get {
				return _DeviceImage;
			}
			set {
				_DeviceImage = value;
			}
		}

		/// <summary>
		/// Only stores the pointer; content members such as Buttons stay null or zero until set
		/// after construction.
		/// </summary>
		unsafe public ModalPopupView(Controller.Popup.ModalPopupController* ctrl)
		{
			m_controller = ctrl;
			buttonPressedCommand = null;
			popupCancelCmd = null;

		}

		public void close()
		{ unsafe { m_controller = null; } }

		unsafe public void openPartnerPage()
		{ 
			if( m_controller == null) { 
				return ; 
			}
			linkToURL(); 
			GC.KeepAlive(this);
		}

		unsafe public void deviceSelectModel( int selectionIndex )
		{
			if( m_controller == null) { 
				return ; 
			}
			// The UInt64 cast picks the other overload. Without it, this call would resolve to
			// this method itself and recurse without end.
			deviceSelectModel( (System.UInt64) selectionIndex );
			GC.KeepAlive(this);
		}

		private ICommand buttonPressedCommand = null;

		public ICommand ButtonPressedCommand {
			get {
				if(buttonPressedCommand == null)
					buttonPressedCommand = new CommandAction(buttonPressed, true);
				return buttonPressedCommand;
			}
		}

		private ICommand popupCancelCmd = null;

		public ICommand PopupCancel {
			get {
				if(popupCancelCmd == null)
					popupCancelCmd = new CommandHandler(()=>popupCancel(), true);
				return popupCancelCmd;
			}
		}

		private void popupCancel()
		{
			int buttonIndex;
			// Cancel is located by the caption the "CancelButton" resource returns. If that
			// caption is the second of two buttons, the index is 1. If no button has it, IndexOf
			// gives -1 and cancel does nothing.
			buttonIndex = Buttons.IndexOf( Lorrovan.Common.LocalizedRm.Instance.rm.GetString("CancelButton") );
			if( buttonIndex >= 0 && buttonIndex < Buttons.Count) {
				// Cancel then takes exactly the button-press path, using the matching caption as
				// the parameter.
				buttonPressed( Buttons[buttonIndex] );
			}
			GC.KeepAlive(this);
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

		/// <summary>
		/// Call this with the property's name after setting it, so bound controls refresh.
		/// </summary>
		public void NotifyPropertyChanged(String propertyName)
		{
			raise_PropertyChanged( this , new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		unsafe private Controller.Popup.ModalPopupController* m_controller;
	}
}
