/*
 * Managed face of the application controller. The constructor sets the shared localized resource
 * managers and creates the native implementation, and most methods then forward to it through
 * m_impl. The class also hands the native side the Azure B2C settings built from AppController
 * constants and holds the main views the application sets. It stores the mini player frame in the
 * core as an invariant-culture string, and destroy releases the implementation's native memory.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows;

namespace Lorrovan.Application
{
public partial class LorrovanController
{
  private Lorrovan.View.MainStackView m_mainStackView;
  private Lorrovan.View.MainStackView m_playingTracksPaneView;
  private Lorrovan.View.SourceListView m_sourceListView;
  private Lorrovan.View.PlaybackTransportView m_playbackTransportView;
  private Lorrovan.View.PlaylistsView m_playlistsView;
  private Lorrovan.View.ModalPopupView m_modalPopupView;
  /// <summary>
  /// Frame used while the core has no saved position: 1110 wide and 600 high, at the origin.
  /// </summary>
  private Rect m_miniPlayerSavedPosition = new Rect(0, 0, 1110, 600);

public unsafe LorrovanController(ResourceManager coreRm, ResourceManager inAppHelpRm, ResourceManager wpfRm)
{
	Lorrovan.Common.LocalizedRm.Instance.rm = coreRm;
	Lorrovan.Common.LocalizedRm.Instance.inAppHelpRm = inAppHelpRm;
	Lorrovan.Common.LocalizedRm.Instance.wpfRm = wpfRm;
	m_impl = LorrovanControllerImpl.Create(this);
}

public unsafe void Init()
{
	m_impl->init();
	// Keeps this object reachable until the native call returns; the call uses only m_impl, so
	// without this the collector could treat the object as dead during the call.
	GC.KeepAlive(this);
}

public unsafe void CloseApplication()
{
	// A second call returns at once, so closeApplication reaches the native side only once.
	if (m_closingApplication)
	{
	  GC.KeepAlive(this);
	  return;
	}
	m_closingApplication = true;
	m_impl->closeApplication();
	GC.KeepAlive(this);
}

public void logException(Exception e)
{
	Lorrovan.Controller.AppController.logException(e);
}

public string azCLientId()
{
	return Lorrovan.Controller.AppController.AzClientId;
}

public string azB2cSignInPolicy()
{
	return Lorrovan.Controller.AppController.AzSignInPolicy;
}

public string azB2cAuthority()
{
	// The authority is the base, then the tenant, a slash and the policy; for example, a base
	// ending in a slash with tenant T and policy P gives base + "T/P".
	return Lorrovan.Controller.AppController.AzAuthorityBase + Lorrovan.Controller.AppController.AzTenant + "/" + Lorrovan.Controller.AppController.AzSignInPolicy;
}

public string azB2cResetPasswordAuthority()
{
	// Same shape as the sign-in authority, but with the reset-password policy.
	return Lorrovan.Controller.AppController.AzAuthorityBase + Lorrovan.Controller.AppController.AzTenant + "/" + Lorrovan.Controller.AppController.AzResetPasswordPolicy;
}

public List<string> azB2cScopes()
{
	return new List<string> { Lorrovan.Controller.AppController.AzScope };
}

public string hardwareUuid()
{
	return Lorrovan.Controller.AppController.hardwareUuid();
}

public string computerName()
{
	return System.Environment.MachineName;
}

public string appVersion()
{
	return Lorrovan.Controller.AppController.appVersion();
}

public unsafe void AzureTokenRetrieved(long tid, AzureTokenRetrievalCode code, string accessToken, string idTokenJson, string rawIdToken, DateTimeOffset expiresOn, string error)
{
	// The enum code crosses to the native side as its integer value.
	m_impl->azureTokenRetrieved(tid, (int)code, accessToken, rawIdToken, expiresOn, error);
	GC.KeepAlive(this);
}

public unsafe void AzureOAuthUrisReceived(long tid, Uri authorizationUri, Uri redirectUri)
{
	// A null URI is passed on as a null string.
	m_impl->azureOAuthUrisReceived(tid, authorizationUri?.ToString(), redirectUri?.ToString());
	GC.KeepAlive(this);
}

public unsafe void EmbedBrowserRedirected(long tid, [MarshalAs(UnmanagedType.U1)] bool success, string info)
{
	// The bool parameter is marshalled as a single byte (U1).
	m_impl->embedBrowserRedirected(tid, success, info);
	GC.KeepAlive(this);
}

public Lorrovan.View.MainStackView mainStackView
{
  get { return m_mainStackView; }
  set { m_mainStackView = value; }
}
public Lorrovan.View.MainStackView playingTracksPaneView
{
  get { return m_playingTracksPaneView; }
  set { m_playingTracksPaneView = value; }
}
public Lorrovan.View.SourceListView sourceListView
{
  get { return m_sourceListView; }
  set { m_sourceListView = value; }
}
public Lorrovan.View.PlaybackTransportView playbackTransportView
{
  get { return m_playbackTransportView; }
  set { m_playbackTransportView = value; }
}
public Lorrovan.View.PlaylistsView playlistsView
{
  get { return m_playlistsView; }
  set { m_playlistsView = value; }
}
public Lorrovan.View.LyricsView lyricsTrackView
{
  get { return m_lyricsTrackView; }
  // Of these view properties, only this one raises a change notification when set.
  set { m_lyricsTrackView = value; NotifyPropertyChanged("lyricsTrackView"); }
}
public Lorrovan.View.ModalPopupView modalPopupView
{
  get { return m_modalPopupView; }
  set { m_modalPopupView = value; }
}
public bool CurrentPlaylistsVisibility
{
  get { return m_headerEditPlaylistOpen; }
}
// Kept in the core's settings; the first start uses the default frame.
public unsafe Rect MiniPlayerSavedPosition
{
  // With no saved value, the default frame is used; otherwise the string the setter wrote with
  // invariant culture is read back with Rect.Parse.
  get { string saved = m_impl->miniPlayerSavedPosition(); return saved == null ? m_miniPlayerSavedPosition : Rect.Parse(saved); }
  set { m_impl->setMiniPlayerSavedPosition(value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
}

public System.Windows.Input.ICommand ShowAudioVolumeSettings
{
  get
  {
    // The command is created on the first read, reused afterwards, and always executable.
    if (showAudioVolumeSettingsCmd == null)
      showAudioVolumeSettingsCmd = new CommandHandler(new Action(showAudioVolumeSettings), true);
    return showAudioVolumeSettingsCmd;
  }
}

private unsafe void showAudioVolumeSettings()
{
	m_impl->showAudioVolumeSettings();
	GC.KeepAlive(this);
}

public unsafe void reloadAudioVolumeSettings()
{
	m_impl->reloadAudioVolumeSettings();
	GC.KeepAlive(this);
}

private unsafe void showAudioDeviceSelection()
{
	m_impl->showAudioDeviceSelection();
	GC.KeepAlive(this);
}

private void linkClicked(object parameter)
{
	// A null parameter passes null to openUrl.
	Lorrovan.Controller.AppController.openUrl(parameter?.ToString());
}

private unsafe void destroy()
{
	// A second call does nothing, because the pointer is cleared once the memory is freed.
	if (m_impl == null) return;
	m_impl->destroy();
	// The native destroy runs first; only then is the memory holding the implementation freed.
	NativeMemory.Free(m_impl);
	m_impl = null;
}
}
}
