using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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
                // The item the settings open at start (Data.LibraryPreferences.SourceListInitialItem), unless it is the last one shown.
                long startup = database->setting("AppearanceSourceListStartupView", 0L);
                if (startup > 0)
                {
                    p->selectedRootIndex = 0;
                    p->selectedChildIndex = (int)startup - 1;
                }
            }
            return p;
        }

        // The library's sections (Albums, Artists, Tracks, Genres, Folders by index) in the order the settings keep;
        // without the extended list only Albums, Artists and Tracks.
        public List<int> librarySections()
        {
            bool extended = m_database == null || m_database->setting("AppearanceSourceListShowExtended", true);
            string order = m_database == null ? "0,1,2,3,4" : m_database->setting("AppearanceSourceListOrder", "0,1,2,3,4");
            return order.Split(',').Select(i => int.Parse(i, CultureInfo.InvariantCulture)).Where(i => extended || i < 3).ToList();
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
