using System.Runtime.InteropServices;

namespace Lorrovan.Controller
{
    // The window's layout preferences: the source-list panel and the source-list item last shown.
    public unsafe struct PreferencesController
    {
        public double sourceListPanelWidth;
        public bool sourceListPanelCollapsed;
        public int selectedRootIndex;
        // Index of the item among its root's children, -1 for the root itself.
        public int selectedChildIndex;

        public static PreferencesController* Create()
        {
            PreferencesController* p = (PreferencesController*)NativeMemory.AllocZeroed((nuint)sizeof(PreferencesController));
            p->sourceListPanelWidth = 240.0;
            return p;
        }

        public static void Delete(PreferencesController* p)
        {
            NativeMemory.Free(p);
        }
    }
}
