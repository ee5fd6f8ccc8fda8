/*
 * Creates, publishes and deletes the main window's navigation controllers: the preferences, the
 * main stack, a second stack for the playing-tracks pane, and the source list. Each stack and the
 * source list is paired with a view, and the views the window needs are handed to app(). The
 * source list is built from the main stack and the preferences, so both must exist first.
 * closeNavigation deletes everything in the reverse order and nulls each pointer.
 * navigationChanged keeps the source list's selection and the back and forward buttons in line
 * with the main stack's current page.
 */
using System.Runtime.CompilerServices;
using Lorrovan.Controller;
using Lorrovan.Controller.SourceList;
using Lorrovan.Controller.Stack;

namespace Lorrovan
{
    // The main window's content: the main stack, the playing-tracks pane's stack, the source list and their layout.
    public unsafe partial struct LorrovanControllerImpl
    {
        PreferencesController* m_preferences;
        MainStackController* m_mainStack;
        MainStackController* m_playingTracksPaneStack;
        SourceListController* m_sourceList;

        partial void initNavigation()
        {
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            // Preferences come first because the source list takes them and the panel's width and
            // collapsed state are read from them at the end of this method.
            m_preferences = PreferencesController.Create(database());

            m_mainStack = MainStackController.Create(self);
            View.MainStackView mainStackView = new View.MainStackView(m_mainStack);
            m_mainStack->setView(mainStackView);
            app().mainStackView = mainStackView;

            m_playingTracksPaneStack = MainStackController.Create(null);
            View.MainStackView paneView = new View.MainStackView(m_playingTracksPaneStack);
            m_playingTracksPaneStack->setView(paneView);

            // Created after the main stack and the preferences because it is given both pointers.
            m_sourceList = SourceListController.Create(m_mainStack, m_preferences, self);
            View.SourceListView sourceListView = new View.SourceListView(m_sourceList);
            m_sourceList->setView(sourceListView);
            app().sourceListView = sourceListView;

            app().SourceListPanelWidth = m_preferences->sourceListPanelWidth;
            app().SourceListPanelCollapsed = m_preferences->sourceListPanelCollapsed;
        }

        partial void closeNavigation()
        {
            // Deletion runs in the reverse order of creation, so the source list goes before the
            // stack and preferences it was built with; nulling the fields leaves no pointer to a
            // deleted controller.
            SourceListController.Delete(m_sourceList);
            MainStackController.Delete(m_playingTracksPaneStack);
            MainStackController.Delete(m_mainStack);
            PreferencesController.Delete(m_preferences);
            m_sourceList = null;
            m_playingTracksPaneStack = null;
            m_mainStack = null;
            m_preferences = null;
        }

        public MainStackController* mainStackController()
        {
            return m_mainStack;
        }

        public MainStackController* playingTracksPaneController()
        {
            return m_playingTracksPaneStack;
        }

        public SourceListController* sourceListController()
        {
            return m_sourceList;
        }

        public PreferencesController* preferencesController()
        {
            return m_preferences;
        }

        // The main stack changed page: back and forward follow the history, the source list shows the page's origin.
        internal void navigationChanged(bool canGoBack, bool canGoForward)
        {
            // The origin is cast with 'as', so an origin that is not a source list item passes
            // null to markSelected.
            m_sourceList->markSelected(m_mainStack->currentOrigin() as Data.ClrSourceListItem);
            app().historyUpdate(canGoBack, canGoForward);
            // The main window exists once the application has told the core its start is complete.
            if (m_appController->isUiReady()) app().ViewChanged?.Invoke();
        }

        public void setSourceListPanelCollapsed(bool collapsed)
        {
            m_preferences->setSourceListPanelCollapsed(collapsed);
            app().SourceListPanelCollapsed = collapsed;
            app().NotifyPropertyChanged("SourceListPanelCollapsed");
            app().SourceListPanelCollapsedChanged?.Invoke();
        }

        // Keeps the width the user gave the panel; updatePanel also gives it to the window.
        public void setSourceListPanelWidth(double width, bool updatePanel)
        {
            // The width is always stored in the preferences, but only with updatePanel is it
            // written to app() and the collapsed-changed event raised.
            m_preferences->setSourceListPanelWidth(width);
            if (updatePanel)
            {
                app().SourceListPanelWidth = width;
                app().SourceListPanelCollapsedChanged?.Invoke();
            }
        }

        public void navGoBack(int count)
        {
            m_mainStack->goBack(count);
        }

        public void navGoForward()
        {
            m_mainStack->goForward();
        }

        // Whether an account of a streaming service is signed in (Streaming settings).
        public bool hasAnyStreamingServiceActive()
        {
            return m_streaming->anyConnected();
        }

        public void selectFromIndex()
        {
            m_sourceList->selectFromIndex();
        }
    }
}
