using System.Runtime.InteropServices;

namespace Lorrovan.Controller
{
    // The window's layout preferences: the source-list panel and the source-list item last shown,
    // kept in the database's settings (without a database they start at their defaults and are not kept).
    public unsafe struct PreferencesController
    {
        Data.LibraryDatabase* m_database;
        public double sourceListPanelWidth;
        public bool sourceListPanelCollapsed;
        public int selectedRootIndex;
        // Index of the item among its root's children, -1 for the root itself.
        public int selectedChildIndex;

        public static PreferencesController* Create(Data.LibraryDatabase* database)
        {
            PreferencesController* p = (PreferencesController*)NativeMemory.AllocZeroed((nuint)sizeof(PreferencesController));
            p->m_database = database;
            p->sourceListPanelWidth = 240.0;
            if (database != null)
            {
                p->sourceListPanelWidth = database->setting("SourceListPanelWidth", 240.0);
                p->sourceListPanelCollapsed = database->setting("SourceListPanelCollapsed", false);
                p->selectedRootIndex = (int)database->setting("SourceListSelectedRoot", 0L);
                p->selectedChildIndex = (int)database->setting("SourceListSelectedChild", 0L);
            }
            return p;
        }

        public static void Delete(PreferencesController* p)
        {
            NativeMemory.Free(p);
        }

        public void setSourceListPanelWidth(double width)
        {
            sourceListPanelWidth = width;
            if (m_database != null) m_database->setSetting("SourceListPanelWidth", width);
        }

        // Collapsing keeps the width, which the panel takes again when expanded.
        public void setSourceListPanelCollapsed(bool collapsed)
        {
            sourceListPanelCollapsed = collapsed;
            if (m_database != null) m_database->setSetting("SourceListPanelCollapsed", collapsed);
        }

        public void setSelectedItem(int rootIndex, int childIndex)
        {
            if (rootIndex == selectedRootIndex && childIndex == selectedChildIndex) return;
            selectedRootIndex = rootIndex;
            selectedChildIndex = childIndex;
            if (m_database == null) return;
            m_database->setSetting("SourceListSelectedRoot", (long)rootIndex);
            m_database->setSetting("SourceListSelectedChild", (long)childIndex);
        }
    }
}
