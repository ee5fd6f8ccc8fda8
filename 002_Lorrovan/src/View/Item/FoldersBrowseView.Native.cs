/*
 * Connects the folder browse view to its tree browse controller. The tree's width and the requests
 * to expand or select a folder go to that controller. Once the controller pointer is null, the
 * width reads as the controller's default, width changes are dropped and folder requests do
 * nothing.
 */
using Lorrovan.Controller.Item;
using Lorrovan.Data;

namespace Lorrovan.View
{
    public unsafe partial class FoldersBrowseView
    {
        TreeBrowseController* controller => (TreeBrowseController*)m_controller;

        // The width of the folder tree, kept when the user moves the splitter.
        public double TreeViewWidth
        {
            get { return controller == null ? TreeBrowseController.DefaultTreeViewWidth : controller->treeViewWidth(); }
            set { if (controller != null) controller->setTreeViewWidth(value); }
        }

        /// <summary>
        /// A null folder is ignored in the same way as a missing controller.
        /// </summary>
        public void expandFolder(ClrFolder folder, bool expand)
        {
            if (controller != null && folder != null) controller->expandFolder(folder, expand);
        }

        public void selectFolder(ClrFolder folder)
        {
            if (controller != null && folder != null) controller->selectFolder(folder);
        }
    }
}
