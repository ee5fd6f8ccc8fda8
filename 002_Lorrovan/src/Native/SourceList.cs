using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorrovan.Controller.Item;
using Lorrovan.Data;

namespace Lorrovan.Controller.SourceList
{
    // The sidebar: its roots and their items, the item selected, and the page an item opens in the main stack.
    public unsafe struct SourceListController
    {
        GCHandle m_view;
        Stack.MainStackController* m_stack;
        PreferencesController* m_preferences;
        LorrovanControllerImpl* m_impl;
        Editor.PlaylistsEditor* m_playlists;

        // Makes the main item of the page a source-list item opens; while it is null
        // (the library is not there yet) the page only shows the item's name.
        public delegate*<ClrSourceListItem, MainItemController*> itemPage;

        public static SourceListController* Create(Stack.MainStackController* stack, PreferencesController* preferences, LorrovanControllerImpl* impl)
        {
            SourceListController* c = (SourceListController*)NativeMemory.AllocZeroed((nuint)sizeof(SourceListController));
            c->m_stack = stack;
            c->m_preferences = preferences;
            c->m_impl = impl;
            return c;
        }

        public static void Delete(SourceListController* c)
        {
            if (c->m_view.IsAllocated)
            {
                c->view().close();
                c->m_view.Free();
            }
            NativeMemory.Free(c);
        }

        public View.SourceListView view()
        {
            return (View.SourceListView)m_view.Target;
        }

        public void setView(View.SourceListView view)
        {
            m_view = GCHandle.Alloc(view);
            view.items = new Collection<ClrSourceListItem> { libraryRoot(0, m_preferences->librarySections()) };
            view.NotifyPropertyChanged("items");
        }

        // The library's sections as the settings show them now (after the Appearance page changed them); the item selected stays so.
        public void showLibrarySections()
        {
            Collection<ClrSourceListItem> items = view().items;
            ClrSourceListItem root = libraryRoot(0, m_preferences->librarySections());
            root.expanded = items[0].expanded;
            view().items = new Collection<ClrSourceListItem>(items.Select(r => r == items[0] ? root : r).ToList());
            view().NotifyPropertyChanged("items");
            int selected = m_preferences->selectedChildIndex;
            if (m_preferences->selectedRootIndex == 0) markSelected(selected < 0 ? root : root.children.FirstOrDefault(c => (int)c.index == selected));
        }

        // The local library and its sections (indexes into the five names), in the order given;
        // the Folders section has a button that shows the library's folders in Explorer.
        static ClrSourceListItem libraryRoot(ulong rootIndex, List<int> sections)
        {
            ClrSourceListItem root = new ClrSourceListItem
            {
                displayName = text("SourceListLocalLibrary"),
                type = ClrSourceListItem.Type.localLibrary,
                isRootItem = true,
                expanded = true,
                rootIndex = rootIndex,
                children = new Collection<ClrSourceListItem>()
            };
            string[] names = { text("SourceListAlbums"), text("SourceListArtists"), text("SourceListTracks"), text("SourceListGenres"), text("SourceListFoldersView") };
            foreach (int i in sections)
            {
                bool folders = i == 4;
                root.children.Add(new ClrSourceListItem { displayName = names[i], type = ClrSourceListItem.Type.localLibrary, rootIndex = rootIndex, index = (ulong)i,
                    accessoryButton = folders ? ClrSourceListItem.AccessoryButton.explorer : ClrSourceListItem.AccessoryButton.none, accessoryToolTip = folders ? text("MetadataTrackFileRevealWin") : null });
            }
            return root;
        }

        // The playlists of the panel: those made shortcuts of are listed under the Playlists root, after the library.
        public void setPlaylists(Editor.PlaylistsEditor* playlists)
        {
            m_playlists = playlists;
            playlists->setSourceList((SourceListController*)Unsafe.AsPointer(ref this));
            showShortcuts();
        }

        // Lists the shortcuts again (in the panel's order); the Playlists root is there while there are any.
        // Its button opens the playlists panel, or adds a playlist there once the panel is open.
        public void showShortcuts()
        {
            List<Editor.PlaylistNode> shortcuts = m_playlists->shortcuts();
            Collection<ClrSourceListItem> items = view().items;
            bool panel = m_playlists->panelVisible();
            ClrSourceListItem root = new ClrSourceListItem
            {
                displayName = text("SourceListPlaylists"),
                accessoryButton = panel ? ClrSourceListItem.AccessoryButton.plus : ClrSourceListItem.AccessoryButton.playlistEditor,
                accessoryToolTip = text(panel ? "PlaylistsAddNormal" : "PlaylistsPlaylists"),
                type = ClrSourceListItem.Type.playlists,
                isRootItem = true,
                expanded = items.Count < 2 || items[1].expanded,
                rootIndex = 1,
                children = new Collection<ClrSourceListItem>()
            };
            for (int i = 0; i < shortcuts.Count; i++)
            {
                root.children.Add(new ClrSourceListItem { displayName = shortcuts[i].name, type = ClrSourceListItem.Type.playlists, specialType = ClrSourceListItem.SpecialType.playlistShortcut, rootIndex = 1, index = (ulong)i });
            }
            view().items = shortcuts.Count == 0 ? new Collection<ClrSourceListItem> { items[0] } : new Collection<ClrSourceListItem> { items[0], root };
            view().NotifyPropertyChanged("items");
        }

        // The playlist a shortcut item stands for; 0 for any other item.
        long playlistId(ClrSourceListItem item)
        {
            return item.specialType == ClrSourceListItem.SpecialType.playlistShortcut ? m_playlists->shortcuts()[(int)item.index].id : 0;
        }

        // Text of the core's resources (null before the application has given them).
        static string text(string key)
        {
            return Lorrovan.Common.LocalizedRm.Instance.rm?.GetString(key);
        }

        // Opens the item's page in the main stack.
        public void selectItem(ClrSourceListItem item)
        {
            markSelected(item);
            MainItemController* page = playlistId(item) != 0 ? LorrovanControllerImpl.playlistPage(m_playlists, playlistId(item)) : itemPage != null ? itemPage(item) : null;
            if (page == null) page = (MainItemController*)EmptyItemController.Create(item.displayName);
            m_stack->push(new MainItemController*[] { page }, item);
        }

        // Shows the item as the selected one and keeps it as the item to open at the next start.
        public void markSelected(ClrSourceListItem item)
        {
            if (item == null) return;
            foreach (ClrSourceListItem root in view().items)
            {
                setSelected(root, root == item);
                bool childSelected = false;
                if (root.children != null)
                {
                    foreach (ClrSourceListItem child in root.children)
                    {
                        setSelected(child, child == item);
                        childSelected |= child == item;
                    }
                }
                if (root.childSelected != childSelected)
                {
                    root.childSelected = childSelected;
                    root.NotifyPropertyChanged("childSelected");
                }
            }
            m_preferences->setSelectedItem((int)item.rootIndex, item.isRootItem ? -1 : (int)item.index);
        }

        static void setSelected(ClrSourceListItem item, bool selected)
        {
            if (item.selected == selected) return;
            item.selected = selected;
            item.NotifyPropertyChanged("selected");
        }

        // Opens the item kept in the preferences, or the first item when it is no longer there.
        public void selectFromIndex()
        {
            Collection<ClrSourceListItem> roots = view().items;
            int r = m_preferences->selectedRootIndex;
            int i = m_preferences->selectedChildIndex;
            ClrSourceListItem item = r < 0 || r >= roots.Count ? null : i < 0 ? roots[r] : roots[r].children?.FirstOrDefault(c => (int)c.index == i);
            selectItem(item ?? roots[0].children?.FirstOrDefault() ?? roots[0]);
        }

        public void toggleExpand(ClrSourceListItem item)
        {
            item.expanded = !item.expanded;
            item.NotifyPropertyChanged("expanded");
        }

        // A shortcut's button takes it out of the source list; the playlist stays in the panel.
        public void unsetShortcut(ClrSourceListItem item)
        {
            if (playlistId(item) != 0) m_playlists->setShortcut(playlistId(item), false);
        }

        // The button beside an item: the Playlists root's opens the playlists panel or adds a playlist there,
        // the Folders section's shows the library's folders in Explorer.
        public void accessoryAction(ClrSourceListItem item)
        {
            switch (item.accessoryButton)
            {
                case ClrSourceListItem.AccessoryButton.playlistEditor: m_impl->setPlaylistsPanelVisible(true); break;
                case ClrSourceListItem.AccessoryButton.plus: m_playlists->view().createPlaylist(ClrPlaylist.Type.normal, null); break;
                case ClrSourceListItem.AccessoryButton.explorer:
                    foreach (string folder in m_impl->database()->folders()) Process.Start("explorer.exe", "\"" + folder + "\"");
                    break;
            }
        }

        // Tracks dropped on a shortcut go at the end of its playlist (a normal one); the library's sections take none.
        public bool canDropTracksOnItem(ClrSourceListItem item, string tracksData)
        {
            return playlistId(item) != 0 && m_playlists->canDropTracksOnPlaylist(playlistId(item), tracksData);
        }

        public void dropTracksOnItem(ClrSourceListItem item, string tracksData)
        {
            if (playlistId(item) != 0) m_playlists->dropTracksOnPlaylist(playlistId(item), tracksData);
        }

        // The settings button: the settings open in the main stack.
        public void showSettings()
        {
            m_impl->showGeneralSettings();
        }
    }
}
