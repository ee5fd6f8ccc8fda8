/*
 * Backs a WPF settings page with bindable properties and commands, grouped into folders, saving,
 * database, streaming, appearance and account sections. Plain properties only hold values that
 * other code assigns. Unsafe members forward to the controller behind the pointer m_controller:
 * they fetch a section pointer (Local, Streaming, Appearance or MyAccount) through a static
 * GeneralSettingsController accessor, then call a static method on that section. Each of these
 * members checks m_controller and the section pointer for null first and does nothing when either
 * is null. Because close() clears m_controller, every forwarding member becomes a no-op after it
 * runs. Commands are created lazily and wrap the private action methods near the end of the class.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

using Lorrovan.Controller;
using Lorrovan.Streaming;
using Lorrovan.Settings;
using Lorrovan.Data.LibraryPreferences;
using Lorrovan.Controller.Item;


namespace Lorrovan.View
{
    public partial class GeneralSettingsView : MainStackItemView
    {
    
        // Folders
        private MainStackItemView audioDeviceSelectionView;
        /// <summary>
        /// Backing field for Folders. The property hands this collection out as is, so changes made
        /// to the items through ObservableCollection notify bound lists. Replacing the whole
        /// collection through the setter raises no notification.
        /// </summary>
        private ObservableCollection<SettingsFolderItem> folders;
        /// <summary>
        /// Backing field for FoldersLoading. It is only stored here and is never read by any logic
        /// in this class.
        /// </summary>
        private System.Boolean foldersLoading;
        /// <summary>
        /// Cache for the SyncFolder command. It stays null until the property is first read.
        /// </summary>
        private ICommand syncFolderCmd;
        // End folders
        // Saving
        private System.Boolean localLowDiskSpaceWarning;
        /// <summary>
        /// Display strings for the saving section. Other code assigns them, and this class only
        /// stores and returns them.
        /// </summary>
        private System.String localAudioFingerprintingProgress;
        private System.String numTracksWithNoMbid;
        // End Saving
        // Database
        private System.Collections.ObjectModel.Collection<System.String> localAvailableSortOrders;
        /// <summary>
        /// Text shown in the database section. It is stored only, with no change notification.
        /// </summary>
        private System.String databasePath;
        private System.String trashSizeText;
        /// <summary>
        /// Flag behind CanShowTrashButton. It does not gate ShowTrash, which is created with true
        /// regardless of this value.
        /// </summary>
        private System.Boolean canShowTrashButton;
        /// <summary>
        /// Lazily created command caches for the database section. Each one is built on the first
        /// read of its property and reused on every later read.
        /// </summary>
        private System.Windows.Input.ICommand showTrashCmd;
        private System.Windows.Input.ICommand checkDbIntegrityCmd;
        private System.Windows.Input.ICommand rebuildDbIndexesCmd;
        private System.Windows.Input.ICommand startDbDefragCmd;
        private System.Windows.Input.ICommand startSortKeysRecomputationCmd;
        // End Database
        // Streaming
        private System.Boolean offlineMode;
        /// <summary>
        /// Streaming service entries for the UI. The list is kept apart from the controller calls,
        /// which identify a service only by its integer id.
        /// </summary>
        private ObservableCollection<SettingsService> services;
        private System.String streamingLastfmConnectedState;
        private System.String streamingLastfmUsername;
        private System.Boolean streamingIsLastfmLogging;
        // End Streaming
        // Appearance
        private System.Collections.ObjectModel.Collection<System.String> availableLanguages;
        /// <summary>
        /// Option lists for the appearance section. A bound selector presumably indexes these lists
        /// with the matching Int32 properties, such as AppearanceSourceListStartupView.
        /// </summary>
        private System.Collections.ObjectModel.Collection<System.String> appearanceSourceListStartupViewItems;
        /// <summary>
        /// Holds nested SourceListItem entries, which describe the order of the source list.
        /// </summary>
        private System.Collections.ObjectModel.Collection<SourceListItem> appearanceSourceListOrder;
        private System.String appearanceRemoteNbPaired;
        /// <summary>
        /// Cache for the AppearanceRemoteDisconnectAll command.
        /// </summary>
        private System.Windows.Input.ICommand appearanceRemoteDisconnectAllCmd;
        // End Appearance
        // MY ACCOUNT
        private System.String myAccountPageTitle;
        /// <summary>
        /// Account-page strings supplied from outside. Their setters store the value but do not
        /// notify bindings.
        /// </summary>
        private System.String myAccountSubscriptionStatus;
        private System.String myAccountSubscriptionDueDate;
        private System.String myAccountTrialDaysLeft;
        private System.String myAccountUpdatesVersion;
        private System.String myAccountSubscribeButtonTitle;
        /// <summary>
        /// Frequency labels paired with the MyAccountAppUpdateCurrentCheckFrequency index.
        /// </summary>
        private System.Collections.ObjectModel.Collection<System.String> myAccountAppUpdateCheckFrequencies;
        /// <summary>
        /// Cache for the SignOut command, which runs the private signOut method.
        /// </summary>
        private System.Windows.Input.ICommand signOutCmd;

        // END MY ACCOUNT

        private unsafe Lorrovan.Controller.AppController* m_appController;



        /// <summary>
        /// Detaches the view from its controller by clearing m_controller. After this call, every
        /// setter and action that checks m_controller silently drops its input, while plain-field
        /// properties keep working.
        /// </summary>
        public unsafe void close()
        {
            this.m_controller = null;
        }

        // Folders properties and methods
        public MainStackItemView AudioDeviceSelectionView { get { return this.audioDeviceSelectionView; } set { this.audioDeviceSelectionView = value; } }
        /// <summary>
        /// Plain pass-through property. Like the other field-backed properties here, its setter
        /// raises no PropertyChanged, so bindings see a new value only if something else notifies
        /// them.
        /// </summary>
        public ObservableCollection<SettingsFolderItem> Folders { get { return this.folders; } set { this.folders = value; } }
        public System.Boolean FoldersLoading { get { return this.foldersLoading; } set { this.foldersLoading = value; } }


        /// <summary>
        /// Exposes syncFolder as a command for the folders section. It uses CommandAction, while
        /// the other commands in this class use CommandHandler. Both are built with true as the
        /// second argument.
        /// </summary>
        public ICommand SyncFolder
        {
            get
            {
                // Creates the command on first access and caches it in the field, so every binding
                // shares one instance.
                if (this.syncFolderCmd == null) { this.syncFolderCmd = new CommandAction(syncFolder, true); }
                return this.syncFolderCmd;
            }
        }



        /// <summary>
        /// The getter reads through get&lt;bool&gt;() and the setter never stores the value in this
        /// view. The setter checks m_controller, gets the Local section pointer, and hands the
        /// value to Local.setSyncAtStart. If the controller is null the input is dropped; if the
        /// section pointer is null the setter returns early. GC.KeepAlive(this) keeps the view
        /// reachable until the call into the controller returns, including on the early-return
        /// path.
        /// </summary>
        public unsafe System.Boolean SyncAtStart { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.setSyncAtStart(lv, value, false); GC.KeepAlive(this); } } }
        // End folders



        // Saving properties and methods
        public System.Boolean LocalLowDiskSpaceWarning { get { return this.localLowDiskSpaceWarning; } set { this.localLowDiskSpaceWarning = value; } }
        /// <summary>
        /// Stored only. Unlike the unsafe properties nearby, it has no link to the controller.
        /// </summary>
        public System.String LocalAudioFingerprintingProgress { get { return this.localAudioFingerprintingProgress; } set { this.localAudioFingerprintingProgress = value; } }
        /// <summary>
        /// Follows the same forwarding pattern as SyncAtStart, but routes the value to
        /// Local.setRetrieveMissingMetadata.
        /// </summary>
        public unsafe System.Boolean LocalSetMissingMetadata { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.setRetrieveMissingMetadata(lv, value, false); GC.KeepAlive(this); } } }
        /// <summary>
        /// Forwards to Local.setFpExtractorStoreMbid. Nothing happens when the controller or the
        /// Local section is missing.
        /// </summary>
        public unsafe System.Boolean StoreFingerprintInMbid { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.setFpExtractorStoreMbid(lv, value, false); GC.KeepAlive(this); } } }
        public System.String NumTracksWithNoMbid { get { return this.numTracksWithNoMbid; } set { this.numTracksWithNoMbid = value; } }
        /// <summary>
        /// Starts the analysis of tracks without an MBID through the Local section.
        /// NumTracksWithNoMbid is not updated here; any new count must be assigned by other code.
        /// </summary>
        public unsafe void analyzeTracksWithNoMbid() { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.analyzeNoMbid(lv); GC.KeepAlive(this); } }
        /// <summary>
        /// Passes the value to Local.setDynamicsMenuStartScanAtStart, so the property name and the
        /// controller setter name differ.
        /// </summary>
        public unsafe System.Boolean RgAnalysisAtStart { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.setDynamicsMenuStartScanAtStart(lv, value, false); GC.KeepAlive(this); } } }
        /// <summary>
        /// Calls analyzeFolders directly on the controller, with no section pointer. Only the
        /// m_controller null check guards it.
        /// </summary>
        public unsafe void dynamicsBatchAnalyze() { if (this.m_controller != null) { GeneralSettingsController.analyzeFolders((GeneralSettingsController*)this.m_controller); GC.KeepAlive(this); } }
        // End saving properties and methods



        // Database properties and methods
        public System.Collections.ObjectModel.Collection<System.String> LocalAvailableSortOrders { get { return this.localAvailableSortOrders; } set { this.localAvailableSortOrders = value; } }
        /// <summary>
        /// Casts the selected index from Int32 to UInt64 before calling setSortOrder. In the
        /// default unchecked context, a negative index wraps around: -1 becomes
        /// 18446744073709551615.
        /// </summary>
        public unsafe System.Int32 LocalCurrentSortOrder { get => get<int>(); set { if (this.m_controller != null) { GeneralSettingsController.setSortOrder((GeneralSettingsController*)this.m_controller, (System.UInt64)value); GC.KeepAlive(this); } } }
        public System.String DatabasePath { get { return this.databasePath; } set { this.databasePath = value; } }
        /// <summary>
        /// Display text only. Nothing in this class computes the trash size.
        /// </summary>
        public System.String TrashSizeText { get { return this.trashSizeText; } set { this.trashSizeText = value; } }
        public System.Boolean CanShowTrashButton { get { return this.canShowTrashButton; } set { this.canShowTrashButton = value; } }


        /// <summary>
        /// Wraps showTrash, which calls GeneralSettingsController.trash directly, with no section
        /// pointer.
        /// </summary>
        public ICommand ShowTrash
        {
            get
            {
                if (this.showTrashCmd == null) { this.showTrashCmd = new CommandHandler(showTrash, true); }
                return this.showTrashCmd;
            }
        }


        /// <summary>
        /// Wraps checkDbIntegrity, which runs Local.dbCheckIntegrity. If the controller or the
        /// Local section is missing, executing the command does nothing.
        /// </summary>
        public ICommand CheckDbIntegrity
        {
            get
            {
                if (this.checkDbIntegrityCmd == null) { this.checkDbIntegrityCmd = new CommandHandler(checkDbIntegrity, true); }
                return this.checkDbIntegrityCmd;
            }
        }


        /// <summary>
        /// Wraps rebuildDbIndexes, which calls Local.dbRebuildIndexes through the same null-checked
        /// path.
        /// </summary>
        public ICommand RebuildDbIndexes
        {
            get
            {
                if (this.rebuildDbIndexesCmd == null) { this.rebuildDbIndexesCmd = new CommandHandler(rebuildDbIndexes, true); }
                return this.rebuildDbIndexesCmd;
            }
        }


        /// <summary>
        /// Wraps startDbDefrag, which calls Local.dbStartDefrag.
        /// </summary>
        public ICommand StartDbDefrag
        {
            get
            {
                if (this.startDbDefragCmd == null) { this.startDbDefragCmd = new CommandHandler(startDbDefrag, true); }
                return this.startDbDefragCmd;
            }
        }


        /// <summary>
        /// Wraps startSortKeysRecomputation, which calls Local.dbStartRecomputeSortKeys.
        /// </summary>
        public ICommand StartSortKeysRecomputation
        {
            get
            {
                if (this.startSortKeysRecomputationCmd == null) { this.startSortKeysRecomputationCmd = new CommandHandler(startSortKeysRecomputation, true); }
                return this.startSortKeysRecomputationCmd;
            }
        }
        // End database properties and methods


        // streaming methods and properties
        public System.Boolean OfflineMode { get { return this.offlineMode; } set { this.offlineMode = value; } }
        /// <summary>
        /// Returns a constant true, whatever the contents of Services or OfflineMode.
        /// </summary>
        public System.Boolean HasOnlineServices { get { return true; } }
        public ObservableCollection<SettingsService> Services { get { return this.services; } set { this.services = value; } }
        /// <summary>
        /// Casts serviceId to the Streaming.Service enum without checking it. Any Int32 converts,
        /// so an id that matches no defined member is still passed to Streaming.login.
        /// </summary>
        public unsafe void login(System.Int32 serviceId) { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.login(lv, (Lorrovan.Streaming.Service)serviceId); GC.KeepAlive(this); } }
        /// <summary>
        /// Uses the same null-checked Streaming path as login, and passes false as the third
        /// argument of Streaming.logout.
        /// </summary>
        public unsafe void logout(System.Int32 serviceId) { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.logout(lv, (Lorrovan.Streaming.Service)serviceId, false); GC.KeepAlive(this); } }
        /// <summary>
        /// Forwards the raw Int32 quality value unchanged. Only serviceId is cast, to the Service
        /// enum.
        /// </summary>
        public unsafe void selectQuality(System.Int32 serviceId, System.Int32 newValue) { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.setServiceQuality(lv, (Lorrovan.Streaming.Service)serviceId, newValue, false); GC.KeepAlive(this); } }
        public unsafe void setAutoplay(System.Int32 serviceId, System.Boolean newValue) { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.setAutoplay(lv, (Lorrovan.Streaming.Service)serviceId, newValue, false); GC.KeepAlive(this); } }
        public unsafe void getVoucher(System.Int32 serviceId) { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.getVoucher(lv, (Lorrovan.Streaming.Service)serviceId); GC.KeepAlive(this); } }
        /// <summary>
        /// Forwards to Streaming.setEditorial, which, unlike setAutoplay, takes no trailing false
        /// argument.
        /// </summary>
        public unsafe void setEditorial(System.Int32 serviceId, System.Boolean newValue) { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.setEditorial(lv, (Lorrovan.Streaming.Service)serviceId, newValue); GC.KeepAlive(this); } }
        public System.String StreamingLastfmConnectedState { get { return this.streamingLastfmConnectedState; } set { this.streamingLastfmConnectedState = value; } }
        public System.String StreamingLastfmUsername { get { return this.streamingLastfmUsername; } set { this.streamingLastfmUsername = value; } }

        /// <summary>
        /// The setter only assigns the field. It raises no change notification and does not start
        /// or stop a Last.fm login.
        /// </summary>
        public System.Boolean StreamingIsLastfmLogging
        {
            get { return this.streamingIsLastfmLogging; } 
            set { 
                this.streamingIsLastfmLogging = value; 
            } 
        }


        /// <summary>
        /// Starts the Last.fm login through the Streaming section. StreamingIsLastfmLogging,
        /// StreamingLastfmUsername and StreamingLastfmConnectedState are not touched here.
        /// </summary>
        public unsafe void streamingLastfmLogin() { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.lastfmLogin(lv); GC.KeepAlive(this); } }
        /// <summary>
        /// Starts the Last.fm logout through the Streaming section.
        /// </summary>
        public unsafe void streamingLastfmLogout() { if (this.m_controller != null) { Lorrovan.Settings.Streaming* lv = GeneralSettingsController.streaming((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Lorrovan.Settings.Streaming.lastfmLogout(lv); GC.KeepAlive(this); } }
        // End streaming methods and properties



        // Appearance methods and properties
        public unsafe System.Boolean DarkMode { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setMainWindowDarkMode(lv, value, false); this.NotifyPropertyChanged("DarkMode"); } } }
        /// <summary>
        /// Unlike SyncAtStart, this setter raises PropertyChanged("LargeFont") after the controller
        /// call instead of calling GC.KeepAlive. The notification fires only when both m_controller
        /// and the Appearance section are non-null. DarkMode uses the same pattern.
        /// </summary>
        public unsafe System.Boolean LargeFont { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setMainWindowLargeFont(lv, value, false); this.NotifyPropertyChanged("LargeFont"); } } }
        public System.Collections.ObjectModel.Collection<System.String> AvailableLanguages { get { return this.availableLanguages; } set { this.availableLanguages = value; } }
        /// <summary>
        /// Casts the language index to UInt64, so it wraps around on negative values in the same
        /// way as LocalCurrentSortOrder. No notification is raised.
        /// </summary>
        public unsafe System.Int32 CurrentLanguage { get => get<int>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setLanguage(lv, (System.UInt64)value, false); GC.KeepAlive(this); } } }
        /// <summary>
        /// Notifies under the same name as the property, so bindings re-read it through
        /// get&lt;bool&gt;() after the controller has applied the change.
        /// </summary>
        public unsafe System.Boolean AppearanceTracksListShowCovers { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setTracklistShowCovers(lv, value, false); this.NotifyPropertyChanged("AppearanceTracksListShowCovers"); } } }
        public unsafe System.Boolean AppearanceSourceListShowExtended { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setSourcelistShowExtended(lv, value, false); this.NotifyPropertyChanged("AppearanceSourceListShowExtended"); } } }
        public System.Collections.ObjectModel.Collection<System.String> AppearanceSourceListStartupViewItems { get { return this.appearanceSourceListStartupViewItems; } set { this.appearanceSourceListStartupViewItems = value; } }
        /// <summary>
        /// Casts the Int32 to SourceListInitialItem without a range check. The cast succeeds for
        /// any value, then the setter notifies the binding.
        /// </summary>
        public unsafe System.Int32 AppearanceSourceListStartupView { get => get<int>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setSourceListStartupItem(lv, (Lorrovan.Data.LibraryPreferences.SourceListInitialItem)value, false); this.NotifyPropertyChanged("AppearanceSourceListStartupView"); } } }


        /// <summary>
        /// Holds the order of the source list as nested SourceListItem objects. Assigning a new
        /// collection raises no notification.
        /// </summary>
        public Collection<SourceListItem> AppearanceSourceListOrder
        {
            get { return this.appearanceSourceListOrder; }
            set { this.appearanceSourceListOrder = value; }
        }


        /// <summary>
        /// Raises PropertyChanged after the update. UseMediaKeysForVolCtrl below does not, so it
        /// follows the non-notifying pattern.
        /// </summary>
        public unsafe System.Boolean UseMediaKeys { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setUseMediaKeys(lv, value, false); this.NotifyPropertyChanged("UseMediaKeys"); } } }
        public unsafe System.Boolean UseMediaKeysForVolCtrl { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setUseMediaKeysForVolCtrl(lv, value, false); GC.KeepAlive(this); } } }
        /// <summary>
        /// Forwards to Appearance.setRemotePairingCodeRequired and raises no change notification.
        /// </summary>
        public unsafe System.Boolean AppearanceRemotePairingCodeRequired { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setRemotePairingCodeRequired(lv, value, false); GC.KeepAlive(this); } } }
        public System.String AppearanceRemoteNbPaired { get { return this.appearanceRemoteNbPaired; } set { this.appearanceRemoteNbPaired = value; } }


        /// <summary>
        /// Wraps appearanceRemoteDisconnectAll, which calls Appearance.remoteDisconnectAll.
        /// AppearanceRemoteNbPaired is not updated by this class afterwards.
        /// </summary>
        public ICommand AppearanceRemoteDisconnectAll
        {
            get
            {
                if (this.appearanceRemoteDisconnectAllCmd == null) { this.appearanceRemoteDisconnectAllCmd = new CommandHandler(appearanceRemoteDisconnectAll, true); }
                return this.appearanceRemoteDisconnectAllCmd;
            }
        }


        public unsafe System.Boolean ScreenSaverDisabled { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.setScreenSaverDisabled(lv, value, false); GC.KeepAlive(this); } } }
        /// <summary>
        /// Calls Appearance.resetWarnings once through the null-checked Appearance path.
        /// </summary>
        public unsafe void resetWarnings() { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.resetWarnings(lv); GC.KeepAlive(this); } }
        /// <summary>
        /// Calls appearanceProductTour directly on the controller, guarded only by the m_controller
        /// null check.
        /// </summary>
        public unsafe void startProductTour() { if (this.m_controller != null) { GeneralSettingsController.appearanceProductTour((GeneralSettingsController*)this.m_controller); GC.KeepAlive(this); } }

        // End appearance methods and properties

        // MY ACCOUNT METHODS AND PROPRERTIES
        public System.String MyAccountPageTitle { get { return this.myAccountPageTitle; } set { this.myAccountPageTitle = value; } }
        /// <summary>
        /// Account status strings are stored only. Nothing in this class formats or refreshes them.
        /// </summary>
        public System.String MyAccountSubscriptionStatus { get { return this.myAccountSubscriptionStatus; } set { this.myAccountSubscriptionStatus = value; } }
        public System.String MyAccountSubscriptionDueDate { get { return this.myAccountSubscriptionDueDate; } set { this.myAccountSubscriptionDueDate = value; } }
        public System.String MyAccountTrialDaysLeft { get { return this.myAccountTrialDaysLeft; } set { this.myAccountTrialDaysLeft = value; } }
        public System.String MyAccountUpdatesVersion { get { return this.myAccountUpdatesVersion; } set { this.myAccountUpdatesVersion = value; } }
        public System.String MyAccountSubscribeButtonTitle { get { return this.myAccountSubscribeButtonTitle; } set { this.myAccountSubscribeButtonTitle = value; } }


        /// <summary>
        /// Wraps the private signOut method, which calls MyAccount.disconnect with false. Like the
        /// other actions, it is skipped when the controller or the MyAccount section is null.
        /// </summary>
        public ICommand SignOut
        {
            get
            {
                if (this.signOutCmd == null) { this.signOutCmd = new CommandHandler(signOut, true); }
                return this.signOutCmd;
            }
        }


        /// <summary>
        /// Calls myAccountOfflineReconnect on the MyAccount section. Its name matches the section
        /// method it forwards to.
        /// </summary>
        public unsafe void myAccountOfflineReconnect() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.myAccountOfflineReconnect(lv); GC.KeepAlive(this); } }
        /// <summary>
        /// Opens the account page through the MyAccount section. Nothing happens without a
        /// controller.
        /// </summary>
        public unsafe void openMyAccount() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.openMyAccount(lv); GC.KeepAlive(this); } }
        public unsafe void openSubscriptionPage() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.openSubscriptionPage(lv); GC.KeepAlive(this); } }
        public System.Boolean MyAccountHasDspOption { get { return false; } }
        public System.String MyAccountDspOptionStatus { get { return null; } }
        public System.Boolean MyAccountShowDspTrialButton { get { return false; } }
        public System.Boolean MyAccountShowDspPurchaseButton { get { return false; } }
        public void startDspTrial() { }
        public void purchaseDspOption() { }
        /// <summary>
        /// Each of the remaining MyAccount actions follows the same fetch-check-call-KeepAlive
        /// sequence.
        /// </summary>
        public unsafe void showForum() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.showForum(lv); GC.KeepAlive(this); } }
        public unsafe void sendSupportEmail() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.sendSupportEmail(lv); GC.KeepAlive(this); } }
        /// <summary>
        /// Forwards the debug-log flag to MyAccount.setDebugLogged.
        /// </summary>
        public unsafe System.Boolean MyAccountDebugLogsEnabled { get => get<bool>(); set { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.setDebugLogged(lv, value, false); GC.KeepAlive(this); } } }

        public System.Collections.ObjectModel.Collection<System.String> MyAccountAppUpdateCheckFrequencies
        {
            get { return this.myAccountAppUpdateCheckFrequencies; }
            set { this.myAccountAppUpdateCheckFrequencies = value; }
        }


        /// <summary>
        /// Passes the Int32 index straight to setAppUpdateCurrentCheckFrequency, with no cast,
        /// unlike the sort-order and language setters.
        /// </summary>
        public unsafe System.Int32 MyAccountAppUpdateCurrentCheckFrequency { get => get<int>(); set { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.setAppUpdateCurrentCheckFrequency(lv, value, false); GC.KeepAlive(this); } } }
        /// <summary>
        /// Calls MyAccount.checkForUpdates with false. The result is not returned here.
        /// </summary>
        public unsafe void checkForUpdates() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.checkForUpdates(lv, false); GC.KeepAlive(this); } }
        /// <summary>
        /// Reads a static controller query that needs no instance. For that reason it still answers
        /// after close() has cleared m_controller.
        /// </summary>
        public System.Boolean HasMqaFeature
        {
            get
            {
            
                System.Boolean result;

            
                // Makes a static call, so no m_controller null check is needed on this path.
                result = GeneralSettingsController.presentationHasMqaFeature();
                

            GC.KeepAlive(this);
            return result;
        }
    }

    
    // END MY ACCOUNT METHODS AND PROPRERTIES




        // other stuff
        private unsafe void signOut() { if (this.m_controller != null) { Lorrovan.Settings.MyAccount* lv = GeneralSettingsController.myAccount((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } MyAccount.disconnect(lv, false); GC.KeepAlive(this); } }
        /// <summary>
        /// Asks the controller directly to show the trash. This is the command behind ShowTrash.
        /// </summary>
        private unsafe void showTrash() { if (this.m_controller != null) { GeneralSettingsController.trash((GeneralSettingsController*)this.m_controller); GC.KeepAlive(this); } }
        /// <summary>
        /// These private actions back the lazily created database commands above. Each fetches the
        /// Local section and returns early when it is null.
        /// </summary>
        private unsafe void checkDbIntegrity() { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.dbCheckIntegrity(lv); GC.KeepAlive(this); } }
        private unsafe void rebuildDbIndexes() { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.dbRebuildIndexes(lv); GC.KeepAlive(this); } }
        private unsafe void startDbDefrag() { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.dbStartDefrag(lv); GC.KeepAlive(this); } }
        private unsafe void startSortKeysRecomputation() { if (this.m_controller != null) { Lorrovan.Settings.Local* lv = GeneralSettingsController.local((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Local.dbStartRecomputeSortKeys(lv); GC.KeepAlive(this); } }
        /// <summary>
        /// Backs AppearanceRemoteDisconnectAll and passes false as the second argument of
        /// remoteDisconnectAll.
        /// </summary>
        private unsafe void appearanceRemoteDisconnectAll() { if (this.m_controller != null) { Lorrovan.Settings.Appearance* lv = GeneralSettingsController.appearance((GeneralSettingsController*)this.m_controller); if (lv == null) { GC.KeepAlive(this); return; } Appearance.remoteDisconnectAll(lv, false); GC.KeepAlive(this); } }
        // End other stuff


        public class SourceListItem : INotifyPropertyChanged
        {

            /// <summary>
            /// The position is kept as a string, not a number, so any ordering by this field
            /// compares text.
            /// </summary>
            private string index;
            private int type;
            private string name;

            /// <summary>
            /// The setters only assign their fields. Bound views see changes only if the caller
            /// then calls NotifyPropertyChanged with the property name.
            /// </summary>
            public string Index
            {
                get { return this.index; }
                set { this.index = value; }
            }

            public int Type
            {
                get { return this.type; }
                set { this.type = value; }
            }

            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }


            /// <summary>
            /// Declared virtual, so a subclass can override the event.
            /// </summary>
            public virtual event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The null-conditional invoke makes raising the event a no-op when there are no
            /// subscribers.
            /// </summary>
            protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                PropertyChanged?.Invoke(sender, e);
            }

            /// <summary>
            /// Raises PropertyChanged with this item as the sender. Callers must pass the exact
            /// property name, such as "Name", for a binding to refresh.
            /// </summary>
            public void NotifyPropertyChanged(string propertyName)
            {
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
