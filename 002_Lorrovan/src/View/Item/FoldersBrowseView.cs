/*
 * Holds the state behind a folder browser: an observable list of folders, a pane title, loading
 * flags, a nested view for a folder's contents and a delegate for refreshing the detail pane. The
 * controller pointer arrives through the base constructor, and close clears it. Every property
 * only stores its value.
 */
using System.Collections.ObjectModel;
using Lorrovan.Controller.Item;
using Lorrovan.Data;
using Lorrovan.Utilities;

namespace Lorrovan.View 
{
    public partial class FoldersBrowseView : MainStackItemView
    {
        /// <summary>
        /// Public flag that is set and read from outside; nothing in this class changes it.
        /// </summary>
        public bool isReloading=false;
        bool m_HasMoreMenu;
        bool m_IsDetailPaneLoading;
        string m_PaneTitle;
        ObservableCollection<ClrFolder> m_folders;
        bool m_InitialScrollToSelected;
        MainStackItemView m_FolderContentsView;
        /// <summary>
        /// Public delegate field that stays null until assigned, so invoking it without a null
        /// check throws when nothing has been attached.
        /// </summary>
        public VoidDelegate UpdateDetailView;
        
        public unsafe FoldersBrowseView(TreeBrowseController* ctrl) : base((MainItemController*)ctrl) {
            // Starts with an empty observable list, so folders is not null until the setter
            // replaces it.
            m_folders=new ObservableCollection<ClrFolder>();
        }
        public unsafe void close() {
            m_controller=null;
        }
        public bool HasMoreMenu
         {
             get {
                 return m_HasMoreMenu;
             }
             set {
                 m_HasMoreMenu=value;
             }
         }
        public bool IsDetailPaneLoading {
            get {
                return m_IsDetailPaneLoading;
             }
              set {
                  m_IsDetailPaneLoading=value;
              }
        }

        public string PaneTitle
             {
                 get {
                     return m_PaneTitle;
                 }
                 set {
                     m_PaneTitle=value;
                }
              }
        public ObservableCollection<ClrFolder> folders {
            get {
                return m_folders;
             }
              set {
                  m_folders=value;
              }
        }
        public bool InitialScrollToSelected {
            get {
                return m_InitialScrollToSelected;
             }
              set {
                  m_InitialScrollToSelected=value;
              }
        }
        
        public MainStackItemView FolderContentsView
         {
             get {
                 return m_FolderContentsView;
             }
             set {
                 m_FolderContentsView=value;
             }
         }
    }
}
