/*
 * Forwards the audio device selection view's actions to its native controller. These cover picking
 * a device by its Uid, rescanning UPnP, showing the UPnP error, opening audio settings, and
 * choosing a local engine or network interface by index.
 */
using System;

namespace Lorrovan.View
{
	public partial class AudioDeviceSelectionView
	{
		/// <summary>
		/// Reads as not playing when the controller pointer is null.
		/// </summary>
		unsafe private bool iAPlaying()
		{
			return m_controller != null && m_controller->isPlaying();
		}

		unsafe private void selectAudioDevice( Object parameter )
		{
			// A parameter that is not a Device is ignored, just like a missing controller;
			// KeepAlive holds the view until the native call returns.
			Device device = parameter as Device;
			if( m_controller == null || device == null) { 
				return ; 
			}
			m_controller->selectDevice( device.Uid );
			GC.KeepAlive(this);
		}

		unsafe private void iArescanUpnp()
		{
			m_controller->rescanUpnp();
		}

		unsafe private void iAshowUpnpError()
		{
			m_controller->showUpnpError();
		}

		unsafe private void iAopenAudioSettings()
		{
			m_controller->openAudioSettings();
		}

		unsafe private void iAselectLocalEngine( System.UInt64 engineIndex )
		{
			m_controller->selectLocalEngine( engineIndex );
		}

		unsafe private void iAselectNetInterface( System.UInt64 interfaceIndex )
		{
			m_controller->selectNetInterface( interfaceIndex );
		}
	}
}
