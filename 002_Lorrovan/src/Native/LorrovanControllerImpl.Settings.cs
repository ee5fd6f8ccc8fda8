using System.Runtime.CompilerServices;
using Lorrovan.Controller;
using Lorrovan.Controller.Item;

namespace Lorrovan
{
    // The settings (Local, Streaming, Appearance, My account), their page in the main stack and the first-start setup.
    public unsafe partial struct LorrovanControllerImpl
    {
        Settings.Appearance* m_appearance;
        Settings.Local* m_local;
        Settings.Streaming* m_streaming;
        Settings.MyAccount* m_myAccount;
        OnboardingController* m_onboarding;

        // Answered by the audio settings: the view of the settings' Audio page, and the dynamics analysis page.
        partial void makeAudioSettingsView(ref View.MainStackItemView view);
        partial void openDynamicsBatchAnalyze();

        partial void initSettings()
        {
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_appearance = Settings.Appearance.Create(self, m_database, m_modalPopup);
            m_local = Settings.Local.Create(self, m_database, m_modalPopup);
            m_streaming = Settings.Streaming.Create(self, m_database, m_modalPopup);
            m_myAccount = Settings.MyAccount.Create(self, m_database, m_modalPopup);
            m_onboarding = OnboardingController.Create(self, m_database, m_local, m_streaming);
            app().onboardingView = m_onboarding->view();
            m_local->syncAtStart();
        }

        partial void closeSettings()
        {
            OnboardingController.Delete(m_onboarding);
            Settings.Local.Delete(m_local);
            Settings.Streaming.Delete(m_streaming);
            System.Runtime.InteropServices.NativeMemory.Free(m_appearance);
            System.Runtime.InteropServices.NativeMemory.Free(m_myAccount);
            m_onboarding = null;
            m_local = null;
            m_streaming = null;
            m_appearance = null;
            m_myAccount = null;
        }

        // The main window is there: the media keys and screen saver follow the settings, and a library
        // without folder starts the first-start setup, else the dynamics analysis when the settings ask for it at start.
        void settingsUiReady()
        {
            m_appearance->apply();
            if (OnboardingController.needed(m_database)) app().ShowOnboarding?.Invoke(1);
            else if (m_database->setting("RgAnalysisAtStart", false)) analyseAtStart();
        }

        // The dynamics analysis of every album of the library, started on its page.
        void analyseAtStart()
        {
            openDynamicsBatchAnalyze();
            DynamicsBatchAnalyzeController* c = (DynamicsBatchAnalyzeController*)m_mainStack->currentItem();
            c->selectAll();
            c->onStartAnalysis();
        }

        public Settings.Appearance* settingsAppearance() { return m_appearance; }
        public Settings.Local* settingsLocal() { return m_local; }
        public Settings.Streaming* settingsStreaming() { return m_streaming; }
        public Settings.MyAccount* settingsMyAccount() { return m_myAccount; }

        // Opens the general settings in the main stack.
        public void showGeneralSettings()
        {
            showSettingsAtTab((int)View.GeneralSettingsView.mainTabType.TabAudio);
        }

        partial void openAudioSettingsPage()
        {
            showGeneralSettings();
        }

        public void showSettingsAtTab(int tab)
        {
            View.MainStackItemView audioPage = null;
            makeAudioSettingsView(ref audioPage);
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_mainStack->push(new MainItemController*[] { (MainItemController*)GeneralSettingsController.Create(self, tab, audioPage) }, null);
        }

        // The settings page shown gets the settings as they are now (after a sign-in answer, a Last.fm login).
        internal void generalSettingsChanged()
        {
            MainItemController* item = m_mainStack == null ? null : m_mainStack->currentItem();
            if (item != null && item->view() is View.GeneralSettingsView) ((GeneralSettingsController*)item)->fill();
        }

        internal void showDynamicsBatchAnalyze()
        {
            openDynamicsBatchAnalyze();
        }

        // The setup opens at its product-tour step.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void startProductTour()
        {
            app().ShowOnboarding?.Invoke(4);
        }

        // Asks the sign-in token again (after working offline); the browser sign-in page opens when
        // the account must sign in again (after a sign-out too).
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void requestSignIn()
        {
            long tid = m_appController->beginTokenRequest();
            if (m_appController->needsInteractiveSignIn())
                app().AzureInteractiveSignIn?.Invoke(tid);
            else
                app().RetrieveAzureAccessToken?.Invoke(tid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void signOut()
        {
            app().AzureSignOut?.Invoke(m_appController->beginTokenRequest());
        }

        // A backup replaced the database: the playlists panel and the settings page read it again.
        internal void libraryRestored()
        {
            m_playlistsEditor->reload();
            generalSettingsChanged();
        }

        // The library's folders changed outside the library's pages: its page is opened again.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void libraryChanged()
        {
            selectFromIndex();
        }
    }
}
