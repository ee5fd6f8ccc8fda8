using System;
using System.IO;
using Lorrovan.Audio;
using Lorrovan.Controller;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.SourceList;
using Lorrovan.Controller.Stack;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    /// <summary>
    /// No constructor. The directory exists only for the tests that write into it.
    /// </summary>
    public unsafe class NavigationTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-navigation-" + Guid.NewGuid().ToString("N"));
        readonly MainStackController* m_stack = MainStackController.Create(null);

        public void Dispose()
        {
            MainStackController.Delete(m_stack);
            // Most tests never create the directory, hence the check.
            if (Directory.Exists(m_dir)) Directory.Delete(m_dir, true);
        }

        static MainItemController* empty(string text) => (MainItemController*)EmptyItemController.Create(text);

        /// <summary>
        /// The current page's first view is assumed to be the EmptyView that shows the text.
        /// </summary>
        string shown() => ((EmptyView)m_stack->currentViews()[0]).Text;

        // Two source-list items selected in turn show their pages; back and forward move between them,
        // the flags of the back and forward buttons follow, and the sidebar marks the page's item.
        [Fact]
        public void SelectedItemsShowTheirPagesAndBackAndForwardMoveBetweenThem()
        {
            // Preferences without a database store nothing.
            PreferencesController* prefs = PreferencesController.Create(null);
            SourceListController* list = SourceListController.Create(m_stack, prefs, null);
            SourceListView view = new SourceListView(list);
            list->setView(view);
            ClrSourceListItem albums = view.items[0].children[0], tracks = view.items[0].children[2];
            // Distinct names let shown() tell the two pages apart.
            albums.displayName = "Albums";
            tracks.displayName = "Tracks";

            view.selectItem(albums);
            Assert.Equal("Albums", shown());
            // The first page shown has nothing behind it.
            Assert.False(m_stack->canGoBack());
            view.selectItem(tracks);
            Assert.Equal("Tracks", shown());
            Assert.True(tracks.selected && !albums.selected && view.items[0].childSelected);
            Assert.True(m_stack->canGoBack());
            Assert.False(m_stack->canGoForward());

            m_stack->goBack(1);
            // Going back does not move the sidebar mark by itself. It is set here from the page's
            // origin.
            list->markSelected(m_stack->currentOrigin() as ClrSourceListItem);
            Assert.Equal("Albums", shown());
            Assert.True(albums.selected && !tracks.selected);
            Assert.False(m_stack->canGoBack());
            Assert.True(m_stack->canGoForward());

            m_stack->goForward();
            Assert.Equal("Tracks", shown());
            // The origin is the very item object that was selected.
            Assert.Same(tracks, m_stack->currentOrigin());
            Assert.False(m_stack->canGoForward());

            SourceListController.Delete(list);
            PreferencesController.Delete(prefs);
        }

        // Opening a page after going back drops the pages ahead; back goes no further than the first page.
        [Fact]
        public void OpeningAPageDropsTheForwardHistory()
        {
            // On an empty stack, back and forward do nothing and the index stays -1.
            m_stack->goBack(1);
            m_stack->goForward();
            Assert.Equal(-1, m_stack->currentPageIndex());
            m_stack->push(new[] { empty("a") }, "A");
            m_stack->push(new[] { empty("b") }, null);
            m_stack->push(new[] { empty("c") }, null);
            // Only two pages lie behind, so back stops at the first one.
            m_stack->goBack(5);
            Assert.Equal("a", shown());
            // Pushing after going back drops b and c, leaving a and d.
            m_stack->push(new[] { empty("d") }, null);
            Assert.Equal(2, m_stack->pageCount());
            Assert.False(m_stack->canGoForward());
            // d was pushed with a null origin, yet the current origin is still the "A" given to
            // the first page.
            Assert.Equal("A", m_stack->currentOrigin());
            Module1.goBack(m_stack);
            Assert.Equal("a", shown());
        }

        // Collapsing keeps the width; width, collapse and the selected item are found again at the next start.
        [Fact]
        public void PanelWidthCollapseAndSelectedItemAreKeptInTheDatabase()
        {
            LibraryDatabase* db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            PreferencesController* prefs = PreferencesController.Create(db);
            prefs->setSourceListPanelWidth(310);
            // Collapsing must leave the width as it was.
            prefs->setSourceListPanelCollapsed(true);
            Assert.Equal(310, prefs->sourceListPanelWidth);
            // Group 0, child 3.
            prefs->setSelectedItem(0, 3);
            PreferencesController.Delete(prefs);

            // A second preferences object on the same database stands for the next start.
            prefs = PreferencesController.Create(db);
            Assert.True(prefs->sourceListPanelCollapsed);
            Assert.Equal(310, prefs->sourceListPanelWidth);
            SourceListController* list = SourceListController.Create(m_stack, prefs, null);
            SourceListView view = new SourceListView(list);
            list->setView(view);
            list->selectFromIndex();
            Assert.True(view.items[0].children[3].selected);

            // With group 7, the first group's first child is selected.
            prefs->setSelectedItem(7, 0);
            list->selectFromIndex();
            Assert.True(view.items[0].children[0].selected);

            SourceListController.Delete(list);
            PreferencesController.Delete(prefs);
            LibraryDatabase.Delete(db);
        }

        // An album page of the library, opened as the album grid opens it, for one file with this comment.
        void openAlbumPage(string comment)
        {
            // The page stays on the stack after the playback and database are deleted. The tests
            // read only the views built when it opened.
            LibraryDatabase* db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            PlaybackController* playback = PlaybackController.Create(false);
            LibraryPages.init(db, m_stack, playback);
            TestAudio.Tagged(Path.Combine(m_dir, "music", "1.wav"), 1, tag => { tag.Album = "Blue"; tag.Comment = comment; });
            db->addFolder(Path.Combine(m_dir, "music"));
            LibraryPages.openAlbum(db->albums()[0]);
            PlaybackController.Delete(playback);
            LibraryDatabase.Delete(db);
            LibraryPages.init(null, null, null);
        }

        // An album's page shows its files' comment as an inline text under its tracks, which keep their own scrolling.
        [Fact]
        public void AlbumPageShowsItsDescriptionUnderItsTracks()
        {
            openAlbumPage("Recorded in 1960, https://example.com");
            TracksListView tracks = (TracksListView)m_stack->currentViews()[0];
            InlineTextView description = (InlineTextView)m_stack->currentViews()[1];
            Assert.Equal("Recorded in 1960, https://example.com", description.InlineText);
            Assert.True(description.InlineExpandable && tracks.ViewExpanded && !tracks.ViewIsAlone);
        }

        // The PDF beside an album's files opens as a PDF page whose zoom slider reaches the core;
        // an album without one opens none.
        [Fact]
        public void BookletOpensInAPdfPageAndTheSliderSetsItsZoom()
        {
            openAlbumPage(null);
            // Without a comment the page has only its track list.
            Assert.Single(m_stack->currentViews());
            Module1.openAlbumBooklet(m_stack);
            // Without a booklet nothing is pushed, so the count stays at 1.
            Assert.Equal(1, m_stack->pageCount());

            string booklet = Path.Combine(m_dir, "music", "booklet.pdf");
            // A file holding only a PDF header is enough for it to be found.
            File.WriteAllText(booklet, "%PDF-1.4");
            Module1.openAlbumBooklet(m_stack);
            PdfView pdf = (PdfView)m_stack->currentViews()[0];
            Assert.Equal(new Uri(booklet), pdf.PdfUrl);
            pdf.updateZoomSlider(2.5);
            Assert.Equal(2.5, pdf.ZoomFactor);
            Assert.True(m_stack->canGoBack());
        }

        /// <summary>
        /// Function pointers can take only static methods, so the counters are static. They last
        /// for the whole run, and this is the only test that touches them.
        /// </summary>
        static int zoomedIn, zoomedOut, scrolled;
        static void zoomIn(MainItemController* item) => zoomedIn++;
        static void zoomOut(MainItemController* item) => zoomedOut++;
        static void scroll(MainItemController* item) => scrolled++;

        // Zoom and "go to playing item" reach the main item of the page shown.
        [Fact]
        public void ZoomAndPlayingItemReachThePageShown()
        {
            // The stack is still empty here, so this call must count nothing.
            Module1.zoomIn(m_stack);
            m_stack->push(new[] { empty("Albums") }, null);
            MainItemController* item = m_stack->currentItem();
            item->zoomIn = &zoomIn;
            item->zoomOut = &zoomOut;
            item->scrollToPlayingItem = &scroll;
            Module1.zoomIn(m_stack);
            Module1.zoomOut(m_stack);
            m_stack->scrollToPlayingItem();
            // Each handler ran once. The zoom before the push reached no page.
            Assert.Equal((1, 1, 1), (zoomedIn, zoomedOut, scrolled));
        }
    }
}
