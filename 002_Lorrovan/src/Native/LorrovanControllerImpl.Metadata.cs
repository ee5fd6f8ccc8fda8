using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using System.Linq;
using Lorrovan.Controller.Editor;
using Lorrovan.Controller.Item;
using Lorrovan.Controller.Stack;

namespace Lorrovan
{
    // The metadata panel of a stack's toolbar: the track editor of the selected tracks, or the album
    // editor while an album page's header is edited (its title and cover saved with the album's tags).
    public unsafe partial struct LorrovanControllerImpl
    {
        MetadataController* m_metadataEditor;   // the kind's first field; null when the panel is closed
        MainStackController* m_metadataStack;
        bool m_headerEditing;
        MainItemController* m_metadataItem;    // the track list the panel was opened from, reloaded after a save
        static LorrovanControllerImpl* s_metadataImpl;

        partial void initMetadata()
        {
            s_metadataImpl = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
        }

        // Gives a track list's item its metadata operations: the toolbar's metadata toggle opens the editor on
        // the selected rows; an album's list also edits its tracks as an album from the header.
        public static void setMetadataOperations(MainItemController* item, bool album)
        {
            item->openTracksMetadataEditor = &openTracksMetadataEditor;
            if (!album) return;
            item->startEditingHeaderMetadata = &startEditingHeaderMetadata;
            item->commitAndSaveMetadataChanges = &commitAndSaveMetadataChanges;
            item->revertMetadataChanges = &revertMetadataChanges;
            item->changeHeaderImage = &changeHeaderImage;
            item->deleteHeaderImage = &deleteHeaderImage;
        }

        // The stack shows another page: the panel closes; the toggle and the header's editing are offered
        // where the page's item has them.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void metadataPageChanged(MainStackController* stack)
        {
            if (m_metadataStack == stack) closeMetadataEditor();
            if (!stack->hasView()) return;
            MainItemController* item = stack->currentItem();
            View.MainStackView v = stack->view();
            v.ToolbarCanOpenMetadataEditor = item != null && item->openTracksMetadataEditor != null;
            v.HeaderCanEditMetadata = item != null && item->startEditingHeaderMetadata != null;
            // An album page's header shows the album's cover, its artist and its year.
            List<Data.Track> rows = item != null && item->startEditingHeaderMetadata != null ? ((TracksListController*)item)->rows() : new List<Data.Track>();
            Data.Album album = rows.Count > 0 ? m_database->album(rows[0].albumId) : null;
            v.HeaderImage = View.Imaging.bitmap(album?.coverPath == null ? null : Data.Library.readCover(album.coverPath));
            v.HeaderHasNoImage = v.HeaderImage == null;
            v.HeaderAlbumArtists = album == null ? null : new System.Collections.ObjectModel.Collection<Data.ClrItem> { new Data.ClrItem(0, null, 0, Data.Library.displayArtist(album.artist)) };
            v.HeaderAlbumReleaseDate = album == null || album.year == 0 ? null : album.year.ToString();
            foreach (string n in new[] { "ToolbarCanOpenMetadataEditor", "HeaderCanEditMetadata", "HeaderImage", "HeaderHasNoImage", "HeaderAlbumArtists", "HeaderAlbumReleaseDate" }) v.NotifyPropertyChanged(n);
        }

        static void openTracksMetadataEditor(MainItemController* item, bool open)
        {
            TracksListController* c = (TracksListController*)item;
            s_metadataImpl->openTracksMetadataEditor(s_metadataImpl->mainStackController(), c->view().SelectedRows.Select(r => c->rows()[r]).ToList(), open);
            if (open) s_metadataImpl->m_metadataItem = item;
        }

        static void startEditingHeaderMetadata(MainItemController* item, bool fromCore)
        {
            s_metadataImpl->startEditingAlbumHeader(s_metadataImpl->mainStackController(), ((TracksListController*)item)->rows().ToList(), fromCore);
            s_metadataImpl->m_metadataItem = item;
        }

        static void commitAndSaveMetadataChanges(MainItemController* item) { s_metadataImpl->commitHeaderMetadata(); }

        static void revertMetadataChanges(MainItemController* item) { s_metadataImpl->revertHeaderMetadata(); }
        static void changeHeaderImage(MainItemController* item, object image) { s_metadataImpl->changeHeaderImage(image); }
        static void deleteHeaderImage(MainItemController* item) { s_metadataImpl->deleteHeaderImage(); }

        // Opens the panel on the tracks (the no-selection view when there are none), or closes it.
        public void openTracksMetadataEditor(MainStackController* stack, List<Data.Track> tracks, bool open)
        {
            closeMetadataEditor();
            if (!open) return;
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_metadataEditor = tracks.Count == 0 ? (MetadataController*)MetadataNoSelectionController.Create() : (MetadataController*)MetadataTrackController.Create(self, m_database, tracks);
            m_metadataStack = stack;
            showMetadataEditor(true);
        }

        public void closeMetadataEditor()
        {
            if (m_metadataEditor == null) return;
            if (m_headerEditing) setHeaderEditMode(false);
            showMetadataEditor(false);
            m_metadataEditor->free();
            NativeMemory.Free(m_metadataEditor);
            m_metadataEditor = null;
            m_metadataItem = null;
            m_headerEditing = false;
        }

        // Tags were written: the track list, the transport and the playing-tracks pane show them.
        internal void metadataSaved()
        {
            foreach (Data.Track t in m_metadataEditor->tracks()) m_playbackController->tagsChanged(t.path);
            playingTracksChanged();
            if (m_metadataItem != null) ((TracksListController*)m_metadataItem)->reload();
        }

        partial void closeMetadata()
        {
            closeMetadataEditor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void showMetadataEditor(bool open)
        {
            View.MainStackView v = m_metadataStack->view();
            v.MetadataEditor = open ? m_metadataEditor->view() : null;
            v.ToolbarSetMetadataOpen = open && !m_headerEditing;
            v.NotifyPropertyChanged("MetadataEditor");
            v.NotifyPropertyChanged("ToolbarSetMetadataOpen");
        }

        // An album page's header enters editing with the album's tracks; fromCore focuses its title.
        public void startEditingAlbumHeader(MainStackController* stack, List<Data.Track> tracks, bool fromCore)
        {
            closeMetadataEditor();
            LorrovanControllerImpl* self = (LorrovanControllerImpl*)Unsafe.AsPointer(ref this);
            m_metadataEditor = (MetadataController*)MetadataAlbumController.Create(self, m_database, tracks);
            m_metadataStack = stack;
            m_headerEditing = true;
            showMetadataEditor(true);
            setHeaderEditMode(true);
            if (fromCore) stack->view().StartEditingTitle?.Invoke();
        }

        // Saves the header's title and cover with the album panel's values; an error keeps the editing open.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void commitHeaderMetadata()
        {
            if (!m_headerEditing) return;
            View.MainStackView v = m_metadataStack->view();
            View.MetadataView editor = m_metadataEditor->view();
            if (v.HeaderTitle != Data.Library.displayAlbum(editor.tags().Album)) editor.Album = v.HeaderTitle;
            // The album keeps its row, and so its page, under its new title.
            List<Data.Track> tracks = m_metadataEditor->tracks();
            if (tracks.Count > 0) m_database->execute("UPDATE OR IGNORE albums SET title = $t WHERE id = $a", ("$t", editor.Album?.Trim() ?? ""), ("$a", tracks[0].albumId));
            m_metadataEditor->save();
            v.HeaderMetadataSaving = null;
            v.NotifyPropertyChanged("HeaderMetadataSaving");
            if (editor.SavingError == null && m_metadataItem != null) m_metadataItem->view().ViewTitle = Data.Library.displayAlbum(editor.Album);   // the page's title when shown again
            if (editor.SavingError == null) closeMetadataEditor();
        }

        public void revertHeaderMetadata()
        {
            if (!m_headerEditing) return;
            m_metadataEditor->revert();
            closeMetadataEditor();
        }

        // A new cover for the header (saved on commit).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void changeHeaderImage(object image)
        {
            BitmapSource bitmap = image as BitmapSource;
            if (!m_headerEditing || bitmap == null) return;
            MemoryStream data = new MemoryStream();
            if (bitmap is BitmapImage b && b.UriSource != null && b.UriSource.IsFile) data.Write(File.ReadAllBytes(b.UriSource.LocalPath));
            else
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                encoder.Save(data);
            }
            m_metadataEditor->view().Picture = data.ToArray();
            setHeaderEditMode(true);
        }

        public void deleteHeaderImage()
        {
            if (!m_headerEditing) return;
            m_metadataEditor->view().Picture = new byte[0];
            setHeaderEditMode(true);
        }

        // The header in or out of editing, with the album's cover as the editor has it (and its title after editing).
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setHeaderEditMode(bool editing)
        {
            View.MainStackView v = m_metadataStack->view();
            Controller.Editor.TrackTags tags = m_metadataEditor->view().tags();
            byte[] picture = tags.Picture ?? new byte[0];
            BitmapImage image = null;
            if (picture.Length > 0)
            {
                image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(picture);
                image.EndInit();
            }
            v.HeaderInEditMode = editing;
            v.HeaderCanEditMetadata = true;
            v.HeaderCanChangeImage = editing;
            v.HeaderImageCanBeDeleted = editing && image != null;
            if (!editing) v.HeaderTitle = Data.Library.displayAlbum(tags.Album);
            v.HeaderImage = image;
            v.HeaderHasNoImage = image == null;
            foreach (string n in new[] { "HeaderInEditMode", "HeaderCanEditMetadata", "HeaderCanChangeImage", "HeaderImageCanBeDeleted", "HeaderTitle", "HeaderImage", "HeaderHasNoImage" })
                v.NotifyPropertyChanged(n);
        }
    }
}
