using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorrovan.Controller.Item;

namespace Lorrovan.Controller
{
    // How a list of albums or artists is shown.
    public enum VignettesViewType
    {
        vignettes,
        list
    }
}

namespace Lorrovan.Controller.Item
{
    // Base of every item controller of the main stack. Each item controller holds it as its first field,
    // so a pointer to an item controller is a pointer to its MainItemController.
    // The operations are those the stack's header, toolbar and the item's menu ask of the item shown;
    // an item sets the ones it has and leaves the others null.
    public unsafe struct MainItemController
    {
        public GCHandle m_view;

        public delegate*<MainItemController*, void> close;
        public delegate*<MainItemController*, Stack.MainStackController*, void> pageShown;
        public delegate*<MainItemController*, object, void> moreMenuAction;
        public delegate*<MainItemController*, bool, void> playAll;
        public delegate*<MainItemController*, void> toggleShufflePlayback;
        public delegate*<MainItemController*, bool, void> setFavorite;
        public delegate*<MainItemController*, double, bool, void> zoom;
        public delegate*<MainItemController*, void> zoomIn;
        public delegate*<MainItemController*, void> zoomOut;
        public delegate*<MainItemController*, VignettesViewType, bool, void> setShowVignettes;
        public delegate*<MainItemController*, uint, bool, void> switchSearchSource;
        public delegate*<MainItemController*, void> toolbarAction0;
        public delegate*<MainItemController*, void> toolbarAction1;
        public delegate*<MainItemController*, void> toolbarAction2;
        public delegate*<MainItemController*, object, void> toolbarMoreMenuAction;
        public delegate*<MainItemController*, bool, void> setRulesEditorOpen;
        public delegate*<MainItemController*, bool, void> setFiltersEditorOpen;
        public delegate*<MainItemController*, bool, void> setSortEditorOpen;
        public delegate*<MainItemController*, bool, void> startEditingHeaderMetadata;
        public delegate*<MainItemController*, void> commitAndSaveMetadataChanges;
        public delegate*<MainItemController*, void> revertMetadataChanges;
        public delegate*<MainItemController*, object, void> changeHeaderImage;
        public delegate*<MainItemController*, void> deleteHeaderImage;
        public delegate*<MainItemController*, void> playFromStreaming;
        public delegate*<MainItemController*, bool, void> openTracksMetadataEditor;
        public delegate*<MainItemController*, void> scrollToPlayingItem;
        // Path or address of the PDF booklet of what the item shows, null when it has none.
        public delegate*<MainItemController*, string> bookletUrl;
        // Whether what the item shows is a favourite, null when it has no favourite mark (setFavorite sets it).
        public delegate*<MainItemController*, bool> isFavorite;

        public View.MainStackItemView view()
        {
            return (View.MainStackItemView)m_view.Target;
        }

        // Closes the item and frees it.
        public static void Delete(MainItemController* item)
        {
            if (item->close != null) item->close(item);
            if (item->m_view.IsAllocated) item->m_view.Free();
            NativeMemory.Free(item);
        }
    }
}

namespace Lorrovan.Controller.Stack
{
    // The main area: a history of pages, each a list of items shown one under the other.
    // Back and forward move in the history; opening a page drops the pages ahead of the one shown.
    public unsafe struct MainStackController
    {
        sealed class Page
        {
            public IntPtr[] items;
            public object origin;
        }

        // The root, told of each change; null for a stack the window's history does not follow.
        LorrovanControllerImpl* m_impl;
        GCHandle m_view;
        GCHandle m_pages;
        int m_current;

        public static MainStackController* Create(LorrovanControllerImpl* impl)
        {
            MainStackController* c = (MainStackController*)NativeMemory.AllocZeroed((nuint)sizeof(MainStackController));
            c->m_impl = impl;
            c->m_pages = GCHandle.Alloc(new List<Page>());
            c->m_current = -1;
            return c;
        }

        public static void Delete(MainStackController* c)
        {
            foreach (Page page in c->pages()) deletePage(page);
            c->m_pages.Free();
            if (c->m_view.IsAllocated) c->closeView();
            NativeMemory.Free(c);
        }

        public void setView(View.MainStackView view)
        {
            m_view = GCHandle.Alloc(view);
        }

        public bool hasView() { return m_view.IsAllocated; }

        public View.MainStackView view()
        {
            return (View.MainStackView)m_view.Target;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void closeView()
        {
            view().close();
            m_view.Free();
        }

        List<Page> pages()
        {
            return (List<Page>)m_pages.Target;
        }

        static void deletePage(Page page)
        {
            foreach (IntPtr item in page.items) MainItemController.Delete((MainItemController*)item);
        }

        // Opens a page of items (the first is the page's main item, which the toolbar acts on)
        // after the one shown; origin is what the page was opened from (a source-list item),
        // null to keep the origin of the page shown.
        public void push(MainItemController*[] items, object origin)
        {
            List<Page> list = pages();
            for (int i = list.Count - 1; i > m_current; i--)
            {
                deletePage(list[i]);
                list.RemoveAt(i);
            }
            Page page = new Page { items = new IntPtr[items.Length], origin = origin ?? currentOrigin() };
            for (int i = 0; i < items.Length; i++)
            {
                page.items[i] = (IntPtr)items[i];
                View.MainStackItemView itemView = items[i]->view();
                itemView.ViewIndex = (ulong)i;
                itemView.ViewIsAlone = items.Length == 1;
            }
            list.Add(page);
            m_current = list.Count - 1;
            changed();
        }

        public void goBack(int count)
        {
            if (m_current <= 0) return;
            m_current = Math.Max(0, m_current - count);
            changed();
        }

        public void goForward()
        {
            if (!canGoForward()) return;
            m_current++;
            changed();
        }

        public bool canGoBack()
        {
            return m_current > 0;
        }

        public bool canGoForward()
        {
            return m_current + 1 < pages().Count;
        }

        public int pageCount()
        {
            return pages().Count;
        }

        public int currentPageIndex()
        {
            return m_current;
        }

        public object currentOrigin()
        {
            return m_current < 0 ? null : pages()[m_current].origin;
        }

        // The main item of the page shown, null when no page is open.
        public MainItemController* currentItem()
        {
            return m_current < 0 ? null : (MainItemController*)pages()[m_current].items[0];
        }

        public Collection<View.MainStackItemView> currentViews()
        {
            Collection<View.MainStackItemView> views = new Collection<View.MainStackItemView>();
            if (m_current >= 0)
            {
                foreach (IntPtr item in pages()[m_current].items) views.Add(((MainItemController*)item)->view());
            }
            return views;
        }

        void changed()
        {
            if (m_impl != null) fixed (MainStackController* self = &this) m_impl->metadataPageChanged(self);
            if (m_impl != null) fixed (MainStackController* self = &this) m_impl->editorsPageChanged(self);
            if (m_view.IsAllocated) showCurrentPage();
            MainItemController* item = currentItem();
            if (item != null && item->pageShown != null)
            {
                fixed (MainStackController* self = &this) item->pageShown(item, self);
            }
            if (m_impl != null) m_impl->navigationChanged(canGoBack(), canGoForward());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void showCurrentPage()
        {
            View.MainStackView v = view();
            v.StackViews = currentViews();
            v.HasAViewExpanded = false;
            // The toolbar's booklet button is shown for a page whose main item has a booklet.
            MainItemController* item = currentItem();
            v.ToolbarHasBooklet = item != null && item->bookletUrl != null && item->bookletUrl(item) != null;
            // The title is the page's; the pages that have a toolbar show it again (pageShown).
            v.HeaderTitle = item != null ? item->view().ViewTitle : null;
            v.ShowToolbar = false;
            // The toolbar's close button goes back to the page this one was opened after.
            v.ToolbarHasGoToPreviousButton = canGoBack();
            v.NotifyPropertyChanged("HeaderTitle");
            v.NotifyPropertyChanged("ToolbarHasGoToPreviousButton");
            v.NotifyPropertyChanged("ShowToolbar");
            v.NotifyPropertyChanged("StackViews");
            v.NotifyPropertyChanged("HasAViewExpanded");
            v.NotifyPropertyChanged("ToolbarHasBooklet");
        }

        // "See all" of a section: the section fills the area, or goes back among the others.
        public void seeAllClicked(ulong viewIndex)
        {
            Collection<View.MainStackItemView> views = currentViews();
            if (viewIndex >= (ulong)views.Count) return;
            bool expanded = !views[(int)viewIndex].ViewExpanded;
            for (int i = 0; i < views.Count; i++)
            {
                if ((ulong)i == viewIndex)
                {
                    views[i].ViewExpanded = expanded;
                    views[i].NotifyPropertyChanged("ViewExpanded");
                }
                else
                {
                    views[i].OtherExpanded = expanded;
                    views[i].NotifyPropertyChanged("OtherExpanded");
                }
            }
        }

        // Opens the booklet of what the page shows as a page of its own.
        public void openAlbumBooklet()
        {
            MainItemController* item = currentItem();
            string url = item != null && item->bookletUrl != null ? item->bookletUrl(item) : null;
            if (url == null) return;
            push(new MainItemController*[] { (MainItemController*)PdfViewController.Create(new Uri(url)) }, null);
        }

        // The header's and toolbar's operations go to the main item of the page shown.
        public void playAll(bool shuffled) { MainItemController* i = currentItem(); if (i != null && i->playAll != null) i->playAll(i, shuffled); }
        public void toggleShufflePlayback() { MainItemController* i = currentItem(); if (i != null && i->toggleShufflePlayback != null) i->toggleShufflePlayback(i); }
        public void setFavorite(bool favorite) { MainItemController* i = currentItem(); if (i != null && i->setFavorite != null) i->setFavorite(i, favorite); }
        public void zoom(double value, bool fromCore) { MainItemController* i = currentItem(); if (i != null && i->zoom != null) i->zoom(i, value, fromCore); }
        public void zoomIn() { MainItemController* i = currentItem(); if (i != null && i->zoomIn != null) i->zoomIn(i); }
        public void zoomOut() { MainItemController* i = currentItem(); if (i != null && i->zoomOut != null) i->zoomOut(i); }
        public void setShowVignettes(VignettesViewType type, bool fromCore) { MainItemController* i = currentItem(); if (i != null && i->setShowVignettes != null) i->setShowVignettes(i, type, fromCore); }
        public void switchSearchSource(uint sourceId, bool isActive) { MainItemController* i = currentItem(); if (i != null && i->switchSearchSource != null) i->switchSearchSource(i, sourceId, isActive); }
        public void toolbarAction0() { MainItemController* i = currentItem(); if (i != null && i->toolbarAction0 != null) i->toolbarAction0(i); }
        public void toolbarAction1() { MainItemController* i = currentItem(); if (i != null && i->toolbarAction1 != null) i->toolbarAction1(i); }
        public void toolbarAction2() { MainItemController* i = currentItem(); if (i != null && i->toolbarAction2 != null) i->toolbarAction2(i); }
        public void toolbarMoreMenuAction(object menuElement) { MainItemController* i = currentItem(); if (i != null && i->toolbarMoreMenuAction != null) i->toolbarMoreMenuAction(i, menuElement); }
        public void setRulesEditorOpen(bool open) { MainItemController* i = currentItem(); if (i != null && i->setRulesEditorOpen != null) i->setRulesEditorOpen(i, open); }
        public void setFiltersEditorOpen(bool open) { MainItemController* i = currentItem(); if (i != null && i->setFiltersEditorOpen != null) i->setFiltersEditorOpen(i, open); }
        public void setSortEditorOpen(bool open) { MainItemController* i = currentItem(); if (i != null && i->setSortEditorOpen != null) i->setSortEditorOpen(i, open); }
        public void startEditingHeaderMetadata(bool fromCore) { MainItemController* i = currentItem(); if (i != null && i->startEditingHeaderMetadata != null) i->startEditingHeaderMetadata(i, fromCore); }
        public void commitAndSaveMetadataChanges() { MainItemController* i = currentItem(); if (i != null && i->commitAndSaveMetadataChanges != null) i->commitAndSaveMetadataChanges(i); }
        public void revertMetadataChanges() { MainItemController* i = currentItem(); if (i != null && i->revertMetadataChanges != null) i->revertMetadataChanges(i); }
        public void changeHeaderImage(object image) { MainItemController* i = currentItem(); if (i != null && i->changeHeaderImage != null) i->changeHeaderImage(i, image); }
        public void deleteHeaderImage() { MainItemController* i = currentItem(); if (i != null && i->deleteHeaderImage != null) i->deleteHeaderImage(i); }
        public void playFromStreaming() { MainItemController* i = currentItem(); if (i != null && i->playFromStreaming != null) i->playFromStreaming(i); }
        public void openTracksMetadataEditor(bool open) { MainItemController* i = currentItem(); if (i != null && i->openTracksMetadataEditor != null) i->openTracksMetadataEditor(i, open); }
        public void scrollToPlayingItem() { MainItemController* i = currentItem(); if (i != null && i->scrollToPlayingItem != null) i->scrollToPlayingItem(i); }
    }
}
