using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Lorrovan.View;

namespace Lorrovan.MainViews.Settings.DetailedAudio
{
    // Hosts the DSP setup window that the plug-in host makes (through the view's JuceWpfBridge) in the DSP tab.
    public class JuceControl : HwndHost
    {
        static JuceControl s_shown;
        JuceWpfBridge m_bridge;

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            m_bridge = (DataContext as DetailedAudioSettingsView)?.m_dspSetupControl;
            IntPtr hwnd = m_bridge == null ? IntPtr.Zero : m_bridge.getHwnd(hwndParent.Handle, false);
            s_shown = this;
            return new HandleRef(this, hwnd);
        }

        // The window belongs to the plug-in host, which keeps it.
        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            if (s_shown == this) s_shown = null;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            m_bridge?.setSize((int)sizeInfo.NewSize.Width, (int)sizeInfo.NewSize.Height);
        }

        // The DSP tab is left (its settings reload): the hosted window is let go.
        public static void Cleanup(bool parentReplaced)
        {
            s_shown?.Dispose();
        }
    }
}
