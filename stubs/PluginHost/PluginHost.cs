// Stands in for the JUCE audio plug-in host (VST plug-ins and their editor windows). It scans for
// plug-ins and finds none on this machine, so it offers no plug-in and no editor window.
using System;
using System.Collections.Generic;

namespace Stubs.PluginHost
{
    public class PluginHost
    {
        public readonly List<string> Plugins = new List<string>();

        // The window of the plug-in editor, made a child of parent: with no plug-in there is none (zero).
        public IntPtr editorWindow(IntPtr parent, bool parentReplaced)
        {
            return IntPtr.Zero;
        }

        public void setEditorSize(int width, int height)
        {
        }
    }
}
