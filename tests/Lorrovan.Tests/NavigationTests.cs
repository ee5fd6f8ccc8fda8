using System;
using System.IO;
using Lorrovan.Controller;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.SourceList;
using Lorrovan.Controller.Stack;
using Lorrovan.Data;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    public unsafe class NavigationTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "lorrovan-navigation-" + Guid.NewGuid().ToString("N"));
        readonly MainStackController* m_stack = MainStackController.Create(null);

        public void Dispose()
        {
            MainStackController.Delete(m_stack);
            if (Directory.Exists(m_dir)) Directory.Delete(m_dir, true);
        }

        static MainItemController* empty(string text) => (MainItemController*)EmptyItemController.Create(text);

        string shown() => ((EmptyView)m_stack->currentViews()[0]).Text;

        // J5: two source-list items selected in turn show their pages; back and forward move between them,
        // the flags of the back and forward buttons follow, and the sidebar marks the page's item.
        [Fact]
        public void SelectedItemsShowTheirPagesAndBackAndForwardMoveBetweenThem()
        {
            PreferencesController* prefs = PreferencesController.Create(null);
            SourceListController* list = SourceListController.Create(m_stack, prefs, null);
            SourceListView view = new SourceListView(list);
            list->setView(view);
            ClrSourceListItem albums = view.items[0].children[0], tracks = view.items[0].children[2];
            albums.displayName = "Albums";
            tracks.displayName = "Tracks";

            view.selectItem(albums);
            Assert.Equal("Albums", shown());
            Assert.False(m_stack->canGoBack());
            view.selectItem(tracks);
            Assert.Equal("Tracks", shown());
            Assert.True(tracks.selected && !albums.selected && view.items[0].childSelected);
            Assert.True(m_stack->canGoBack());
            Assert.False(m_stack->canGoForward());

            m_stack->goBack(1);
            list->markSelected(m_stack->currentOrigin() as ClrSourceListItem);
            Assert.Equal("Albums", shown());
            Assert.True(albums.selected && !tracks.selected);
            Assert.False(m_stack->canGoBack());
            Assert.True(m_stack->canGoForward());

            m_stack->goForward();
            Assert.Equal("Tracks", shown());
            Assert.Same(tracks, m_stack->currentOrigin());
            Assert.False(m_stack->canGoForward());

            SourceListController.Delete(list);
            PreferencesController.Delete(prefs);
        }

        // Opening a page after going back drops the pages ahead; back goes no further than the first page.
        [Fact]
        public void OpeningAPageDropsTheForwardHistory()
        {
            m_stack->goBack(1);
            m_stack->goForward();
            Assert.Equal(-1, m_stack->currentPageIndex());
            m_stack->push(new[] { empty("a") }, "A");
            m_stack->push(new[] { empty("b") }, null);
            m_stack->push(new[] { empty("c") }, null);
            m_stack->goBack(5);
            Assert.Equal("a", shown());
            m_stack->push(new[] { empty("d") }, null);
            Assert.Equal(2, m_stack->pageCount());
            Assert.False(m_stack->canGoForward());
            Assert.Equal("A", m_stack->currentOrigin());
            Module1.dit(m_stack);
            Assert.Equal("a", shown());
        }

        // J5/J34: collapsing keeps the width; width, collapse and the selected item are found again at the next start.
        [Fact]
        public void PanelWidthCollapseAndSelectedItemAreKeptInTheDatabase()
        {
            LibraryDatabase* db = LibraryDatabase.Create(Path.Combine(m_dir, "library.db"));
            PreferencesController* prefs = PreferencesController.Create(db);
            prefs->setSourceListPanelWidth(310);
            prefs->setSourceListPanelCollapsed(true);
            Assert.Equal(310, prefs->sourceListPanelWidth);
            prefs->setSelectedItem(0, 3);
            PreferencesController.Delete(prefs);

            prefs = PreferencesController.Create(db);
            Assert.True(prefs->sourceListPanelCollapsed);
            Assert.Equal(310, prefs->sourceListPanelWidth);
            SourceListController* list = SourceListController.Create(m_stack, prefs, null);
            SourceListView view = new SourceListView(list);
            list->setView(view);
            list->selectFromIndex();
            Assert.True(view.items[0].children[3].selected);

            prefs->setSelectedItem(7, 0);
            list->selectFromIndex();
            Assert.True(view.items[0].children[0].selected);

            SourceListController.Delete(list);
            PreferencesController.Delete(prefs);
            LibraryDatabase.Delete(db);
        }

        // J20: an inline text shows its text and has the control refresh when the core changes it; "see all" of a
        // section fills the area with it and hides the others, a second click brings them back.
        [Fact]
        public void InlineTextRefreshesAndSeeAllExpandsOneSection()
        {
            InlineTextController* text = InlineTextController.Create("Biography", "Born in 1960, https://example.com");
            m_stack->push(new[] { empty("Albums"), (MainItemController*)text }, null);
            InlineTextView bio = (InlineTextView)m_stack->currentViews()[1];
            Assert.Equal("Born in 1960, https://example.com", bio.InlineText);
            int refreshed = 0;
            bio.UpdateInlineText += () => refreshed++;
            text->setText("Born in 1961");
            Assert.Equal(1, refreshed);
            Assert.Equal("Born in 1961", bio.InlineText);

            EmptyView section = (EmptyView)m_stack->currentViews()[0];
            Assert.False(section.ViewIsAlone);
            m_stack->seeAllClicked(0);
            Assert.True(section.ViewExpanded && bio.OtherExpanded);
            m_stack->seeAllClicked(0);
            Assert.False(section.ViewExpanded || bio.OtherExpanded);
        }

        static string booklet(MainItemController* item) => "/tmp/booklet.pdf";

        // J19: the booklet of the page's album opens as a PDF page whose zoom slider reaches the core;
        // a page without a booklet opens none.
        [Fact]
        public void BookletOpensInAPdfPageAndTheSliderSetsItsZoom()
        {
            m_stack->push(new[] { empty("Album") }, null);
            Module1.dje(m_stack);
            Assert.Equal(1, m_stack->pageCount());

            m_stack->currentItem()->bookletUrl = &booklet;
            Module1.dje(m_stack);
            PdfView pdf = (PdfView)m_stack->currentViews()[0];
            Assert.Equal("file:///tmp/booklet.pdf", pdf.PdfUrl.AbsoluteUri);
            pdf.updateZoomSlider(2.5);
            Assert.Equal(2.5, pdf.ZoomFactor);
            Assert.True(m_stack->canGoBack());
        }

        static int zoomedIn, zoomedOut, scrolled;
        static void zoomIn(MainItemController* item) => zoomedIn++;
        static void zoomOut(MainItemController* item) => zoomedOut++;
        static void scroll(MainItemController* item) => scrolled++;

        // J34: zoom and "go to playing item" reach the main item of the page shown.
        [Fact]
        public void ZoomAndPlayingItemReachThePageShown()
        {
            Module1.cxi(m_stack);
            m_stack->push(new[] { empty("Albums") }, null);
            MainItemController* item = m_stack->currentItem();
            item->zoomIn = &zoomIn;
            item->zoomOut = &zoomOut;
            item->scrollToPlayingItem = &scroll;
            Module1.cxi(m_stack);
            Module1.cxj(m_stack);
            m_stack->scrollToPlayingItem();
            Assert.Equal((1, 1, 1), (zoomedIn, zoomedOut, scrolled));
        }
    }
}
