using System;
using System.Runtime.InteropServices;

namespace Lorrovan
{
    // Root of the core: owns the controllers and talks to the managed LorrovanController.
    public unsafe partial struct LorrovanControllerImpl
    {
        GCHandle m_app;
        Controller.AppController* m_appController;
        Data.LibraryDatabase* m_database;

        public static LorrovanControllerImpl* Create(Lorrovan.Application.LorrovanController app)
        {
            LorrovanControllerImpl* impl = (LorrovanControllerImpl*)NativeMemory.AllocZeroed((nuint)sizeof(LorrovanControllerImpl));
            impl->m_app = GCHandle.Alloc(app);
            impl->m_appController = Controller.AppController.Create();
            return impl;
        }

        internal Lorrovan.Application.LorrovanController app()
        {
            return (Lorrovan.Application.LorrovanController)m_app.Target;
        }

        // The library database, at the path the local settings keep (LocalSettings "DatabasePath").
        public Data.LibraryDatabase* database()
        {
            return m_database;
        }

        public Controller.AppController* appController()
        {
            return m_appController;
        }

        partial void initNavigation();
        partial void initTransport();
        partial void initPlaylists();
        partial void initPopups();
        partial void initLibrary();
        partial void closeNavigation();
        partial void closeTransport();
        partial void closePlaylists();
        partial void closePopups();
        partial void initMetadata();
        partial void closeMetadata();
        partial void initSettings();
        partial void closeSettings();
        partial void initAudioSettings();
        partial void closeAudioSettings();

        // Creates the controllers and their views, then asks for the sign-in token;
        // the start completes once the token request has been answered.
        public void init()
        {
            object path = Windows.Storage.ApplicationData.Current.LocalSettings.Values["DatabasePath"];
            m_database = Data.LibraryDatabase.Create(path as string ?? Data.LibraryDatabase.defaultPath());
            initNavigation();
            initTransport();
            initPlaylists();
            initPopups();
            initLibrary();
            initMetadata();
            initSettings();
            initAudioSettings();
            long tid = m_appController->beginTokenRequest();
            app().RetrieveAzureAccessToken(tid);
        }

        public void azureTokenRetrieved(long tid, int code, string accessToken, string idToken, DateTimeOffset expiresOn, string error)
        {
            bool completesStart = m_appController->tokenRetrieved(tid, code, accessToken, idToken, expiresOn, error);
            generalSettingsChanged();
            if (completesStart)
            {
                app().InitCompleted(!m_database->setting("StartInMiniPlayer", false));
            }
        }

        // Remote sign-in: the pairing popup shows where to sign in on another device.
        public void azureOAuthUrisReceived(long tid, string authorizationUri, string redirectUri)
        {
            m_appController->remoteSignInUrisReceived(tid, authorizationUri, redirectUri);
        }

        public void embedBrowserRedirected(long tid, bool success, string info)
        {
            m_appController->embeddedBrowserRedirected(tid, success, info);
        }

        public void UIInitCompleted()
        {
            m_appController->uiInitCompleted();
            selectFromIndex();
            settingsUiReady();
        }

        public void openSubscriptionPage()
        {
            Controller.AppController.openUrl(Controller.AppController.SubscriptionPageUrl);
        }

        // Ends the program: every controller is closed, then the application is told it may shut down.
        public void closeApplication()
        {
            m_database->setSetting("StartInMiniPlayer", app().IsMiniPlayerVisible());
            closeSettings();
            closeMetadata();
            closePlaylists();
            closeTransport();
            closeNavigation();
            // The volume popup listens to the audio settings: the popups go before them. The Audio page reads the device popup only when a setting changes, and none changes from here on.
            closePopups();
            closeAudioSettings();
            Data.LibraryDatabase.Delete(m_database);
            m_database = null;
            app().completeTermination(true);
        }

        public void destroy()
        {
            Controller.AppController.Delete(m_appController);
            m_appController = null;
            if (m_app.IsAllocated) m_app.Free();
        }
    }
}
