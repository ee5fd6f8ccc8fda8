/*
 * Runs the folders page: each library folder becomes a root node, and a node's subfolders are read
 * from disk only when it is first expanded. Choosing a node builds a new detail controller for the
 * tracks under that path, or for those tracks' distinct albums. That controller replaces the
 * previous one in the view, and the old one is deleted. The albums/tracks choice and the tree
 * width are read from and saved to database settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.Controller.Item
{
    // The folders page: the library's folders as a tree of the folders on disk under them;
    // the folder chosen shows its tracks, or its albums (its subfolders' included), beside the tree.
    public unsafe struct TreeBrowseController
    {
        public const double DefaultTreeViewWidth = 250;
        const string MenuShowTracks = "MoreMenuPlaylistShowTracks", MenuShowAlbums = "MoreMenuPlaylistShowAlbums";

        /// <summary>
        /// Must stay the first field: close and moreMenuAction receive a MainItemController* and
        /// cast it straight back to TreeBrowseController*, which works only while m_item sits at
        /// offset zero.
        /// </summary>
        MainItemController m_item;
        LibraryDatabase* m_db;
        Audio.PlaybackController* m_playback;
        MainItemController* m_detail;
        /// <summary>
        /// Keeps the selected ClrFolder reachable from native memory; selectFolder retargets it
        /// instead of allocating again, and close frees it.
        /// </summary>
        GCHandle m_selected;  // ClrFolder
        bool m_showAlbums;

        public static TreeBrowseController* Create(LibraryDatabase* db, Audio.PlaybackController* playback, string title)
        {
            // Zeroed memory makes m_detail start null and m_selected start unallocated, which the
            // null and IsAllocated checks rely on.
            TreeBrowseController* c = (TreeBrowseController*)NativeMemory.AllocZeroed((nuint)sizeof(TreeBrowseController));
            c->m_db = db;
            c->m_playback = playback;
            c->m_showAlbums = db->setting("FoldersShowAlbums", false);
            FoldersBrowseView v = new FoldersBrowseView(c)
            {
                ViewTitle = title,
                HasMoreMenu = true,
                MoreMenu = new[] { MenuShowTracks, MenuShowAlbums }.Select(k => new MenuElement { Name = LibraryPages.text(k), Tag = k }).ToList()
            };
            foreach (string path in db->folders()) v.folders.Add(folder(path, path));
            c->m_item.m_view = GCHandle.Alloc(v);
            c->m_item.close = &close;
            c->m_item.moreMenuAction = &moreMenuAction;
            return c;
        }

        static void close(MainItemController* item)
        {
            TreeBrowseController* c = (TreeBrowseController*)item;
            if (c->m_detail != null) MainItemController.Delete(c->m_detail);
            if (c->m_selected.IsAllocated) c->m_selected.Free();
            c->view().close();
        }

        public FoldersBrowseView view() { return (FoldersBrowseView)m_item.view(); }

        // The folder's path is kept in relativePath; LazyLoading tells that it has subfolders not listed yet.
        static ClrFolder folder(string name, string path)
        {
            // Subfolders are counted here only to decide whether the node gets an expander, so
            // each shown folder's directory is read once.
            return new ClrFolder { name = name, relativePath = path, children = new ObservableCollection<ClrFolder>(), LazyLoading = subfolders(path).Count > 0 };
        }

        static List<string> subfolders(string path)
        {
            try
            {
                return Directory.EnumerateDirectories(path).OrderBy(p => p, StringComparer.CurrentCultureIgnoreCase).ToList();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return new List<string>();
            }
        }

        // Expanding a folder lists its subfolders the first time.
        public void expandFolder(ClrFolder folder, bool expand)
        {
            // Only the first expansion loads children; clearing LazyLoading keeps a later
            // expansion from adding them twice. Collapsing only records the state.
            if (expand && folder.LazyLoading)
            {
                foreach (string sub in subfolders(folder.relativePath)) folder.children.Add(TreeBrowseController.folder(Path.GetFileName(sub), sub));
                folder.LazyLoading = false;
                folder.NotifyPropertyChanged("LazyLoading");
            }
            folder.expanded = expand;
            folder.NotifyPropertyChanged("expanded");
        }

        // The more menu: the detail pane shows the folder's tracks or its albums; the choice is kept.
        static void moreMenuAction(MainItemController* item, object menuElement)
        {
            TreeBrowseController* c = (TreeBrowseController*)item;
            // Anything but the albums entry, including a null or non-MenuElement argument,
            // switches back to tracks.
            c->m_showAlbums = (menuElement as MenuElement)?.Tag as string == MenuShowAlbums;
            c->m_db->setSetting("FoldersShowAlbums", c->m_showAlbums);
            // Rebuilds the detail pane for the current folder so the new mode shows at once.
            if (c->m_selected.IsAllocated) c->selectFolder((ClrFolder)c->m_selected.Target);
        }

        // The folder chosen: its tracks or albums are shown in the detail pane.
        public void selectFolder(ClrFolder folder)
        {
            if (m_selected.IsAllocated) m_selected.Target = folder;
            else m_selected = GCHandle.Alloc(folder);
            LibraryDatabase* db = m_db;
            string path = folder.relativePath;
            // In albums mode, five tracks from two albums give two distinct ids and so two
            // db->album lookups. Tracks mode passes a lambda, so the folder query runs whenever
            // the list asks for it.
            MainItemController* detail = m_showAlbums
                ? (MainItemController*)AlbumsListController.Create(folder.name, db->folderTracks(path).Select(t => t.albumId).Distinct().Select(id => db->album(id)).ToList(), AlbumsListView.Type.localLibrary)
                : (MainItemController*)TracksListController.Create(db, m_playback, new TrackSource("folder", TracksListView.Type.Library, () => db->folderTracks(path)), folder.name);
            // The new detail is built before the old one is deleted.
            if (m_detail != null) MainItemController.Delete(m_detail);
            m_detail = detail;
            detail->view().ViewExpanded = true;
            FoldersBrowseView v = view();
            v.FolderContentsView = detail->view();
            v.PaneTitle = folder.name;
            v.NotifyPropertyChanged("FolderContentsView");
            v.NotifyPropertyChanged("PaneTitle");
            v.UpdateDetailView?.Invoke();
        }

        /// <summary>
        /// Falls back to 250 when no width has been saved.
        /// </summary>
        public double treeViewWidth() { return m_db->setting("FoldersTreeViewWidth", DefaultTreeViewWidth); }

        public void setTreeViewWidth(double width) { m_db->setSetting("FoldersTreeViewWidth", width); }
    }
}
