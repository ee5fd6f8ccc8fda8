/*
 * Relays the modal popup's button presses, link clicks and device choice to its native controller.
 * GC.KeepAlive follows each controller call so the view stays alive through it.
 */
using System;

namespace Lorrovan.View
{
	public partial class ModalPopupView
	{
		// Whether the window shows the popup; read when the controller raises SetPopupFields.
		private bool _IsOpen;
		public bool IsOpen {
			get {
				return _IsOpen;
			}
			set {
				_IsOpen = value;
			}
		}

		unsafe private void buttonPressed( Object button )
		{
			if( m_controller == null) { 
				return ; 
			}
			// The controller receives the pressed button's position in Buttons, matched by the
			// button's text.
			m_controller->buttonPressed( Buttons.IndexOf( button as string ) );
			GC.KeepAlive(this);
		}

		unsafe private void linkToURL()
		{
			m_controller->linkToURL();
			GC.KeepAlive(this);
		}

		unsafe public void deviceSelectModel( System.UInt64 selectionIndex )
		{
			m_controller->deviceSelectModel( selectionIndex );
			GC.KeepAlive(this);
		}
	}
}
