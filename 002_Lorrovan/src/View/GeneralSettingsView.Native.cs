/*
 * Acts as the view for the settings window. Its properties read their values from the settings
 * controller by property name. Its actions go to the controller or to the controller's
 * local-library part, and they open a folder or save-file dialog first when the user must pick a
 * path. Every call through the controller pointer does nothing without a controller and keeps the
 * view reachable until the call returns. A cancelled dialog changes nothing. The debug-info and
 * log-folder members call static MyAccount code and work without a controller.
 */
using System;
using System.Runtime.CompilerServices;
using Lorrovan.Controller.Item;

namespace Lorrovan.View
{
    public partial class GeneralSettingsView
    {
        // The settings' pages, in the order of their tabs.
        public enum mainTabType
        {
            /// <summary>
            /// The values count from 0, so SelectedTab holding 2 means TabStreaming.
            /// </summary>
            TabAudio,
            TabLocal,
            TabStreaming,
            TabAppearance,
            TabMyAccount
        }

        /// <summary>
        /// The base gets the same pointer typed as MainItemController, and the members below cast
        /// m_controller back to GeneralSettingsController.
        /// </summary>
        public unsafe GeneralSettingsView(GeneralSettingsController* controller) : base((MainItemController*)controller)
        {
        }

        // The page shown (mainTabType).
        public int SelectedTab { get; set; }

        // The current value of the setting the calling property shows.
        private unsafe T get<T>([CallerMemberName] string name = null)
        {
            // With no controller every setting reads as the type's default, for example false or
            // null.
            if (m_controller == null) return default(T);
            // The calling property's name is the key, so a property named X calling get<bool>()
            // asks the controller for "X".
            T result = (T)GeneralSettingsController.value((GeneralSettingsController*)m_controller, name);
            // Keeps this view reachable until the call through its controller pointer has
            // returned.
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void syncFolder(object parameter)
        {
            // Anything that is not a SettingsFolderItem, null included, is ignored.
            SettingsFolderItem folder = parameter as SettingsFolderItem;
            if (m_controller != null && folder != null) GeneralSettingsController.local((GeneralSettingsController*)m_controller)->syncFolder(folder.Path);
            GC.KeepAlive(this);
        }

        // Asks the user for a folder, then adds it to the library and scans it.
        public unsafe void SelectAndAddFolder()
        {
            string path = pickFolder();
            if (m_controller != null && path != null) GeneralSettingsController.local((GeneralSettingsController*)m_controller)->addFolder(path);
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string pickFolder()
        {
            Microsoft.Win32.OpenFolderDialog dialog = new Microsoft.Win32.OpenFolderDialog();
            // ShowDialog gives a nullable bool, and only true (the user confirmed) yields a path.
            // A cancel yields null, which the callers skip.
            return dialog.ShowDialog() == true ? dialog.FolderName : null;
        }

        public unsafe void RemoveFolder(SettingsFolderItem folder)
        {
            if (m_controller != null && folder != null) GeneralSettingsController.local((GeneralSettingsController*)m_controller)->removeFolder(folder.Path);
            GC.KeepAlive(this);
        }

        // Asks the user where the database goes; it is moved there from the next start.
        public unsafe void SelectAndSetDatabasePath()
        {
            string path = pickDatabaseFile(DatabasePath);
            if (m_controller != null && path != null) GeneralSettingsController.local((GeneralSettingsController*)m_controller)->setDatabasePath(path);
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string pickDatabaseFile(string current)
        {
            // The dialog starts on the current database's file name, and .lorrovan_db is appended
            // when the user types a name without an extension.
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog { FileName = System.IO.Path.GetFileName(current), DefaultExt = ".lorrovan_db" };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        public unsafe void localLibraryBackup(string path)
        {
            if (m_controller != null) GeneralSettingsController.local((GeneralSettingsController*)m_controller)->backup(path);
            GC.KeepAlive(this);
        }

        public unsafe void localLibraryRestore(string path)
        {
            if (m_controller != null) GeneralSettingsController.local((GeneralSettingsController*)m_controller)->restore(path);
            GC.KeepAlive(this);
        }

        public unsafe bool AppearanceSourceListMoveItem(SourceListItem moved, SourceListItem target)
        {
            // This is false when there is no controller, and otherwise it is the controller's
            // answer on whether the move happened.
            bool result = m_controller != null && GeneralSettingsController.moveSourceListItem((GeneralSettingsController*)m_controller, moved, target);
            GC.KeepAlive(this);
            return result;
        }

        public string DebugInfo
        {
            get { return Lorrovan.Settings.MyAccount.debugInfo(); }
        }

        public void myAccountDebugLogsOpenFolder()
        {
            Lorrovan.Settings.MyAccount.openLogFolder();
        }
    }
}
