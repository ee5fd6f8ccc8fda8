using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using Lorrovan.Controller;
using Lorrovan.Controller.Popup;
using Lorrovan.Data;
using Lorrovan.Settings;
using Lorrovan.View;
using Xunit;
using Code = Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode;
using Service = Lorrovan.Streaming.Service;
using StreamingSettings = Lorrovan.Settings.Streaming;

namespace Lorrovan.Tests
{
    public unsafe class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own directory, and
        /// Dispose removes it recursively.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-settings-" + Guid.NewGuid().ToString("N"));
        readonly LibraryDatabase* m_db;
        /// <summary>
        /// Field initialisers run before the constructor, so the popup controller exists when Local
        /// and Streaming are created with it.
        /// </summary>
        readonly ModalPopupController* m_popups = ModalPopupController.Create(() => { });
        readonly Local* m_local;
        readonly StreamingSettings* m_streaming;

        public SettingsTests()
        {
            m_db = LibraryDatabase.Create(Path.Combine(m_dir, "library.lorrovan_db"));
            m_local = Local.Create(null, m_db, m_popups);
            m_streaming = StreamingSettings.Create(null, m_db, m_popups);
        }

        public void Dispose()
        {
            // The controllers built on the database are deleted before it, and the database is
            // deleted before its directory.
            Local.Delete(m_local);
            StreamingSettings.Delete(m_streaming);
            ModalPopupController.Delete(m_popups);
            LibraryDatabase.Delete(m_db);
            Directory.Delete(m_dir, true);
        }

        // A folder holding silent WAV files, each tagged as a track of the album "Blue".
        string folder(string name, int tracks)
        {
            string path = Path.Combine(m_dir, name);
            Directory.CreateDirectory(path);
            for (int i = 1; i <= tracks; i++)
            {
                // The for loop's i is one variable for all iterations, so the tag lambda captures
                // this per-iteration copy.
                int n = i;
                TestAudio.Tagged(Path.Combine(path, i + ".wav"), 0.1, tag => { tag.Title = "Track " + n; tag.Album = "Blue"; tag.Performers = new[] { "Ann" }; tag.Track = (uint)n; });
            }
            return path;
        }

        // The login popup answered with this name and password.
        void login(Service service, string name, string password)
        {
            StreamingSettings.login(m_streaming, service);
            ModalPopupView v = m_popups->view();
            Assert.Equal(ModalPopupView.Type.streamingLogin, v.ViewType);
            v.UserName = name;
            // The password is built one character at a time. An empty password gives an empty
            // SecureString.
            v.UserPassword = new SecureString();
            foreach (char c in password) v.UserPassword.AppendChar(c);
            // Button 0 confirms the login.
            m_popups->buttonPressed(0);
        }

        // Theme, font and language go to the local settings as the application reads them at start and on ReloadUI.
        [Fact]
        public void ThemeFontAndLanguageAreWrittenAsTheApplicationReadsThem()
        {
            // LocalSettings persist beyond the test, so the previous values are saved here and put
            // back in finally.
            object dark = LocalSettings.get("DarkMode"), large = LocalSettings.get("UseLargeFont"), language = LocalSettings.get("ApplicationLanguage");
            Appearance* a = Appearance.Create(null, m_db, m_popups);
            try
            {
                Appearance.setMainWindowDarkMode(a, true, false);
                // The flags are stored as 64-bit integers, 1 or 0, not as booleans.
                Assert.Equal(1L, Windows.Storage.ApplicationData.Current.LocalSettings.Values["DarkMode"]);
                Appearance.setMainWindowDarkMode(a, false, false);
                Assert.Equal(0L, Windows.Storage.ApplicationData.Current.LocalSettings.Values["DarkMode"]);
                Appearance.setMainWindowLargeFont(a, true, false);
                Assert.Equal(1L, Windows.Storage.ApplicationData.Current.LocalSettings.Values["UseLargeFont"]);

                // The language is chosen by its index in Appearance.Languages.
                Appearance.setLanguage(a, (ulong)Array.IndexOf(Appearance.Languages, "en"), false);
                Assert.Equal("en", Windows.Storage.ApplicationData.Current.LocalSettings.Values["ApplicationLanguage"]);
                // Changing the language opens a popup.
                Assert.True(m_popups->view().IsOpen);
                // Index 0 removes the key instead of storing a value.
                Appearance.setLanguage(a, 0, false);
                Assert.False(Windows.Storage.ApplicationData.Current.LocalSettings.Values.ContainsKey("ApplicationLanguage"));
            }
            finally
            {
                LocalSettings.set("DarkMode", dark);
                LocalSettings.set("UseLargeFont", large);
                LocalSettings.set("ApplicationLanguage", language);
                // Appearance is freed with NativeMemory.Free, as there is no Delete for it here.
                System.Runtime.InteropServices.NativeMemory.Free(a);
            }
        }

        // An added folder is scanned into the library and listed; removing it drops it and its tracks.
        [Fact]
        public void AddedFolderIsScannedAndListedRemovedFolderIsDropped()
        {
            string music = folder("music", 2);
            m_local->addFolder(music);
            Assert.Equal(new[] { music }, m_local->folders().Select(f => f.Path));
            Assert.Equal(2, m_db->tracks().Count);

            m_local->removeFolder(music);
            Assert.Empty(m_local->folders());
            Assert.Empty(m_db->tracks());
        }

        // A folder that no longer exists is not added: an alert says so.
        [Fact]
        public void MissingFolderIsNotAdded()
        {
            m_local->addFolder(Path.Combine(m_dir, "gone"));
            Assert.Empty(m_local->folders());
            Assert.Equal(ModalPopupView.Type.alert, m_popups->view().ViewType);
            Assert.True(m_popups->view().IsOpen);
        }

        // Reconnect: the browser sign-in after a sign-out or a cancelled sign-in, the silent one after a network error.
        [Fact]
        public void ReconnectSignsInThroughTheBrowserUnlessOffline()
        {
            AppController* app = AppController.Create();
            // A success with an empty token is a sign-out's answer and needs the browser. A
            // network error keeps the silent sign-in, and a cancelled sign-in needs the browser
            // again.
            app->tokenRetrieved(app->beginTokenRequest(), (int)Code.success, "", "", DateTimeOffset.UtcNow, "");
            Assert.True(app->needsInteractiveSignIn());
            app->tokenRetrieved(app->beginTokenRequest(), (int)Code.networkError, "", "", DateTimeOffset.UtcNow, "");
            Assert.False(app->needsInteractiveSignIn());
            app->tokenRetrieved(app->beginTokenRequest(), (int)Code.userCancelled, "", "", DateTimeOffset.UtcNow, "");
            Assert.True(app->needsInteractiveSignIn());
            AppController.Delete(app);
        }

        // A backup restored into an emptied library brings it back, its playlists too; a file that is no backup changes nothing.
        [Fact]
        public void BackupRestoredIntoAnEmptiedLibraryBringsItBack()
        {
            string music = folder("music", 2);
            m_local->addFolder(music);
            Lorrovan.Controller.Editor.PlaylistsEditor* playlists = Lorrovan.Controller.Editor.PlaylistsEditor.Create(null, m_db, "Playlists");
            long id = playlists->createPlaylist(ClrPlaylist.Type.normal, 0, "Evening");
            string backup = Path.Combine(m_dir, "library.lorrovan_bck");
            // The backup is written while the folder and the playlist still exist, and then both
            // are removed.
            Assert.True(m_local->backup(backup));
            m_local->removeFolder(music);
            playlists->deletePlaylist(id);
            Assert.Empty(m_db->albums());

            Assert.True(m_local->restore(backup));
            // The editor reads the restored playlists only after a reload.
            playlists->reload();
            Assert.Equal("Evening", playlists->playlist(id).name);
            Lorrovan.Controller.Editor.PlaylistsEditor.Delete(playlists);
            Assert.Equal("Blue", m_db->albums().Single().title);
            Assert.Equal(2, m_db->tracks().Count);
            Assert.Equal(new[] { music }, m_local->folders().Select(f => f.Path));

            // A file with the backup extension that is not a database must be refused.
            File.WriteAllText(Path.Combine(m_dir, "notes.lorrovan_bck"), "not a library");
            Assert.False(m_local->restore(Path.Combine(m_dir, "notes.lorrovan_bck")));
            string other = Path.Combine(m_dir, "other.db");
            // With pooling off, disposing the connection closes the file, so the restore can open
            // it.
            using (var c = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + other + ";Pooling=False")) { c.Open(); new Microsoft.Data.Sqlite.SqliteCommand("CREATE TABLE notes (t TEXT)", c).ExecuteNonQuery(); }
            // A valid SQLite file without the library's tables is refused as well, and the library
            // keeps its 2 tracks.
            Assert.False(m_local->restore(other));
            Assert.Equal(2, m_db->tracks().Count);
        }

        // A folder added after the database was moved (restart "Later") is in the moved file.
        [Fact]
        public void MovedDatabaseKeepsTheChangesMadeBeforeTheRestart()
        {
            // The database path lives in LocalSettings, so the old value is put back whatever
            // happens.
            object path = LocalSettings.get("DatabasePath");
            string moved = Path.Combine(m_dir, "moved.lorrovan_db");
            try
            {
                // The path is changed first, so the folder added afterwards must land in the moved
                // file, which is then reopened on its own.
                m_local->setDatabasePath(moved);
                m_local->addFolder(folder("music", 1));
            }
            finally
            {
                LocalSettings.set("DatabasePath", path);
            }
            LibraryDatabase* reopened = LibraryDatabase.Create(moved);
            Assert.Single(reopened->tracks());
            LibraryDatabase.Delete(reopened);
        }

        // The Local page counts the tracks without MusicBrainz id; fingerprinting gives a copy of an identified recording
        // its id, kept in the library and, as StoreFingerprintInMbid says, in the file.
        [Fact]
        public void FingerprintingFindsTheIdOfAKnownRecording()
        {
            TestTexts.Use();
            // The thread's synchronization context is cleared, so work continued by the analysis
            // is not posted back to this thread.
            SynchronizationContext.SetSynchronizationContext(null);
            string music = Path.Combine(m_dir, "music");
            Func<double, double> tone = t => Math.Sin(2 * Math.PI * 440 * t);
            // known.wav carries the id. copy.wav has the same tone without a tag, and silence.wav
            // matches nothing, so 2 tracks lack an id before the analysis and 1 after it.
            TestAudio.Tag(TestAudio.Wav(Path.Combine(music, "known.wav"), 1, 8000, 16, 1, tone), tag => tag.MusicBrainzTrackId = "5b11f4ce-a62d-471e-81fc-a69a8278c7da");
            string copy = TestAudio.Wav(Path.Combine(music, "copy.wav"), 1, 8000, 16, 1, tone);
            TestAudio.Wav(Path.Combine(music, "silence.wav"), 1, 8000, 16, 1, t => 0);
            m_local->addFolder(music);
            Assert.Equal("Tracks without MusicBrainz id: 2", m_local->noMbidText());
            // Writing the id into the file is switched on, and the check on copy.wav's tag below
            // depends on it.
            Local.setFpExtractorStoreMbid(m_local, true, false);

            Local.analyzeNoMbid(m_local);
            Assert.Equal("Tracks without MusicBrainz id: 1", m_local->noMbidText());
            Assert.Equal("5b11f4ce-a62d-471e-81fc-a69a8278c7da", m_db->trackByPath(copy).mbid);
            using TagLib.File f = TagLib.File.Create(copy);
            Assert.Equal("5b11f4ce-a62d-471e-81fc-a69a8278c7da", f.Tag.MusicBrainzTrackId);
        }

        // The integrity check finds the file sound; reindexing runs; defragmenting gives back the free pages.
        [Fact]
        public void MaintenanceActsOnTheDatabaseFile()
        {
            // "ok" is what SQLite's integrity check returns for a sound file.
            Assert.Equal("ok", Local.dbCheckIntegrity(m_local));
            Local.dbRebuildIndexes(m_local);
            Local.dbStartRecomputeSortKeys(m_local);
            // Writing and then deleting a 100000-character setting leaves pages on the freelist,
            // and defragmenting must bring the count back to 0.
            m_db->setSetting("big", new string('x', 100000));
            m_db->execute("DELETE FROM settings WHERE key = 'big'");
            Assert.NotEqual(0L, (long)m_db->scalar("PRAGMA freelist_count"));

            Local.dbStartDefrag(m_local);
            Assert.Equal(0L, (long)m_db->scalar("PRAGMA freelist_count"));
        }

        // A name and password connect the service (its catalogue is empty); logout disconnects it.
        [Fact]
        public void StreamingLoginConnectsAndLogoutDisconnects()
        {
            login(Service.tidal, "ann", "secret");
            // The services are indexed by the Service value.
            SettingsService tidal = m_streaming->services()[(int)Service.tidal];
            Assert.True(tidal.IsConnected);
            Assert.Equal("ann", tidal.UserName);
            Assert.False(m_popups->view().IsOpen);

            StreamingSettings.logout(m_streaming, Service.tidal, false);
            Assert.False(tidal.IsConnected);
            Assert.False(m_streaming->anyConnected());
        }

        // An empty password leaves the service disconnected and shows the login error.
        [Fact]
        public void StreamingLoginWithoutPasswordShowsTheLoginError()
        {
            login(Service.qobuz, "ann", "");
            Assert.False(m_streaming->services()[(int)Service.qobuz].IsConnected);
            Assert.True(m_popups->view().IsOpen);
            Assert.Equal(ModalPopupView.Type.alert, m_popups->view().ViewType);
        }

        // The account shows signed in, or signed out with the reason; a sign-out's answer (no token) signs out.
        [Fact]
        public void MyAccountShowsTheSignInState()
        {
            AppController* app = AppController.Create();
            try
            {
                // A token valid for an hour signs in. Its status text is kept to compare with the
                // signed-out one.
                app->tokenRetrieved(app->beginTokenRequest(), (int)Code.success, "token", "", DateTimeOffset.UtcNow.AddHours(1), "");
                string signedIn = MyAccount.status(app);
                // A failed sign-in's message ends the status text.
                app->tokenRetrieved(app->beginTokenRequest(), (int)Code.networkError, "", "", DateTimeOffset.UtcNow, "server not reachable");
                Assert.EndsWith("server not reachable", MyAccount.status(app));
                Assert.NotEqual(signedIn, MyAccount.status(app));
                app->tokenRetrieved(app->beginTokenRequest(), (int)Code.success, "token", "", DateTimeOffset.UtcNow.AddHours(1), "");
                // Signing in first makes the empty-token answer an actual sign-out.
                app->tokenRetrieved(app->beginTokenRequest(), (int)Code.success, "", "", DateTimeOffset.UtcNow, "");
                Assert.False(app->isSignedIn());
            }
            finally
            {
                AppController.Delete(app);
            }
        }

        // An empty library needs the setup; two folders are listed, one removed; finishing scans the kept one
        // and the setup is not needed again. The editorial box keeps the value it was given.
        [Fact]
        public void OnboardingScansTheKeptFolderAndCompletes()
        {
            OnboardingController* c = OnboardingController.Create(null, m_db, m_local, m_streaming);
            try
            {
                Assert.True(OnboardingController.needed(m_db));
                OnboardingView v = c->view();
                string kept = folder("kept", 1), dropped = folder("dropped", 1);
                v.AddFolder(kept);
                v.AddFolder(dropped);
                Assert.Equal(new[] { kept, dropped }, v.Folders.Select(f => f.Path));
                // Folders added or removed in the setup reach the database only on completion.
                v.RemoveFolder(v.Folders[1]);
                Assert.Empty(m_db->folders());

                v.setEditorial((int)Service.qobuz, false);
                // The default passed is true, so false proves the value was stored under this key.
                Assert.False(m_db->setting("Streaming.0.Editorial", true));
                Assert.False(v.Services[(int)Service.qobuz].Editorial);

                v.OnboardingCompleted(false);
                Assert.Equal(new[] { kept }, m_db->folders());
                Assert.Single(m_db->tracks());
                Assert.False(OnboardingController.needed(m_db));

                // The tour finished again after the folder was removed from the settings leaves it out.
                m_local->removeFolder(kept);
                v.OnboardingCompleted(true);
                Assert.Empty(m_db->folders());
            }
            finally
            {
                OnboardingController.Delete(c);
            }
        }

        // The folders are rescanned at start only when the settings ask for it.
        [Fact]
        public void SyncAtStartRescansTheFolders()
        {
            string music = folder("music", 1);
            m_local->addFolder(music);
            // Rewriting the folder adds a second file on disk. Without the setting, the start
            // leaves the library at one track.
            folder("music", 2);
            m_local->syncAtStart();
            Assert.Single(m_db->tracks());
            Local.setSyncAtStart(m_local, true, false);
            m_local->syncAtStart();
            Assert.Equal(2, m_db->tracks().Count);
        }

        // The library's lists follow the sort order chosen (GeneralSettingsController.setSortOrder keeps it as LocalCurrentSortOrder).
        [Fact]
        public void SortOrderReversesTheLibrarysLists()
        {
            m_local->addFolder(folder("music", 2));
            // A stored order of 1 reverses the lists, so track 2 comes first.
            m_db->setSetting("LocalCurrentSortOrder", 1L);
            Assert.Equal(new[] { "Track 2", "Track 1" }, m_db->tracks().Select(t => t.title));
        }

        // Track lists opened or shown again after the covers were switched off show none.
        [Fact]
        public void TrackListsShowCoversAsTheSettingsSay()
        {
            Appearance* a = Appearance.Create(null, m_db, m_popups);
            Lorrovan.Controller.Stack.MainStackController* stack = Lorrovan.Controller.Stack.MainStackController.Create(null);
            LibraryDatabase* db = m_db;
            TracksListView open()
            {
                // Each call creates a new list controller and pushes it onto the stack.
                Lorrovan.Controller.Item.TracksListController* c = Lorrovan.Controller.Item.TracksListController.Create(db, null, new Lorrovan.Controller.Item.TrackSource("library", TracksListView.Type.Library, () => db->tracks()), "Tracks");
                stack->push(new[] { (Lorrovan.Controller.Item.MainItemController*)c }, null);
                return c->view();
            }
            TracksListView first = open();
            Assert.True(first.ShowCovers);
            Appearance.setTracklistShowCovers(a, false, false);
            Assert.False(open().ShowCovers);
            // Going back shows the first list again, and it must then follow the switched-off
            // setting.
            stack->goBack(1);
            Assert.False(first.ShowCovers);
            Lorrovan.Controller.Stack.MainStackController.Delete(stack);
            System.Runtime.InteropServices.NativeMemory.Free(a);
        }

        // The source list shows the sections in the kept order, only Albums, Artists and Tracks without the extended
        // list, and opens at start the item the settings choose instead of the last one shown.
        [Fact]
        public void SourceListFollowsItsSectionsOrderAndStartupItem()
        {
            Appearance* a = Appearance.Create(null, m_db, m_popups);
            Lorrovan.Controller.Stack.MainStackController* stack = Lorrovan.Controller.Stack.MainStackController.Create(null);
            PreferencesController* prefs = PreferencesController.Create(m_db);
            // A last shown item is saved first, so the startup setting has something to override.
            prefs->setSelectedItem(0, 3);
            PreferencesController.Delete(prefs);
            // Indices 3 and 4 are dropped once the extended list is off. The rest keep the stored
            // order, 2, 0, 1.
            m_db->setSetting("AppearanceSourceListOrder", "2,0,1,3,4");
            Appearance.setSourcelistShowExtended(a, false, false);
            Appearance.setSourceListStartupItem(a, Lorrovan.Data.LibraryPreferences.SourceListInitialItem.localTracks, false);

            // The preferences are reopened after the settings are written so that the source list
            // reads them.
            prefs = PreferencesController.Create(m_db);
            Lorrovan.Controller.SourceList.SourceListController* c = Lorrovan.Controller.SourceList.SourceListController.Create(stack, prefs, null);
            SourceListView view = new SourceListView(c);
            c->setView(view);
            Assert.Equal(new ulong[] { 2, 0, 1 }, view.items[0].children.Select(i => i.index));
            // The first child, index 2, is selected because of the startup setting rather than the
            // saved item.
            c->selectFromIndex();
            Assert.True(view.items[0].children[0].selected);

            Lorrovan.Controller.SourceList.SourceListController.Delete(c);
            PreferencesController.Delete(prefs);
            Lorrovan.Controller.Stack.MainStackController.Delete(stack);
            System.Runtime.InteropServices.NativeMemory.Free(a);
        }
    }
}
