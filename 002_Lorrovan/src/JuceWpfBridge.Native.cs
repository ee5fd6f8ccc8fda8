using System;

namespace Lorrovan.View
{
	public unsafe partial class JuceWpfBridge
	{
		// The window of the plug-in editor, a child of the parent window; null when there is none.
		static void* Settings_getGetPeerInstance(Lorrovan.Settings.Audio* audioSettings, void* parentHwnd, bool parentReplaced)
		{
			return audioSettings->plugins().editorWindow((IntPtr)parentHwnd, parentReplaced).ToPointer();
		}

		static void Settings_setPeerSize(Lorrovan.Settings.Audio* audioSettings, int width, int height)
		{
			audioSettings->plugins().setEditorSize(width, height);
		}
	}
}
