/*
 * Runs the main window's search box against the main stack. A search page already on top gets the
 * new query. Otherwise, a non-blank query pushes a new search page. The application's searching
 * flag always follows whether the query is blank.
 */
using Lorrovan.Controller.Item;

namespace Lorrovan
{
    // The main window's search box: its query is searched in the library on the search page of the main stack.
    public unsafe partial struct LorrovanControllerImpl
    {
        public void searchCatalog(string query)
        {
            MainItemController* item = m_mainStack->currentItem();
            // A search page showing only one kind counts as another page, so a new search page is
            // pushed over it.
            bool onSearchPage = item != null && item->view() is View.GlobalSearchView && !((GlobalSearchController*)item)->showsOneKind();
            bool searching = !string.IsNullOrWhiteSpace(query);
            if (onSearchPage)
            {
                ((GlobalSearchController*)item)->search(query);
                // Runs even for a blank query, so the page shown is refreshed after the query
                // changes.
                item->pageShown(item, m_mainStack);
            }
            else if (searching)
            {
                GlobalSearchController* page = GlobalSearchController.Create(m_database, m_playbackController, m_mainStack, m_playlistsEditor, -1, m_streaming);
                page->search(query);
                m_mainStack->push(new MainItemController*[] { (MainItemController*)page }, null);
            }
            // A blank query off the search page pushes nothing but still clears the flag.
            app().IsSearching = searching;
            app().NotifyPropertyChanged("IsSearching");
        }
    }
}
