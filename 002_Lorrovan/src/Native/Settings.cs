/*
 * Backs the application's settings pages. Four unmanaged structs (Appearance, Local, Streaming and
 * MyAccount) are each allocated zeroed in native memory by their Create method, and each holds raw
 * pointers to the controller, the library database and the popup controller. Each user choice is
 * written either to the platform's local settings store or to the database's settings table, and
 * the running application is then told about it. Managed objects such as folder lists, server
 * descriptions and a cancellation source live behind GCHandles; Local and Streaming free these in
 * Delete, after which their pointers must not be used. GeneralSettingsController ties the structs
 * to the page: fill copies current lists and texts into the view each time the page is shown, and
 * value reads one setting, falling back to the Defaults table.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Lorrovan.Controller;
using Lorrovan.Controller.Popup;
using Lorrovan.Data;
using Microsoft.Data.Sqlite;
using Stubs.Fingerprinting;
using Stubs.Streaming;
using Type = Lorrovan.View.ModalPopupView.Type;

namespace Lorrovan.Data.LibraryPreferences
{
    // The source-list item opened at start.
    public enum SourceListInitialItem
    {
        /// <summary>
        /// Stored as the member's integer position (0 to 3) by setSourceListStartupItem, and
        /// StartupViewKeys lists the texts in the same order, so reordering the members changes
        /// what stored values mean.
        /// </summary>
        lastView,
        localAlbums,
        localArtists,
        localTracks
    }
}

namespace Lorrovan.Settings
{
    // The settings the application reads from the local settings at start; the core's other settings are in the database.
    public static class LocalSettings
    {
        /// <summary>
        /// Callers read the result with as or is patterns, so a missing value or one of another
        /// type falls to their own default.
        /// </summary>
        public static object get(string key)
        {
            return Windows.Storage.ApplicationData.Current.LocalSettings.Values[key];
        }

        public static void set(string key, object value)
        {
            // A null value removes the key instead of storing null, so a later get sees the key as
            // unset; setLanguage uses this to go back to the system language.
            if (value == null) Windows.Storage.ApplicationData.Current.LocalSettings.Values.Remove(key);
            else Windows.Storage.ApplicationData.Current.LocalSettings.Values[key] = value;
        }

        /// <summary>
        /// Every user-visible text in the settings structs is looked up through here, the same
        /// source the popups use.
        /// </summary>
        public static string text(string key)
        {
            return ModalPopupController.text(key);
        }
    }

    // The Appearance page: theme, font size and language go to the local settings, then the application
    // reloads its skin or restarts; the other options are kept in the database.
    public unsafe struct Appearance
    {
        /// <summary>
        /// Create only copies these pointers in, so the objects they point to must outlive this
        /// struct.
        /// </summary>
        LorrovanControllerImpl* m_impl;
        LibraryDatabase* m_db;
        ModalPopupController* m_popups;

        // Culture names of the languages whose texts the program holds; "" follows the system's.
        public static readonly string[] Languages = { "", "en" };

        // impl is null when the settings run without the application.
        public static Appearance* Create(LorrovanControllerImpl* impl, LibraryDatabase* db, ModalPopupController* popups)
        {
            // AllocZeroed leaves every field null before the assignments; the struct lives outside
            // the managed heap, so the garbage collector neither moves nor frees it.
            Appearance* a = (Appearance*)NativeMemory.AllocZeroed((nuint)sizeof(Appearance));
            a->m_impl = impl;
            a->m_db = db;
            a->m_popups = popups;
            return a;
        }

        /// <summary>
        /// Stores 1 or 0 as a long. value treats anything but a stored long 0 as dark, so a missing
        /// entry reads as dark. Without a controller the choice is only stored.
        /// </summary>
        public static void setMainWindowDarkMode(Appearance* a, bool dark, bool silent)
        {
            LocalSettings.set("DarkMode", dark ? 1L : 0L);
            if (a->m_impl != null) reloadUI(a->m_impl);
        }

        /// <summary>
        /// Stored as a long 1 or 0 like DarkMode, but value reads only a nonzero long as on, so a
        /// missing entry reads as off.
        /// </summary>
        public static void setMainWindowLargeFont(Appearance* a, bool large, bool silent)
        {
            LocalSettings.set("UseLargeFont", large ? 1L : 0L);
            if (a->m_impl != null) reloadUI(a->m_impl);
        }

        /// <summary>
        /// Empty when the key is absent or holds no string, which matches the first entry of
        /// Languages, the system language.
        /// </summary>
        public static string language()
        {
            return LocalSettings.get("ApplicationLanguage") as string ?? "";
        }

        // The language is taken at the next start: the user may restart now.
        public static void setLanguage(Appearance* a, ulong index, bool silent)
        {
            // Returns without effect for an out-of-range index or when the chosen language is
            // already stored, e.g. index 1 ("en") while "en" is set. Index 0 passes null to
            // LocalSettings.set, which removes the key.
            if (index >= (ulong)Languages.Length || Languages[index] == language()) return;
            LocalSettings.set("ApplicationLanguage", Languages[index].Length == 0 ? null : Languages[index]);
            // The popup callback reads only this copied controller pointer. Button 0, the first of
            // the two labels, restarts the application; button 1 does nothing.
            LorrovanControllerImpl* impl = a->m_impl;
            a->m_popups->show(Type.alert, LocalSettings.text("SettingsAppearanceLangRestartTitle"), LocalSettings.text("SettingsAppearanceLangRestartText"),
                new[] { LocalSettings.text("SettingsMyAccountDspRestartNowButton"), LocalSettings.text("SettingsMyAccountDspRestartLaterButton") },
                (button, _) => { if (button == 0 && impl != null) restart(impl); });
        }

        /// <summary>
        /// Only stored in the database; unlike setSourcelistShowExtended, nothing is refreshed
        /// here.
        /// </summary>
        public static void setTracklistShowCovers(Appearance* a, bool show, bool silent) { a->m_db->setSetting("AppearanceTracksListShowCovers", show); }
        public static void setSourcelistShowExtended(Appearance* a, bool extended, bool silent)
        {
            a->m_db->setSetting("AppearanceSourceListShowExtended", extended);
            // When an application runs, the source list redraws its library sections at once.
            if (a->m_impl != null) a->m_impl->sourceListController()->showLibrarySections();
        }
        /// <summary>
        /// The enum is stored as a long, so lastView is 0, which matches its entry in Defaults.
        /// </summary>
        public static void setSourceListStartupItem(Appearance* a, Data.LibraryPreferences.SourceListInitialItem item, bool silent) { a->m_db->setSetting("AppearanceSourceListStartupView", (long)item); }
        public static void setRemotePairingCodeRequired(Appearance* a, bool required, bool silent) { a->m_db->setSetting("AppearanceRemotePairingCodeRequired", required); }

        // Forgets the remotes paired with this computer.
        public static void remoteDisconnectAll(Appearance* a, bool silent) { a->m_db->execute("DELETE FROM settings WHERE key LIKE 'RemotePaired.%'"); }

        /// <summary>
        /// Both media-key setters store their flag and then reapply the pair through
        /// enableMediaKeys, which reads both values back from the database, so the store must come
        /// before the apply.
        /// </summary>
        public static void setUseMediaKeys(Appearance* a, bool use, bool silent)
        {
            a->m_db->setSetting("UseMediaKeys", use);
            a->enableMediaKeys();
        }

        public static void setUseMediaKeysForVolCtrl(Appearance* a, bool use, bool silent)
        {
            a->m_db->setSetting("UseMediaKeysForVolCtrl", use);
            a->enableMediaKeys();
        }

        /// <summary>
        /// Takes effect at once through applyScreenSaver; on systems other than Windows only the
        /// flag is stored.
        /// </summary>
        public static void setScreenSaverDisabled(Appearance* a, bool disabled, bool silent)
        {
            a->m_db->setSetting("ScreenSaverDisabled", disabled);
            applyScreenSaver(disabled);
        }

        // The warnings the user asked not to see again ("HideWarning.<name>" settings) show again.
        public static void resetWarnings(Appearance* a)
        {
            // LIKE matches every key that begins with "HideWarning."; SQLite's LIKE ignores ASCII
            // case, so keys that differ only in case are removed too.
            a->m_db->execute("DELETE FROM settings WHERE key LIKE 'HideWarning.%'");
        }

        // Applies the media keys and screen-saver options kept in the database (at start and on change).
        public void apply()
        {
            // Unlike the static setters, this is called on an instance. When the settings were
            // never set, media keys default to on and their volume control to off, as in Defaults.
            enableMediaKeys();
            applyScreenSaver(m_db->setting("ScreenSaverDisabled", false));
        }

        void enableMediaKeys()
        {
            // Without a controller this does nothing, so media-key changes made then are only kept
            // in the database.
            if (m_impl != null) enableMediaKeys(m_impl, m_db->setting("UseMediaKeys", true), m_db->setting("UseMediaKeysForVolCtrl", false));
        }

        /// <summary>
        /// Each of these three forwarders invokes an optional application callback; ?.Invoke skips
        /// a callback that is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void enableMediaKeys(LorrovanControllerImpl* impl, bool use, bool volume) { impl->app().EnableMediaKeys?.Invoke(use, volume); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void reloadUI(LorrovanControllerImpl* impl) { impl->app().ReloadUI?.Invoke(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void restart(LorrovanControllerImpl* impl) { impl->app().RestartApplication?.Invoke(); }

        /// <summary>
        /// Win32 call that sets the calling thread's execution state; applyScreenSaver reaches it
        /// only on Windows.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern uint SetThreadExecutionState(uint flags);

        // Keeps the display on (no screen saver) while the program runs, or gives it back to the system.
        static void applyScreenSaver(bool disabled)
        {
            // OperatingSystem.IsWindows keeps other systems from calling into kernel32; the call's
            // return value is ignored.
            if (OperatingSystem.IsWindows()) SetThreadExecutionState(disabled ? 0x80000002u : 0x80000000u);
        }
    }

    // The Local page: the library's folders and its database file.
    public unsafe struct Local
    {
        LorrovanControllerImpl* m_impl;
        LibraryDatabase* m_db;
        ModalPopupController* m_popups;
        /// <summary>
        /// Holds the ObservableCollection the view binds to; reloadFolders clears and refills this
        /// same instance, so bindings stay attached.
        /// </summary>
        GCHandle m_folders;
        GCHandle m_fingerprinting;              // CancellationTokenSource of the fingerprinting run: the settings' end stops it
        int m_fingerprinted, m_toFingerprint;   // the run's progress: tracks looked up, of how many (0 when none runs)

        public static Local* Create(LorrovanControllerImpl* impl, LibraryDatabase* db, ModalPopupController* popups)
        {
            Local* l = (Local*)NativeMemory.AllocZeroed((nuint)sizeof(Local));
            l->m_impl = impl;
            l->m_db = db;
            l->m_popups = popups;
            l->m_folders = GCHandle.Alloc(new ObservableCollection<View.SettingsFolderItem>());
            l->m_fingerprinting = GCHandle.Alloc(new CancellationTokenSource());
            // Fills the folder list from the database before the page first shows it.
            l->reloadFolders();
            return l;
        }

        public static void Delete(Local* l)
        {
            // Cancels the fingerprinting run before freeing its handle, so any progress update
            // already posted to the UI thread sees the token and is dropped.
            l->m_folders.Free();
            ((CancellationTokenSource)l->m_fingerprinting.Target).Cancel();
            l->m_fingerprinting.Free();
            NativeMemory.Free(l);
        }

        // The library's folders as the settings list them.
        public ObservableCollection<View.SettingsFolderItem> folders()
        {
            // Returns the one collection created in Create, not a copy.
            return (ObservableCollection<View.SettingsFolderItem>)m_folders.Target;
        }

        void reloadFolders()
        {
            ObservableCollection<View.SettingsFolderItem> list = folders();
            // Clears and then refills the list in database order; each change raises its own
            // collection notification.
            list.Clear();
            foreach (string path in m_db->folders()) list.Add(new View.SettingsFolderItem { Path = path });
        }

        // Adds the folder to the library and scans it; a folder that no longer exists is not added.
        public void addFolder(string path)
        {
            // Existence is checked before the database is touched, and a missing folder only
            // produces an alert.
            if (!Directory.Exists(path))
            {
                m_popups->showAlert(LocalSettings.text("SettingsLibFoldersTitle"), LocalSettings.text("LocalLibrarySyncFolderNotExistError"));
                return;
            }
            m_db->addFolder(path);
            reloadFolders();
        }

        // Takes the folder and its tracks out of the library (the files stay).
        public void removeFolder(string path)
        {
            // Reloads the list after the database change so the page follows it.
            m_db->removeFolder(path);
            reloadFolders();
        }

        public void syncFolder(string path)
        {
            // The folder list is not reloaded here, since a rescan leaves the set of folders
            // unchanged.
            m_db->rescanFolder(path);
        }

        // How many tracks the library's trash holds, as the page tells it.
        public string trashText()
        {
            // Picks one of three texts: 0 gives the empty text, 1 the singular one, and any other
            // count the plural format, e.g. 7 fills the placeholder with 7.
            int count = m_db->trashTracks().Count;
            return count == 0 ? LocalSettings.text("SettingsLibTrashEmpty") : count == 1 ? LocalSettings.text("SettingsLibTrash1Track")
                : string.Format(CultureInfo.CurrentCulture, LocalSettings.text("SettingsLibTrashTracks"), count);
        }

        // Rescans every folder when the user asked for it at start.
        public void syncAtStart()
        {
            // Off by default; when on, the folders are rescanned one after another in database
            // order.
            if (!m_db->setting("SyncAtStart", false)) return;
            foreach (string path in m_db->folders()) m_db->rescanFolder(path);
        }

        // Copies the database (the library and the settings it keeps) into a backup file.
        public bool backup(string file)
        {
            try
            {
                // Any existing target is deleted first, so the backup starts from an empty file
                // instead of merging into an old database; File.Delete does nothing when the file
                // is absent.
                File.Delete(file);
                // BackupDatabase copies the live connection's database into the new file while the
                // library stays open; the using block closes the target before the alert is shown.
                using (SqliteConnection target = open(file, SqliteOpenMode.ReadWriteCreate)) m_db->connection().BackupDatabase(target);
                m_popups->showAlert(LocalSettings.text("SettingsLocalBackupTitle"), LocalSettings.text("SettingsLocalBackupCompleteText"));
                return true;
            }
            catch (Exception e) when (e is SqliteException || e is IOException || e is UnauthorizedAccessException)
            {
                // Only SQLite, I/O and access errors are turned into this alert and a false
                // result; other exceptions propagate to the caller.
                m_popups->showAlert(LocalSettings.text("SettingsLocalBackupTitle"), LocalSettings.text("SettingsLocalBackupErrorText") + "\n" + e.Message);
                return false;
            }
        }

        // Replaces the library by the one of a backup file.
        public bool restore(string file)
        {
            try
            {
                using (SqliteConnection source = open(file, SqliteOpenMode.ReadOnly))
                {
                    // ExecuteScalar throws a SqliteException when either table is missing, and
                    // that lands in the catch before the live database is touched.
                    new SqliteCommand("SELECT COUNT(*) FROM folders, tracks", source).ExecuteScalar(); // a database without the library's tables is no backup
                    // Copies the backup over the live database through the live connection,
                    // replacing its contents in place.
                    source.BackupDatabase(m_db->connection());
                }
                // Runs only after a successful copy, so the folder list shows the restored
                // library.
                reloadFolders();
                if (m_impl != null) m_impl->libraryRestored();
                m_popups->showAlert(LocalSettings.text("SettingsLocalRestoreTitle"), LocalSettings.text("SettingsLocalRestoreSuccess"));
                return true;
            }
            catch (SqliteException e)
            {
                // Only SqliteException is caught here; any other error propagates to the caller.
                m_popups->showAlert(LocalSettings.text("SettingsLocalRestoreTitle"), LocalSettings.text("SettingsLocalRestoreErrorText") + "\n" + e.Message);
                return false;
            }
        }

        static SqliteConnection open(string file, SqliteOpenMode mode)
        {
            // With pooling off, disposing the connection closes the file at once instead of
            // keeping it open in a pool.
            SqliteConnection c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Mode = mode, Pooling = false }.ToString());
            c.Open();
            return c;
        }

        // The database moves to the new file, used from now on and from the next start.
        public void setDatabasePath(string file)
        {
            // The copy must succeed first; on failure backup has already shown its error, and
            // nothing else changes.
            if (!backup(file)) return;
            // The new path is stored for later starts, and the database then switches to the copy,
            // so later writes go to the new file while the old one stays as it was.
            LocalSettings.set("DatabasePath", file);
            m_db->open(file);
            LorrovanControllerImpl* impl = m_impl;
            m_popups->show(Type.alert, LocalSettings.text("DbMoveRestartTitle"), LocalSettings.text("DbMoveRestartText"),
                new[] { LocalSettings.text("SettingsMyAccountDspRestartNowButton"), LocalSettings.text("SettingsMyAccountDspRestartLaterButton") },
                (button, _) => { if (button == 0 && impl != null) Appearance.restart(impl); });
        }

        /// <summary>
        /// These four setters only write their flag to the database.
        /// </summary>
        public static void setSyncAtStart(Local* l, bool sync, bool silent) { l->m_db->setSetting("SyncAtStart", sync); }
        public static void setRetrieveMissingMetadata(Local* l, bool retrieve, bool silent) { l->m_db->setSetting("LocalSetMissingMetadata", retrieve); }
        public static void setFpExtractorStoreMbid(Local* l, bool store, bool silent) { l->m_db->setSetting("StoreFingerprintInMbid", store); }
        public static void setDynamicsMenuStartScanAtStart(Local* l, bool scan, bool silent) { l->m_db->setSetting("RgAnalysisAtStart", scan); }

        // Looks each library track without MusicBrainz id up in the fingerprint service, whose catalogue is the tracks that have one.
        // An id found is kept in the library, and written into the file when StoreFingerprintInMbid says so. The look-ups run off
        // the UI thread (at once when the settings run without one); the page shows their progress.
        public static void analyzeNoMbid(Local* l)
        {
            // While a run is in progress, m_toFingerprint is above zero and a second call returns
            // at once.
            if (l->m_toFingerprint > 0) return;
            List<Track> tracks = l->m_db->tracks();
            // An empty string, not null, marks a missing id. The service receives only the tracks
            // that have an id, as path, duration and id.
            List<Track> missing = tracks.Where(t => t.mbid == "").ToList();
            FingerprintService service = new FingerprintService(tracks.Where(t => t.mbid != "").Select(t => (t.path, t.duration, t.mbid)));
            bool store = l->m_db->setting("StoreFingerprintInMbid", false);
            // Every run uses the same token, and within the code shown only Delete cancels it.
            CancellationTokenSource cancel = (CancellationTokenSource)l->m_fingerprinting.Target;
            // Captured on the calling thread; when it is null there is no UI context, and the work
            // runs inline.
            SynchronizationContext ui = SynchronizationContext.Current;
            (l->m_fingerprinted, l->m_toFingerprint) = (0, missing.Count);
            Action run = () =>
            {
                // TakeWhile checks the token before each track, so cancelling stops the loop
                // between look-ups, not during one.
                foreach (Track t in missing.TakeWhile(_ => !cancel.IsCancellationRequested))
                {
                    string mbid = null;
                    try
                    {
                        // A null id means no match. The file is tagged only when an id was found
                        // and storing is on.
                        mbid = service.lookup(t.path, t.duration);
                        if (mbid != null && store) writeMbid(t.path, mbid);
                    }
                    catch (Exception e) when (Controller.Editor.TrackTags.unusable(e)) { }
                    // Without a UI context the result is applied directly. Otherwise it is posted
                    // to the UI thread and dropped there if cancelled meanwhile. If the lookup
                    // succeeded but the write failed with an exception that unusable accepts, the
                    // found id is still kept.
                    if (ui == null) l->fingerprinted(t.id, mbid);
                    else ui.Post(_ => { if (!cancel.IsCancellationRequested) l->fingerprinted(t.id, mbid); }, null);
                }
            };
            // Task.Run moves the loop off the UI thread; inline, the call returns only after every
            // look-up.
            if (ui == null) run(); else Task.Run(run);
        }

        static void writeMbid(string path, string mbid)
        {
            using TagLib.File f = TagLib.File.Create(path);
            // TagLib puts the id in the file's tag, and Save writes the file back.
            f.Tag.MusicBrainzTrackId = mbid;
            f.Save();
        }

        // A track looked up: the id found is kept, and the page shows the progress (at the end, the tracks still without id).
        void fingerprinted(long trackId, string mbid)
        {
            if (mbid != null) m_db->setTrackMbid(trackId, mbid);
            // Every track counts, whether found or not. With 3 missing tracks, the third call
            // makes m_fingerprinted 3, equal to the total, so m_toFingerprint drops to 0, which
            // empties the progress text and allows a new run.
            if (++m_fingerprinted == m_toFingerprint) m_toFingerprint = 0;
            // Signals the controller once per track that the settings changed.
            if (m_impl != null) m_impl->generalSettingsChanged();
        }

        // What the page tells of the tracks without MusicBrainz id, and of the fingerprinting run while it goes on.
        public string noMbidText()
        {
            // The count comes straight from the database, so tracks drop out of it as each found
            // id is stored.
            return string.Format(CultureInfo.CurrentCulture, LocalSettings.text("SettingsLocalMetadataNoMbidTracks"), m_db->scalar("SELECT COUNT(*) FROM tracks WHERE mbid = ''"));
        }

        public string fingerprintingText()
        {
            // Empty while no run is in progress; e.g. 4 of 10 gives the progress text followed by
            // "4 / 10".
            return m_toFingerprint == 0 ? "" : LocalSettings.text("ProgressFingerprinting") + " " + m_fingerprinted + " / " + m_toFingerprint;
        }

        // "ok" when the database is sound, else SQLite's list of faults.
        public static string dbCheckIntegrity(Local* l)
        {
            // The first row of integrity_check is read as a string with the invariant culture. For
            // a sound database it is exactly "ok", and the alert then shows the page's own text,
            // while the raw result is still returned.
            string result = Convert.ToString(l->m_db->scalar("PRAGMA integrity_check"), CultureInfo.InvariantCulture);
            l->m_popups->showAlert(LocalSettings.text("SettingsCheckDbIntegrityTitle"), result == "ok" ? LocalSettings.text("SettingsDbIntegrityOkText") : result);
            return result;
        }

        public static void dbRebuildIndexes(Local* l)
        {
            // Without a name, REINDEX rebuilds every index in the database; the alert follows once
            // it returns.
            l->m_db->execute("REINDEX");
            l->m_popups->showAlert(LocalSettings.text("SettingsReindexingDbTitle"), LocalSettings.text("SettingsReindexDone"));
        }

        // Rewrites the database file without its free pages.
        public static void dbStartDefrag(Local* l)
        {
            // VACUUM runs on the library's own connection and returns only after the file is
            // rewritten.
            l->m_db->execute("VACUUM");
            l->m_popups->showAlert(LocalSettings.text("SettingsDefragDbTitle"), LocalSettings.text("SettingsDefragDoneText"));
        }

        // The lists sort names by their collated form, kept in the indexes: they are computed again.
        public static void dbStartRecomputeSortKeys(Local* l)
        {
            // Given a collation name, REINDEX rebuilds only the indexes that use the NOCASE
            // collation.
            l->m_db->execute("REINDEX NOCASE");
            l->m_popups->showAlert(LocalSettings.text("SettingsSortKeysRecomputePopupTitle"), LocalSettings.text("SettingsSortKeysRecomputePopupText"));
        }
    }

    // The Streaming page: the accounts of the streaming services and of Last.fm, and each service's options.
    public unsafe struct Streaming
    {
        LorrovanControllerImpl* m_impl;
        LibraryDatabase* m_db;
        ModalPopupController* m_popups;
        /// <summary>
        /// Observable list bound by the page, with one item per server at the matching index.
        /// </summary>
        GCHandle m_services;
        /// <summary>
        /// The streaming servers, indexed by the integer value of the Service enum, so their order
        /// must match that enum.
        /// </summary>
        GCHandle m_servers;
        /// <summary>
        /// Last.fm is kept apart from the servers, so it does not appear in the services list.
        /// </summary>
        GCHandle m_lastfm;

        public static Streaming* Create(LorrovanControllerImpl* impl, LibraryDatabase* db, ModalPopupController* popups)
        {
            Streaming* s = (Streaming*)NativeMemory.AllocZeroed((nuint)sizeof(Streaming));
            s->m_impl = impl;
            s->m_db = db;
            s->m_popups = popups;
            // Each server's qualities are listed lowest first, and refresh defaults the selection
            // to the last one.
            s->m_servers = GCHandle.Alloc(new[]
            {
                new StreamingServer("Qobuz", new[] { "MP3 320 kbps", "CD 16-bit / 44.1 kHz", "Hi-Res 24-bit / 96 kHz", "Hi-Res 24-bit / 192 kHz" }),
                new StreamingServer("TIDAL", new[] { "Normal", "High", "HiFi", "Max" }),
                new StreamingServer("HighResAudio", new[] { "Hi-Res" })
            });
            s->m_lastfm = GCHandle.Alloc(new StreamingServer("Last.fm", new string[0]));
            ObservableCollection<View.SettingsService> services = new ObservableCollection<View.SettingsService>();
            // Item i describes server i; that index links the list, the server array and the
            // Service value.
            for (int i = 0; i < s->servers().Length; i++) services.Add(new View.SettingsService(i));
            s->m_services = GCHandle.Alloc(services);
            // Each item starts filled from the stored settings.
            foreach (View.SettingsService service in services) s->refresh(service);
            return s;
        }

        public static void Delete(Streaming* s)
        {
            // Frees the three handles and then the struct itself; the pointer must not be used
            // afterwards.
            s->m_services.Free();
            s->m_servers.Free();
            s->m_lastfm.Free();
            NativeMemory.Free(s);
        }

        StreamingServer[] servers() { return (StreamingServer[])m_servers.Target; }

        StreamingServer lastfm() { return (StreamingServer)m_lastfm.Target; }

        public ObservableCollection<View.SettingsService> services() { return (ObservableCollection<View.SettingsService>)m_services.Target; }

        /// <summary>
        /// Keys look like "Streaming.1.Quality" for the service whose value is 1, so each service's
        /// settings are separate rows.
        /// </summary>
        static string key(Lorrovan.Streaming.Service service, string name) { return "Streaming." + (int)service + "." + name; }

        /// <summary>
        /// Signed in means a stored session string exists; logout deletes it.
        /// </summary>
        public bool isConnected(Lorrovan.Streaming.Service service) { return m_db->setting(key(service, "Session"), (string)null) != null; }

        // The albums, tracks and playlists the signed-in account can play, as its server lists them.
        public string[] catalogue(Lorrovan.Streaming.Service service) { return servers()[(int)service].catalogue(m_db->setting(key(service, "Session"), (string)null)); }

        public bool anyConnected()
        {
            // Stops at the first server that has a session, and returns false when none has one.
            for (int i = 0; i < servers().Length; i++) if (isConnected((Lorrovan.Streaming.Service)i)) return true;
            return false;
        }

        // Shows the service's account and options as kept.
        void refresh(View.SettingsService item)
        {
            // ServiceId serves both as the index into the server array and as the Service value.
            Lorrovan.Streaming.Service service = (Lorrovan.Streaming.Service)item.ServiceId;
            StreamingServer server = servers()[item.ServiceId];
            item.Name = server.Name;
            item.SelectableQualities = new List<string>(server.Qualities);
            item.IsConnected = isConnected(service);
            // UserName shows the stored session string itself, and is null when signed out.
            item.UserName = m_db->setting(key(service, "Session"), (string)null);
            item.ConnectedState = LocalSettings.text(item.IsConnected ? "SettingsStreamingConnected" : "SettingsStreamingDisconnected");
            // Quality defaults to the last index, so with four choices it is 3. The stored long is
            // cast to int.
            item.SelectedQuality = (int)m_db->setting(key(service, "Quality"), (long)server.Qualities.Length - 1);
            item.Autoplay = m_db->setting(key(service, "Autoplay"), true);
            item.Editorial = m_db->setting(key(service, "Editorial"), true);
            // An empty property name tells bindings that every property changed, so one
            // notification covers all the assignments above.
            item.NotifyPropertyChanged(string.Empty);
        }

        // Asks the account's name and password in the login popup, then signs in to the service.
        public static void login(Streaming* s, Lorrovan.Streaming.Service service)
        {
            // The popup's fields are reset before it is shown so an earlier entry is not reused;
            // the callback passes true to loginAnswered only for button 0.
            View.ModalPopupView v = s->m_popups->view();
            v.StreamingServiceId = (int)service;
            v.UserName = "";
            v.UserPassword = null;
            s->m_popups->show(Type.streamingLogin, s->servers()[(int)service].Name, LocalSettings.text("SettingsStrmLoginTitle"),
                new[] { LocalSettings.text("OkButton"), LocalSettings.text("CancelButton") }, (button, _) => s->loginAnswered(service, button == 0));
        }

        void loginAnswered(Lorrovan.Streaming.Service service, bool confirmed)
        {
            View.ModalPopupView v = m_popups->view();
            // The server is asked only when the user confirmed. A null session means cancelled or
            // failed, and then nothing is stored, so an earlier session survives a failed login.
            string session = confirmed ? servers()[(int)service].login(v.UserName, password(v)) : null;
            if (session != null) m_db->setSetting(key(service, "Session"), session);
            View.SettingsService item = services()[(int)service];
            item.IsLogging = false;
            refresh(item);
            // The failure alert appears only for a confirmed attempt; cancelling shows nothing.
            if (confirmed && session == null) m_popups->showAlert(LocalSettings.text("SettingsStrmLoginFailed"), LocalSettings.text("ErrorLoginStreamingService"));
        }

        static string password(View.ModalPopupView v)
        {
            // The password is read back as a plain string through NetworkCredential's Password
            // property; when there is none, an empty string is used.
            return v.UserPassword == null ? "" : new NetworkCredential("", v.UserPassword).Password;
        }

        public static void logout(Streaming* s, Lorrovan.Streaming.Service service, bool silent)
        {
            // The key is passed as a bound parameter. Deleting the session row is what signs the
            // account out, and the item is then redrawn.
            s->m_db->execute("DELETE FROM settings WHERE key = $k", ("$k", key(service, "Session")));
            s->refresh(s->services()[(int)service]);
        }

        /// <summary>
        /// Each option setter stores its value under the service's key and then refreshes that
        /// service's item.
        /// </summary>
        public static void setServiceQuality(Streaming* s, Lorrovan.Streaming.Service service, int quality, bool silent) { s->m_db->setSetting(key(service, "Quality"), (long)quality); s->refresh(s->services()[(int)service]); }
        public static void setAutoplay(Streaming* s, Lorrovan.Streaming.Service service, bool autoplay, bool silent) { s->m_db->setSetting(key(service, "Autoplay"), autoplay); s->refresh(s->services()[(int)service]); }
        public static void setEditorial(Streaming* s, Lorrovan.Streaming.Service service, bool editorial) { s->m_db->setSetting(key(service, "Editorial"), editorial); s->refresh(s->services()[(int)service]); }

        // A trial voucher of the service: the server gives one, or the user is told it has none.
        public static void getVoucher(Streaming* s, Lorrovan.Streaming.Service service)
        {
            // A null voucher means the server gave none; otherwise the voucher text itself becomes
            // the alert's body.
            string voucher = s->servers()[(int)service].voucher();
            if (voucher == null) s->m_popups->showAlert(LocalSettings.text("VoucherUnableToRetrieveTitle"), LocalSettings.text("VoucherUnableToRetrieveText"));
            else s->m_popups->showAlert(LocalSettings.text("VoucherRetrievedTitle"), voucher);
        }

        /// <summary>
        /// Null when not signed in to Last.fm; fill turns that into the disconnected text.
        /// </summary>
        public string lastfmUser() { return m_db->setting("Lastfm.Session", (string)null); }

        // Last.fm signs in through the same popup; done tells the page the answer.
        public static void lastfmLogin(Streaming* s, Action done)
        {
            // The popup has a title but no message. The result is handled inline, not through
            // loginAnswered, and done runs whatever the outcome, including after Cancel.
            s->m_popups->view().UserName = "";
            s->m_popups->view().UserPassword = null;
            s->m_popups->show(Type.streamingLogin, LocalSettings.text("SettingsLastfmLoginTitle"), null,
                new[] { LocalSettings.text("OkButton"), LocalSettings.text("CancelButton") }, (button, _) =>
                {
                    View.ModalPopupView v = s->m_popups->view();
                    string session = button == 0 ? s->lastfm().login(v.UserName, password(v)) : null;
                    if (session != null) s->m_db->setSetting("Lastfm.Session", session);
                    if (button == 0 && session == null) s->m_popups->showAlert(LocalSettings.text("SettingsStrmLoginFailed"), LocalSettings.text("ErrorLoginLastfm"));
                    done?.Invoke();
                });
        }

        public static void lastfmLogin(Streaming* s)
        {
            LorrovanControllerImpl* impl = s->m_impl;
            // Without a controller done is null, which the popup callback skips through ?.Invoke.
            lastfmLogin(s, impl == null ? null : () => impl->generalSettingsChanged());
        }

        public static void lastfmLogout(Streaming* s)
        {
            // Removes only the Last.fm session row, then tells the controller the settings
            // changed.
            s->m_db->execute("DELETE FROM settings WHERE key = 'Lastfm.Session'");
            if (s->m_impl != null) s->m_impl->generalSettingsChanged();
        }
    }

    // The My account page: the account's sign-in, help, debug logs and updates.
    public unsafe struct MyAccount
    {
        LorrovanControllerImpl* m_impl;
        LibraryDatabase* m_db;
        ModalPopupController* m_popups;

        public const string AccountPageUrl = "https://www.renvenia.com/studio/account";
        public const string ForumUrl = "https://community.renvenia.com/studio";
        public const string DownloadPageUrl = "https://www.renvenia.com/studio/download";
        public const string SupportAddress = "support@renvenia.com";

        public static MyAccount* Create(LorrovanControllerImpl* impl, LibraryDatabase* db, ModalPopupController* popups)
        {
            MyAccount* m = (MyAccount*)NativeMemory.AllocZeroed((nuint)sizeof(MyAccount));
            m->m_impl = impl;
            m->m_db = db;
            m->m_popups = popups;
            return m;
        }

        // "Signed in", or "Signed out" with the reason of the last sign-in answer.
        public static string status(AppController* app)
        {
            if (app->isSignedIn()) return LocalSettings.text("SettingsMyAccountStatusActive");
            // Trim drops the trailing space when signInError gives an empty string, so the result
            // is then just the signed-out text.
            return (LocalSettings.text("SettingsMyAccountSignedOut") + " " + app->signInError()).Trim();
        }

        // Copied to the clipboard and joined to the support e-mail.
        public static string debugInfo()
        {
            // One line each for the program and its version, the operating system and
            // architecture, the .NET runtime, the UI culture and the device id.
            return "Renvenia Studio " + AppController.appVersion() + "\n" + RuntimeInformation.OSDescription + " " + RuntimeInformation.OSArchitecture
                + "\n" + RuntimeInformation.FrameworkDescription + "\n" + CultureInfo.CurrentUICulture.Name + "\nDevice " + AppController.hardwareUuid();
        }

        // Where the program writes its log (AppController.logException).
        public static string logFolder()
        {
            // A folder under the user's desktop; openLogFolder creates it on demand.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Lorrovan", "Log");
        }

        /// <summary>
        /// Does nothing without a controller.
        /// </summary>
        public static void myAccountOfflineReconnect(MyAccount* m) { if (m->m_impl != null) m->m_impl->requestSignIn(); }
        public static void openMyAccount(MyAccount* m) { AppController.openUrl(AccountPageUrl); }
        public static void openSubscriptionPage(MyAccount* m) { AppController.openUrl(AppController.SubscriptionPageUrl); }
        public static void showForum(MyAccount* m) { AppController.openUrl(ForumUrl); }
        /// <summary>
        /// EscapeDataString encodes the line breaks and spaces, so the whole debug text travels as
        /// one query value in the mail body.
        /// </summary>
        public static void sendSupportEmail(MyAccount* m) { AppController.openUrl("mailto:" + SupportAddress + "?body=" + Uri.EscapeDataString(debugInfo())); }
        public static void checkForUpdates(MyAccount* m, bool silent) { AppController.openUrl(DownloadPageUrl); }
        /// <summary>
        /// The frequency is an index into UpdateFrequencyKeys, stored as a long.
        /// </summary>
        public static void setAppUpdateCurrentCheckFrequency(MyAccount* m, int frequency, bool silent) { m->m_db->setSetting("MyAccountAppUpdateCurrentCheckFrequency", (long)frequency); }

        // While on, the program writes each of its errors into the log folder.
        public static void setDebugLogged(MyAccount* m, bool logged, bool silent)
        {
            m->m_db->setSetting("MyAccountDebugLogsEnabled", logged);
            // Turning logging on writes one entry with the debug info at once through
            // logException; turning it off only stores the flag.
            if (logged) AppController.logException(new Exception("Debug logs started\n" + debugInfo()));
        }

        public static void openLogFolder()
        {
            // CreateDirectory does nothing when the folder exists, so the folder is there before
            // it is opened.
            Directory.CreateDirectory(logFolder());
            AppController.openUrl(logFolder());
        }

        // Signs the account out once the user confirms.
        public static void disconnect(MyAccount* m, bool silent)
        {
            // Only the controller pointer reaches the callback. Button 0 signs out; Cancel, or
            // having no controller, leaves the account as it is.
            LorrovanControllerImpl* impl = m->m_impl;
            m->m_popups->show(Type.alert, LocalSettings.text("SettingsMyAccountDisconnect"), LocalSettings.text("SettingsMyAccountDisconnectConfirm"),
                new[] { LocalSettings.text("OkButton"), LocalSettings.text("CancelButton") }, (button, _) => { if (button == 0 && impl != null) impl->signOut(); });
        }
    }
}

namespace Lorrovan.Controller.Item
{
    // The settings page of the main stack: its Audio page (the audio settings' view) and the Local, Streaming,
    // Appearance and My account pages, which act on the settings the root holds.
    public unsafe struct GeneralSettingsController
    {
        /// <summary>
        /// The item state the main stack works with. As the first field it shares the struct's
        /// address, so an item pointer can be cast back to this controller.
        /// </summary>
        MainItemController m_item;
        LorrovanControllerImpl* m_impl;

        // Where each value the page shows starts when the user never set it.
        static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            ["AppearanceTracksListShowCovers"] = true, ["AppearanceSourceListShowExtended"] = true, ["AppearanceSourceListStartupView"] = 0,
            ["UseMediaKeys"] = true, ["UseMediaKeysForVolCtrl"] = false, ["AppearanceRemotePairingCodeRequired"] = true, ["ScreenSaverDisabled"] = false,
            ["SyncAtStart"] = false, ["LocalSetMissingMetadata"] = false, ["StoreFingerprintInMbid"] = false, ["RgAnalysisAtStart"] = false,
            ["LocalCurrentSortOrder"] = 0, ["MyAccountDebugLogsEnabled"] = false, ["MyAccountAppUpdateCurrentCheckFrequency"] = 0
        };

        /// <summary>
        /// These arrays are indexed by the stored values, e.g. sort order 1 is the descending text.
        /// </summary>
        static readonly string[] SortOrderKeys = { "SettingsSortOrderAscending", "SettingsSortOrderDescending" };
        /// <summary>
        /// Listed in the order of SourceListInitialItem's members.
        /// </summary>
        static readonly string[] StartupViewKeys = { "SettingsAppearanceSourceListStartupViewLastView", "SettingsAppearanceSourceListStartupViewLocalAlbums",
            "SettingsAppearanceSourceListStartupViewLocalArtists", "SettingsAppearanceSourceListStartupViewLocalTracks" };
        static readonly string[] UpdateFrequencyKeys = { "SettingsMyAccountUpdateDaily", "SettingsMyAccountUpdateWeekly", "SettingsMyAccountUpdateMonthly" };
        // The library's sections, in the source list's order unless the user reordered them.
        static readonly string[] SectionKeys = { "SourceListAlbums", "SourceListArtists", "SourceListTracks", "SourceListGenres", "SourceListFoldersView" };

        // tab: the page shown first (GeneralSettingsView.mainTabType); audioPage: the Audio page's view, null when there is none.
        // The page takes the settings' values each time it is shown.
        public static GeneralSettingsController* Create(LorrovanControllerImpl* impl, int tab, View.MainStackItemView audioPage)
        {
            // Allocated in native memory. The view receives a pointer to this struct and is kept
            // alive by a GCHandle in the item.
            GeneralSettingsController* c = (GeneralSettingsController*)NativeMemory.AllocZeroed((nuint)sizeof(GeneralSettingsController));
            c->m_impl = impl;
            View.GeneralSettingsView view = new View.GeneralSettingsView(c) { SelectedTab = tab, AudioDeviceSelectionView = audioPage };
            c->m_item.m_view = GCHandle.Alloc(view);
            // Function pointers the main stack calls: close closes the view, and pageShown refills
            // it.
            c->m_item.close = &close;
            c->m_item.pageShown = &pageShown;
            return c;
        }

        static void close(MainItemController* item)
        {
            ((View.GeneralSettingsView)item->view()).close();
        }

        /// <summary>
        /// Refills the page each time it comes into view, so values changed elsewhere are shown.
        /// </summary>
        static void pageShown(MainItemController* item, Stack.MainStackController* stack)
        {
            ((GeneralSettingsController*)item)->fill();
        }

        public View.GeneralSettingsView view()
        {
            return (View.GeneralSettingsView)m_item.view();
        }

        static string text(string key) { return Lorrovan.Settings.LocalSettings.text(key); }

        /// <summary>
        /// Looks the keys up in order, so each text's position matches the stored index value.
        /// </summary>
        static Collection<string> texts(string[] keys)
        {
            Collection<string> list = new Collection<string>();
            foreach (string key in keys) list.Add(text(key));
            return list;
        }

        // Gives the page the settings' lists and texts as they are now.
        public void fill()
        {
            View.GeneralSettingsView v = view();
            Data.LibraryDatabase* db = m_impl->database();
            v.Folders = m_impl->settingsLocal()->folders();
            v.LocalAvailableSortOrders = texts(SortOrderKeys);
            v.DatabasePath = db->path();
            v.TrashSizeText = m_impl->settingsLocal()->trashText();
            // The trash button shows only when the trash holds at least one track.
            v.CanShowTrashButton = db->trashTracks().Count > 0;
            v.NumTracksWithNoMbid = m_impl->settingsLocal()->noMbidText();
            v.LocalAudioFingerprintingProgress = m_impl->settingsLocal()->fingerprintingText();
            v.Services = m_impl->settingsStreaming()->services();
            string lastfmUser = m_impl->settingsStreaming()->lastfmUser();
            v.StreamingLastfmUsername = lastfmUser;
            v.StreamingLastfmConnectedState = text(lastfmUser != null ? "SettingsStreamingConnected" : "SettingsStreamingDisconnected");
            // Clears the Last.fm logging flag each time the page is shown.
            v.StreamingIsLastfmLogging = false;
            v.AvailableLanguages = new Collection<string>();
            // Position i matches Languages[i]: the empty name shows the system-language text, and
            // the others their native name, e.g. "en" gives English.
            foreach (string name in Lorrovan.Settings.Appearance.Languages) v.AvailableLanguages.Add(name.Length == 0 ? text("SettingsLanguageSystem") : CultureInfo.GetCultureInfo(name).NativeName);
            v.AppearanceSourceListStartupViewItems = texts(StartupViewKeys);
            v.AppearanceSourceListOrder = new ObservableCollection<View.GeneralSettingsView.SourceListItem>();
            // The stored order is a comma-separated list of section indexes, by default
            // "0,1,2,3,4", the order of SectionKeys. Each index is parsed with the invariant
            // culture to pick its name, so "2,0,1,3,4" lists tracks first.
            foreach (string index in db->setting("AppearanceSourceListOrder", "0,1,2,3,4").Split(','))
            {
                v.AppearanceSourceListOrder.Add(new View.GeneralSettingsView.SourceListItem { Index = index, Name = text(SectionKeys[int.Parse(index, CultureInfo.InvariantCulture)]) });
            }
            // SQLite returns COUNT as a long, hence the direct cast. As in trashText, 0, 1 and
            // larger counts pick three different texts.
            long paired = (long)db->scalar("SELECT COUNT(*) FROM settings WHERE key LIKE 'RemotePaired.%'");
            v.AppearanceRemoteNbPaired = paired == 0 ? text("SettingsAppearanceRemoteNoPairedRemote") : paired == 1 ? text("SettingsAppearanceRemoteOnePairedRemote")
                : string.Format(CultureInfo.CurrentCulture, text("SettingsAppearanceRemoteNbPairedRemotes"), paired);
            v.MyAccountPageTitle = text("SettingsMyAccountTitle");
            v.MyAccountSubscriptionStatus = Lorrovan.Settings.MyAccount.status(m_impl->appController());
            v.MyAccountUpdatesVersion = text("SettingsMyAccountVersionPrefix") + " " + AppController.appVersion();
            v.MyAccountSubscribeButtonTitle = text("GoToSubscribeButton");
            v.MyAccountAppUpdateCheckFrequencies = texts(UpdateFrequencyKeys);
            // One notification for all properties, sent after every assignment above.
            v.NotifyPropertyChanged(string.Empty);
        }

        // The current value of a setting the page shows, named as the page's property.
        public static object value(GeneralSettingsController* c, string name)
        {
            switch (name)
            {
                // DarkMode is on unless a stored long 0 says otherwise, while LargeFont is on only
                // for a stored nonzero long.
                case "DarkMode": return !(Lorrovan.Settings.LocalSettings.get("DarkMode") is long dark && dark == 0);
                case "LargeFont": return Lorrovan.Settings.LocalSettings.get("UseLargeFont") is long large && large != 0;
                // IndexOf gives -1 for a stored language not in Languages, and Max turns that into
                // 0, the system entry.
                case "CurrentLanguage": return Math.Max(0, Array.IndexOf(Lorrovan.Settings.Appearance.Languages, Lorrovan.Settings.Appearance.language()));
            }
            // Any other name must be in Defaults, or the dictionary indexer throws
            // KeyNotFoundException.
            object fallback = Defaults[name];
            Data.LibraryDatabase* db = c->m_impl->database();
            // Bool defaults are read as bool; the rest are read as long and cast to int, e.g.
            // LocalCurrentSortOrder with no row gives 0.
            return fallback is bool b ? db->setting(name, b) : (object)(int)db->setting(name, Convert.ToInt64(fallback, CultureInfo.InvariantCulture));
        }

        // Puts the moved section at the target's place; the order is kept for the source list.
        public static bool moveSourceListItem(GeneralSettingsController* c, View.GeneralSettingsView.SourceListItem moved, View.GeneralSettingsView.SourceListItem target)
        {
            Collection<View.GeneralSettingsView.SourceListItem> order = c->view().AppearanceSourceListOrder;
            int to = order.IndexOf(target);
            // Refuses a move onto itself, an unknown target, or an item not in the list. The
            // target's index is taken before the removal. In [A,B,C,D], moving A onto D gives to =
            // 3 and yields [B,C,D,A], so A lands after D; moving D onto A yields [D,A,B,C], so D
            // lands before A.
            if (moved == target || to < 0 || !order.Remove(moved)) return false;
            order.Insert(to, moved);
            List<string> indexes = new List<string>();
            foreach (View.GeneralSettingsView.SourceListItem item in order) indexes.Add(item.Index);
            // Saves the new order in the same comma-separated form that fill reads, then redraws
            // the source list and the page.
            c->m_impl->database()->setSetting("AppearanceSourceListOrder", string.Join(",", indexes));
            c->m_impl->sourceListController()->showLibrarySections();
            c->view().NotifyPropertyChanged("AppearanceSourceListOrder");
            return true;
        }

        /// <summary>
        /// These accessors hand out the controller's settings structs, which the page passes to
        /// their methods.
        /// </summary>
        public static Lorrovan.Settings.Local* local(GeneralSettingsController* c) { return c->m_impl->settingsLocal(); }
        public static Lorrovan.Settings.Streaming* streaming(GeneralSettingsController* c) { return c->m_impl->settingsStreaming(); }
        public static Lorrovan.Settings.Appearance* appearance(GeneralSettingsController* c) { return c->m_impl->settingsAppearance(); }
        public static Lorrovan.Settings.MyAccount* myAccount(GeneralSettingsController* c) { return c->m_impl->settingsMyAccount(); }

        public static void analyzeFolders(GeneralSettingsController* c) { c->m_impl->showDynamicsBatchAnalyze(); }
        /// <summary>
        /// The order index is stored as a long, and value reads it back as an int.
        /// </summary>
        public static void setSortOrder(GeneralSettingsController* c, ulong order) { c->m_impl->database()->setSetting("LocalCurrentSortOrder", (long)order); }
        public static void appearanceProductTour(GeneralSettingsController* c) { c->m_impl->startProductTour(); }

        // Opens the library's trash: a list of its tracks.
        public static void trash(GeneralSettingsController* c) { c->m_impl->mainStackController()->push(new[] { (MainItemController*)TracksListController.CreateTrash() }, null); }

        // No MQA decoder is part of the program.
        public static bool presentationHasMqaFeature() { return false; }
    }
}
