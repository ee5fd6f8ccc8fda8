/*
 * Holds a native audio settings pointer and forwards calls on it to obtain a JUCE peer window
 * handle for a WPF parent window and to resize that peer.
 */
using System;
using System.Windows.Interop;
using Lorrovan.Settings;

namespace Lorrovan.View
{
	/// <summary>
	/// Gives WPF access to a JUCE ComponentPeer's window handle.
	/// </summary>
	public unsafe partial class JuceWpfBridge : IDisposable
	{
		private Lorrovan.Settings.Audio* m_audioSettings;

		private void StopColorSpaceStage()
		{
		}

		private void StartColorSpaceStage()
		{
		}

        public JuceWpfBridge(Lorrovan.Settings.Audio * audioSettings)
        {
            // The pointer is stored as given, and every later call passes it straight to the
            // native functions.
            m_audioSettings = audioSettings;
        }

        /// <summary>
        /// Creates (or returns) a JUCE ComponentPeer HWND for the given parent.
        /// </summary>
        public IntPtr getHwnd(IntPtr parentHwd, bool parentReplaced)
        {
            void* hwnd = Settings_getGetPeerInstance(m_audioSettings, parentHwd.ToPointer(), parentReplaced);

            // A null native handle is returned as IntPtr.Zero, so callers test a single value.
            if (hwnd == null)
                return IntPtr.Zero;

            return new IntPtr(hwnd);
        }

        public void setSize(int width, int height)
        {
            Settings_setPeerSize(m_audioSettings, width, height);
        }

        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) does no work here, and the object is removed from finalization.
            GC.SuppressFinalize(this);
        }
        #endregion
	}
}
