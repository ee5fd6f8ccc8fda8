using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Lorrovan.View
{
public partial class OnboardingView : INotifyPropertyChanged
{
  private PropertyChangedEventHandler m_propertyChanged;

public VoidDelegate ClosePopup;

  private Collection<SettingsFolderItem> m_folders;

  private bool m_offlineMode = false;

  private ObservableCollection<SettingsService> m_services = new ObservableCollection<SettingsService>();

  private unsafe Lorrovan.Controller.OnboardingController* m_controller;

  private ICommand syncFolderCmd = null;

public unsafe OnboardingView(Lorrovan.Controller.OnboardingController* ctrl)
{
	m_controller = ctrl;
}

public unsafe void close()
{
	// After close, every forwarder below sees a null controller and does nothing.
	m_controller = null;
}

public virtual event PropertyChangedEventHandler PropertyChanged
{
  // Synchronized locks on this instance, so concurrent add and remove cannot lose a handler in the
  // read-combine-write sequence.
  [MethodImpl(MethodImplOptions.Synchronized)] add 
  {
    m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
    // Keeps this object reachable up to this point.
    GC.KeepAlive(this);
  }
  
  [MethodImpl(MethodImplOptions.Synchronized)] remove 
  {
    m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
    GC.KeepAlive(this);
  }
}

[SpecialName] protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs args)
{
  // Copied to a local so a handler removed on another thread between the null check and the call
  // cannot leave a null delegate to invoke.
  PropertyChangedEventHandler handler = this.m_propertyChanged;
  if(handler != null)
    handler(sender, args);
}

public void NotifyPropertyChanged(string propertyName)
{
	this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
public Collection<SettingsFolderItem> Folders
{
  get
  {
    return m_folders;
  }
  
  // Setters here do not raise PropertyChanged. Call NotifyPropertyChanged with the property name
  // when a bound view must refresh.
  set
  {
    m_folders = value;
  }
}
public ICommand SyncFolder
{
  get
  {
	if(syncFolderCmd == null)
	{
	  // Built on first access and then reused, so every binding shares one command instance.
	  syncFolderCmd = new CommandAction(new Action<object>(syncFolder), true);
	}
    return syncFolderCmd;
  }
}
public bool OfflineMode
{
  // U1 marshals the bool as a single byte, the size of a native bool.
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_offlineMode;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_offlineMode = value;
  }
}
public bool HasOnlineServices
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    // Always true, whatever services are present.
    return true;
  }
}
public ObservableCollection<SettingsService> Services
{
  get
  {
    return m_services;
  }
  
  set
  {
    m_services = value;
  }
}

public unsafe void login(int serviceId)
{
	// Both the controller and its callback may be null. In either case the request is dropped.
	if(m_controller != null && m_controller->callback() != null)
	{
		// serviceId is cast straight to Streaming.Service, so callers must pass that enum's
		// underlying value.
		m_controller->callback()->loginService((global::Lorrovan.Streaming.Service)serviceId);
	}
	GC.KeepAlive(this);
}

public unsafe void logout(int serviceId)
{
	if(m_controller != null && m_controller->callback() != null)
	{
		m_controller->callback()->logoutService((global::Lorrovan.Streaming.Service)serviceId, false);
	}
	GC.KeepAlive(this);
}

public unsafe void selectQuality(int serviceId, int newValue)
{
	if(m_controller != null && m_controller->callback() != null)
	{
		m_controller->callback()->selectQuality((global::Lorrovan.Streaming.Service)serviceId, newValue, false);
	}
	GC.KeepAlive(this);
}

public unsafe void getVoucher(int serviceId)
{
	if(m_controller != null && m_controller->callback() != null)
	{
		m_controller->callback()->getVoucher((global::Lorrovan.Streaming.Service)serviceId);
	}
	GC.KeepAlive(this);
}

public unsafe void setEditorial(int serviceId, bool newValue)
{
	if(m_controller != null && m_controller->callback() != null)
	{
		m_controller->callback()->setEditorial((global::Lorrovan.Streaming.Service)serviceId, newValue);
	}
	GC.KeepAlive(this);
}
}
}
namespace Lorrovan.Application
{
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Controls.Primitives;

using System.Windows;
using System.Windows.Input;
public partial class LorrovanController : INotifyPropertyChanged, IDisposable
{
  public BoolDelegate InitCompleted;

public VoidDelegate RestartApplication;

public VoidDelegate ReloadUI;

public Int64Delegate ShowOnboarding;

public BoolBoolDelegate EnableMediaKeys;

public VoidDelegate SourceListPanelCollapsedChanged;

public VoidDelegate ViewChanged;

public BoolDelegate SwitchPlaylistsPanelVisibility;

public VoidDelegate SetPopupFields;

public BoolDelegate CompleteCloseApplication;

public BoolDelegate ShowAudioDeviceSelectionPopup;

public BoolDelegate ShowAudioVolumeSettingsPopup;

public VoidDelegate UpdatePopupHtmlText;

public PopupDelegate ShowModalWindow;

public PopupUpdateDelegate UpdateModalWindow;

public StringDelegate UpdateModalWindowFirstButtonTitle;

public VoidDelegate CloseModalWindow;

public RectDelegate EmbeddedWindowFrame;

public Int64Delegate RetrieveAzureAccessToken;

public Int64Delegate AzureInteractiveSignIn;

public Int64BoolDelegate AzureRemoteSignIn;

public UriDelegate AzureHandleRemoteReceivedCodeUri;

public BoolResultDelegate AzureCancelSignIn;

public Int64Delegate AzureSignOut;

public VoidDelegate IdentitySignOut;

public EmbedBrowserDelegate ShowEmbeddedBrowser;

public VoidDelegate StartSearching;

public BoolDelegate DoSwitchToMiniPlayer;

public BoolResultDelegate IsMiniPlayerVisible;

public IntPtr MainWindowHandle;

public IntPtrDelegate GetMainWindowPopupHandle;


  private PropertyChangedEventHandler m_propertyChanged;

  private string m_trialDaysLeft;

  private string m_subscribeButtonTitle;

  private bool m_sourceListPanelCollapsed = false;

  private double m_sourceListPanelWidth = 0.0;

  private Lorrovan.View.AudioDeviceSelectionView m_audioDeviceSelectionView;

  private Lorrovan.View.AudioVolumeSettingsView m_audioVolumeSettingsView;

  private bool m_headerDebugLogsEnabled = false;

  private bool m_headerSettingsOpen = false;

  private string m_headerWarningMsg;

  private bool m_headerEditPlaylistOpen = false;

  private bool m_headerMetadataOpen = false;

  private string m_catalogSearchQuery;

  private bool m_isSearching = false;

  private string m_transientMessage;

  private bool m_onboardingSetupShow = false;

  private bool m_onboardingTourShow = false;

  private UIElement m_onboardingElement;

  private PlacementMode m_onboardingTooltipPlacement = PlacementMode.Right;

  private unsafe LorrovanControllerImpl* m_impl ;

  private Lorrovan.View.LyricsView m_lyricsTrackView ;

  private bool m_closingApplication = false ;

  private BoolDelegate m_terminateDelegate ;

  private BoolDelegate m_finalInitCompletion ;

  private ICommand headerGoBackCmd = null;

  private bool m_headerCanGoBack = false ;

  private ICommand headerGoFwdCmd = null;

  private bool m_headerCanGoFwd = false ;

  private ICommand linkClickedCmd = null ;

  private ICommand showPlayQueueCmd = null;

  private ICommand showHistoryCmd = null;

  private ICommand showAudioDeviceSelectionCmd = null;

  private ICommand showAudioVolumeSettingsCmd = null;

  private ICommand showWarningPopupCmd = null;

  private ICommand showGeneralSettingsCmd = null;

  private ICommand undoActionCmd = null;

  private ICommand redoActionCmd = null;

  /// <summary>
  /// Explicit values. other is the only negative one, and success and successSilently are the two
  /// non-error results.
  /// </summary>
  public enum AzureTokenRetrievalCode
  {
    other = -1,
    success = 0,
    successSilently = 1,
    noPermissions = 2,
    networkError = 3,
    userCancelled = 4,
    interactiveSignInNeeded = 5,
    passwordReset = 6,
  }
  /// <summary>
  /// Ordered by rising severity, from 0 for debug to 4 for critical.
  /// </summary>
  public enum LogLevel
  {
    debug = 0,
    info = 1,
    warning = 2,
    error = 3,
    critical = 4,
  }

public unsafe void UIInitCompleted()
{
  m_impl->UIInitCompleted();
  // Keeps this object reachable until the call through the raw m_impl pointer has returned. Every
  // native forwarder below ends the same way, on early-return paths as well.
  GC.KeepAlive(this);
}

public void completeTermination([MarshalAs(UnmanagedType.U1)] bool terminate)
{
	// A handler must be assigned to CompleteCloseApplication first, because invoking a null
	// delegate throws.
	CompleteCloseApplication(terminate);
	GC.KeepAlive(this);
}

public virtual event PropertyChangedEventHandler PropertyChanged
{
  // Synchronized locks on this instance, so concurrent add and remove cannot lose a handler in the
  // read-combine-write sequence.
  [MethodImpl(MethodImplOptions.Synchronized)] add 
  {
    m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
    GC.KeepAlive(this);
  }
  
  [MethodImpl(MethodImplOptions.Synchronized)] remove 
  {
    m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
    GC.KeepAlive(this);
  }
}

[SpecialName] protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs args)
{
  // Copied to a local so a handler removed on another thread between the null check and the call
  // cannot leave a null delegate to invoke.
  PropertyChangedEventHandler handler = this.m_propertyChanged;
  if(handler != null)
    handler(sender, args);
}

public void NotifyPropertyChanged(string propertyName)
{
	this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
public string TrialDaysLeft
{
  get
  {
    return m_trialDaysLeft;
  }
  
  // Setters in this class do not raise PropertyChanged on their own. Call NotifyPropertyChanged
  // with the property name to update bindings.
  set
  {
    m_trialDaysLeft = value;
  }
}
public string SubscribeButtonTitle
{
  get
  {
    return m_subscribeButtonTitle;
  }
  
  set
  {
    m_subscribeButtonTitle = value;
  }
}

public unsafe void openSubscriptionPage()
{
	m_impl->openSubscriptionPage();
	GC.KeepAlive(this);
}

public unsafe void willSwitchToMiniPlayer([MarshalAs(UnmanagedType.U1)] bool switchingToMiniPlayer)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->willSwitchToMiniPlayer(switchingToMiniPlayer);
	GC.KeepAlive(this);
}
public bool SourceListPanelCollapsed
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_sourceListPanelCollapsed;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_sourceListPanelCollapsed = value;
  }
}

public unsafe void setSourceListPanelCollapsed([MarshalAs(UnmanagedType.U1)] bool collapsed)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->setSourceListPanelCollapsed(collapsed);
	GC.KeepAlive(this);
}
public double SourceListPanelWidth
{
  get
  {
    return m_sourceListPanelWidth;
  }
  
  set
  {
    m_sourceListPanelWidth = value;
  }
}

public unsafe void setSourceListPanelWidth(double newWidth)
{
	// The width is stored and forwarded only when both the impl and its preferences controller
	// exist. Otherwise the call changes nothing, not even the local value.
	if(m_impl != null && m_impl->preferencesController() != null)
	{
		m_sourceListPanelWidth = newWidth;
		m_impl->setSourceListPanelWidth(newWidth, false);
	}
	GC.KeepAlive(this);
}
public Lorrovan.View.AudioDeviceSelectionView audioDeviceSelectionView
{
  get
  {
    return m_audioDeviceSelectionView;
  }
  
  set
  {
    m_audioDeviceSelectionView = value;
  }
}
public Lorrovan.View.AudioVolumeSettingsView audioVolumeSettingsView
{
  get
  {
    return m_audioVolumeSettingsView;
  }
  
  set
  {
    m_audioVolumeSettingsView = value;
  }
}

public unsafe void toggleLyrics()
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->toggleLyrics();
	GC.KeepAlive(this);
}

public unsafe void zoomIn()
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	global::Lorrovan.Controller.Stack.MainStackController* mainStackController = m_impl->mainStackController();
	// Either a null impl or a null main stack controller makes zoom a no-op.
	if (mainStackController != null)
	{
	  mainStackController->zoomIn();
	}
	GC.KeepAlive(this);
}

public unsafe void zoomOut()
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	global::Lorrovan.Controller.Stack.MainStackController* mainStackController = m_impl->mainStackController();
	if (mainStackController != null)
	{
	  mainStackController->zoomOut();
	}
	GC.KeepAlive(this);
}

public unsafe void navGoPrevious()
{
	// Always steps back exactly one entry in history, the same as the header back command.
	m_impl->navGoBack(1);
	GC.KeepAlive(this);
}

public unsafe void navGoNext()
{
	m_impl->navGoForward();
	GC.KeepAlive(this);
}

public unsafe void PreviewKeyDown(object sender, KeyEventArgs e)
{
  // Space counts only with no modifier held, so Shift+Space and the like pass through unchanged.
  if(e.Key == Key.Space && Keyboard.Modifiers == ModifierKeys.None)
  {
    Type buttonType = typeof(global::System.Windows.Controls.Button);
    if(e.OriginalSource.GetType() == buttonType)
    {
      m_impl->playbackController()->playPause();
      e.Handled = true;
      GC.KeepAlive(this);
      return;
    }
  }
  
  if(e.Key == Key.Left && Keyboard.Modifiers == ModifierKeys.Control)
  {
    Type textBoxType = typeof(global::System.Windows.Controls.TextBox);
    
    // IsInstanceOfType also matches TextBox subclasses, so Ctrl+Left and Ctrl+Right keep their
    // caret movement in any text box and change track everywhere else.
    if(!textBoxType.IsInstanceOfType(e.OriginalSource))
    {
	  m_impl->playbackController()->prevTrack(false, true);
	  e.Handled = true;
	  GC.KeepAlive(this);
	  return;
	}
  }
  
  if(e.Key == Key.Right && Keyboard.Modifiers == ModifierKeys.Control)
  {
    Type textBoxType = typeof(global::System.Windows.Controls.TextBox);
    if(!textBoxType.IsInstanceOfType(e.OriginalSource))
    {
	  m_impl->playbackController()->nextTrack(false);
	  e.Handled = true;
	}
  }
  GC.KeepAlive(this);
}
public ICommand HeaderGoBack
{
  get
  {
	if(headerGoBackCmd == null)
	{
	  // Created once. CanExecute reads m_headerCanGoBack, which historyUpdate keeps current.
	  headerGoBackCmd = new DelegateCommand(
       new Action<object>(headerGoBack),
       new Predicate<object>(headerCanGoBack));
	}
    return headerGoBackCmd;
  }
}
public ICommand HeaderGoFwd
{
  get
  {
	if(headerGoFwdCmd == null)
	{
	  // Created once. CanExecute reads m_headerCanGoFwd, which historyUpdate keeps current.
	  headerGoFwdCmd = new DelegateCommand(
       new Action<object>(headerGoFwd),
       new Predicate<object>(headerCanGoFwd));
	}
    return headerGoFwdCmd;
  }
}
public bool HeaderDebugLogsEnabled
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_headerDebugLogsEnabled;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_headerDebugLogsEnabled = value;
  }
}
public bool HeaderSettingsOpen
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_headerSettingsOpen;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_headerSettingsOpen = value;
  }
}
public string HeaderWarningMsg
{
  get
  {
    return m_headerWarningMsg;
  }
  
  set
  {
    m_headerWarningMsg = value;
  }
}
public bool HeaderEditPlaylistOpen
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_headerEditPlaylistOpen;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_headerEditPlaylistOpen = value;
  }
}
public bool HeaderMedatataOpen
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_headerMetadataOpen;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_headerMetadataOpen = value;
  }
}
public unsafe string CatalogSearchQuery
{
  get
  {
    return m_catalogSearchQuery;
  }
  
  set
  {
    // Every assignment starts a catalog search, even when the new query equals the old one.
    m_catalogSearchQuery = value;
    m_impl->searchCatalog(value);
  }
}
public bool IsSearching
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_isSearching;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_isSearching = value;
  }
}

public unsafe void supprPressed()
{
	m_impl->mainStackController();
	GC.KeepAlive(this);
}

public unsafe void mediaKeyPressed(int key, [MarshalAs(UnmanagedType.U1)] bool pressed)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	Lorrovan.Audio.PlaybackController* playbackController = m_impl->playbackController();
	// A missing playback controller makes every media key a no-op.
	if(playbackController == null)
	{
	  GC.KeepAlive(this);
	  return;
	}
	
	// Keys 0 to 6 map to previous, next, play/pause, stop, mute toggle, volume up and volume down.
	// Any other value is ignored.
	switch (key)
	{
	case 0:
	  playbackController->prevTrack(false, true);
	  break;
	case 1:
	  playbackController->nextTrack(false);
	  break;
	case 2:
	  playbackController->playPause();
	  break;
	case 3:
	  playbackController->stop();
	  break;
	case 4:
	{
	  // Toggles the mute state of the main volume only.
	  playbackController->setMuteVolume(!playbackController->isVolumeMuted(global::Lorrovan.Audio.VolumeCtrlType.mainVolume), global::Lorrovan.Audio.VolumeCtrlType.mainVolume);
	}
	break;
	case 5:
	{
	  // Volume up first clears mute, so the step is audible instead of changing a silent level.
	  if (playbackController->isVolumeMuted(global::Lorrovan.Audio.VolumeCtrlType.mainVolume))
	  {
	    playbackController->setMuteVolume(false, global::Lorrovan.Audio.VolumeCtrlType.mainVolume);
	  }
	  playbackController->increaseVolumeValue();
	}
	break;
	case 6:
	{
	  // Volume down also clears mute first, matching volume up.
	  if (playbackController->isVolumeMuted(global::Lorrovan.Audio.VolumeCtrlType.mainVolume))
	  {
	    playbackController->setMuteVolume(false, global::Lorrovan.Audio.VolumeCtrlType.mainVolume);
	  }
	  playbackController->decreaseVolumeValue();
	}
	break;
	default:
	break;
	}
	GC.KeepAlive(this);
}
public string TransientMessage
{
  get
  {
    return m_transientMessage;
  }
  
  set
  {
    m_transientMessage = value;
  }
}

public void historyUpdate([MarshalAs(UnmanagedType.U1)] bool canGoBack, [MarshalAs(UnmanagedType.U1)] bool canGoForward)
{
	m_headerCanGoBack = canGoBack;
	m_headerCanGoFwd = canGoForward;
	// The header back and forward commands read these flags only from CanExecute, so WPF must be
	// told to re-query them or the buttons keep their old enabled state.
	System.Windows.Input.CommandManager.InvalidateRequerySuggested();
	GC.KeepAlive(this);
}

public unsafe void scrollToPlayingItem()
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	global::Lorrovan.Controller.Stack.MainStackController* mainStackController = m_impl->mainStackController();
	if (mainStackController != null)
	{
	  mainStackController->scrollToPlayingItem();
	}
	
	GC.KeepAlive(this);
}

public ICommand LinkClicked
{
  get
  {
	if(linkClickedCmd == null)
	{
	  linkClickedCmd = new CommandAction(new Action<object>(linkClicked), true);
	}
    return linkClickedCmd;
  }
}
public ICommand ShowPlayQueue
{
  get
  {
    if(showPlayQueueCmd == null)
    {
      showPlayQueueCmd = new CommandHandler(new Action(showPlayQueue), true);
    }
    return showPlayQueueCmd;
  }
}
public ICommand ShowHistory
{
  get
  {
    if(showHistoryCmd == null)
    {
      showHistoryCmd = new CommandHandler(new Action(showHistory), true);
    }
    return showHistoryCmd;
  }
}

/// <summary>
/// Commands take no argument, so this overload backs ShowPlayQueue and passes false.
/// </summary>
public void showPlayQueue()
{
	showPlayQueue(false);
}

/// <summary>
/// Returns early when there is no impl. The same guard appears in the panel, pane and mini-player
/// methods below.
/// </summary>
public unsafe void showPlayQueue([MarshalAs(UnmanagedType.U1)] bool noHideIfAlreadyOpen)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->showPlayQueuePanel(noHideIfAlreadyOpen);
	GC.KeepAlive(this);
}

/// <summary>
/// Backs the ShowHistory command, passing false.
/// </summary>
public void showHistory()
{
	showHistory(false);
}

public unsafe void showHistory([MarshalAs(UnmanagedType.U1)] bool noHideIfAlreadyOpen)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->showHistoryPanel(noHideIfAlreadyOpen);
	GC.KeepAlive(this);
}

public unsafe void enlargePlayingTracksPane([MarshalAs(UnmanagedType.U1)] bool enlarge)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->setPlayingTracksPaneEnlarged(enlarge);
	GC.KeepAlive(this);
}

public unsafe void closePlayingTracksPane()
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->closePlayingTracksPane();
	GC.KeepAlive(this);
}

public unsafe void switchToMiniPlayer([MarshalAs(UnmanagedType.U1)] bool show)
{
	if(m_impl == null) 
	{
	  GC.KeepAlive(this);
	  return; 
	}
	m_impl->switchToMiniPlayer(show);
	GC.KeepAlive(this);
}

public ICommand ShowAudioSettings
{
  get
  {
    if(showAudioDeviceSelectionCmd == null)
    {
      showAudioDeviceSelectionCmd = new CommandHandler(
			new Action(showAudioDeviceSelection), true);
    }
    return showAudioDeviceSelectionCmd;
  }
}
public ICommand ShowGeneralSettings
{
  get
  {
	if (showGeneralSettingsCmd == null)
	{
	  showGeneralSettingsCmd = new CommandHandler(new Action(showGeneralSettings), true);
	}
	return showGeneralSettingsCmd;
  }
}
public ICommand ShowWarningPopup
{
  get
  {
    if(showWarningPopupCmd == null)
    {
      showWarningPopupCmd =
        new CommandHandler(new Action(showWarningPopup), true);
    }
    return showWarningPopupCmd;
  }
}

public unsafe void checkIfFirewallEnabled()
{
	m_impl->checkIfFirewallEnabled(false, false);
	GC.KeepAlive(this);
}

public ICommand UndoAction
{
  get
  {
    if (undoActionCmd == null)
    {
      undoActionCmd = new DelegateCommand(
       new Action<object>(undoActionRun),
       new Predicate<object>(undoActionCanexecute));
    }
    return undoActionCmd;
  }
}
public ICommand RedoAction
{
  get
  {
    if (redoActionCmd == null)
    {
      redoActionCmd = new DelegateCommand(
       new Action<object>(redoActionRun),
       new Predicate<object>(redoActionCanexecute));
    }
    return redoActionCmd;
  }
}
public bool OnboardingSetupShow
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_onboardingSetupShow;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_onboardingSetupShow = value;
  }
}
public bool OnboardingTourShow
{
  [return: MarshalAs(UnmanagedType.U1)] get
  {
    return m_onboardingTourShow;
  }
  [param: MarshalAs(UnmanagedType.U1)] set
  {
    m_onboardingTourShow = value;
  }
}
public UIElement OnboardingElement
{
  get
  {
    return m_onboardingElement;
  }
  
  set
  {
    m_onboardingElement = value;
  }
}
/// <summary>
/// Read-only. It stays Right as initialised.
/// </summary>
public PlacementMode OnboardingTooltipPlacement
{
  get
  {
    return m_onboardingTooltipPlacement;
  }
}

[return: MarshalAs(UnmanagedType.U1)]
public unsafe bool HasAnyStreamingServiceActive()
{
	bool result = m_impl->hasAnyStreamingServiceActive();
	GC.KeepAlive(this);
	return result;
}

private unsafe global::Lorrovan.Controller.AppController* m_controller()
{
	global::Lorrovan.Controller.AppController* result = m_impl->appController();
	GC.KeepAlive(this);
	return result;
}

private unsafe void selectSavedSourceListItem()
{
	m_impl->selectFromIndex();
	GC.KeepAlive(this);
}

private unsafe void headerGoBack(object parameter)
{
	m_impl->navGoBack(1);
	GC.KeepAlive(this);
}

[return: MarshalAs(UnmanagedType.U1)]
private bool headerCanGoBack(object parameter)
{
	return m_headerCanGoBack;
}

private unsafe void headerGoFwd(object parameter)
{
	m_impl->navGoForward();
	GC.KeepAlive(this);
}

[return: MarshalAs(UnmanagedType.U1)]
private bool headerCanGoFwd(object parameter)
{
	return m_headerCanGoFwd;
}

private unsafe void showWarningPopup()
{
	// The warning popup reuses the firewall check with its second flag set, while
	// checkIfFirewallEnabled passes false for both.
	m_impl->checkIfFirewallEnabled(false, true);
	GC.KeepAlive(this);
}

private unsafe void showGeneralSettings()
{
	m_impl->showGeneralSettings();
	GC.KeepAlive(this);
}

private unsafe void undoActionRun(object parameter)
{
	m_impl->undoLastAction();
	GC.KeepAlive(this);
}

[return: MarshalAs(UnmanagedType.U1)]
private unsafe bool undoActionCanexecute(object parameter)
{
	// Short-circuits so a missing impl or playlist controller yields false, which disables Undo
	// instead of failing.
	bool result = m_impl != null && m_impl->playlistController() != null && m_impl->playlistController()->canUndo();
	GC.KeepAlive(this);
	return result;
}

private unsafe void redoActionRun(object parameter)
{
	m_impl->redoLastAction();
	GC.KeepAlive(this);
}

[return: MarshalAs(UnmanagedType.U1)]
private unsafe bool redoActionCanexecute(object parameter)
{
	// Short-circuits so a missing impl or playlist controller yields false, which disables Redo
	// instead of failing.
	bool result = m_impl != null && m_impl->playlistController() != null && m_impl->playlistController()->canRedo();
	GC.KeepAlive(this);
	return result;
}

protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
	// destroy runs only on an explicit Dispose, never on the disposing == false path.
	if(disposing) 
	{
	  destroy();
	}
}

public void Dispose()
{
	Dispose(true);
	// Cleanup has already run here, so finalization is suppressed to keep it from running again.
	GC.SuppressFinalize(this);
	GC.KeepAlive(this);
}
}
} // namespace Lorrovan.Application
