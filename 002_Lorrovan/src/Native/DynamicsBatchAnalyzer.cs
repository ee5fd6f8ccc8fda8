/*
 * Lists the library's albums and runs a ReplayGain analysis of the selected ones on a pool thread.
 * Create allocates the zeroed struct, its view and two GC handles that stand for the current run.
 * onStartAnalysis replaces those handles' targets for each run and posts progress and the result
 * back through the starting thread's synchronization context. close cancels the run and waits for
 * it before the handles are freed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Lorrovan.Controller.Editor;
using Lorrovan.Data;

namespace Lorrovan.Controller.Item
{
    // Dynamics batch analysis: the library's albums, each to select. The selected albums' tracks are analysed
    // one after the other (ReplayGain from their EBU R128 loudness, Controller.Editor.ReplayGain) and the gains
    // written into the files as ReplayGain tags: each track's gain once it is analysed, the album's gain once all
    // its tracks are. The progress popup follows the run; its Cancel (or the page's) stops it after the track
    // being analysed, keeping what was written. At the end a popup gives each finished album's gain.
    public unsafe struct DynamicsBatchAnalyzeController
    {
        /// <summary>
        /// Must stay the first field: close and the main stack cast the item pointer to the whole
        /// controller and back.
        /// </summary>
        MainItemController m_item;
        LibraryDatabase* m_database;
        Popup.ModalPopupController* m_popups;
        GCHandle m_run;      // Task of the running analysis
        GCHandle m_cancel;   // CancellationTokenSource of the running analysis

        public static DynamicsBatchAnalyzeController* Create(LibraryDatabase* database, Popup.ModalPopupController* popups)
        {
            DynamicsBatchAnalyzeController* c = (DynamicsBatchAnalyzeController*)NativeMemory.AllocZeroed((nuint)sizeof(DynamicsBatchAnalyzeController));
            c->m_database = database;
            c->m_popups = popups;
            c->m_item.m_view = GCHandle.Alloc(new View.DynamicsBatchAnalyzeView(c) { ViewIsAlone = true, ViewTitle = text("AudioDynTitle") });
            c->m_item.close = &close;
            // A completed task, so that before any run running().IsCompleted is true and close's
            // Wait returns at once.
            c->m_run = GCHandle.Alloc(Task.CompletedTask);
            c->m_cancel = GCHandle.Alloc(new CancellationTokenSource());
            c->reloadAlbums();
            return c;
        }

        /// <summary>
        /// The order matters: cancel, then block until the worker leaves its current track, and
        /// only then free the handles the run relies on.
        /// </summary>
        static void close(MainItemController* item)
        {
            DynamicsBatchAnalyzeController* c = (DynamicsBatchAnalyzeController*)item;
            c->onCancel();
            c->running().Wait();
            c->m_run.Free();
            c->m_cancel.Free();
            ((View.DynamicsBatchAnalyzeView)item->view()).close();
        }

        static string text(string key) { return Popup.ModalPopupController.text(key); }

        public View.DynamicsBatchAnalyzeView view() { return (View.DynamicsBatchAnalyzeView)m_item.view(); }

        // The albums listed (the page's list reads them).
        public List<DynAlbum> albums() { return SingletonDynCollection.Instance; }

        public Task running() { return (Task)m_run.Target; }

        public void reloadAlbums()
        {
            // The list is a shared singleton; clearing it changes what every reader of
            // SingletonDynCollection.Instance sees.
            List<DynAlbum> list = albums();
            list.Clear();
            foreach (Album a in m_database->albums())
            {
                list.Add(new DynAlbum(m_database) { album_id = (ulong)a.id, Title = Library.displayAlbum(a.title), Artists = Library.displayArtist(a.artist), image_id = a.id, hasImage = a.coverPath != null });
            }
            view().reloadTable();
        }

        public void selectAll()
        {
            foreach (DynAlbum a in albums())
            {
                a.Selected = true;
                a.NotifyPropertyChanged("Selected");
            }
        }

        public void onStartAnalysis()
        {
            // Only one run at a time: a start during a run is ignored, and so is a start with
            // nothing selected.
            if (!running().IsCompleted) return;
            List<DynAlbum> selected = albums().Where(a => a.Selected).ToList();
            if (selected.Count == 0) return;
            // A fresh source for each run. onCancel reaches it through m_cancel; the popup's
            // Cancel captures this local.
            CancellationTokenSource cancel = new CancellationTokenSource();
            m_cancel.Target = cancel;
            // A lambda cannot capture a struct's this, so the controller's address is captured
            // instead.
            IntPtr self = (IntPtr)Unsafe.AsPointer(ref this);
            // With no context, as on a thread without one, onUi runs the callbacks on the worker
            // thread itself.
            SynchronizationContext ui = SynchronizationContext.Current;
            View.DynamicsBatchAnalyzeView page = view();   // what the run posts is dropped once the page is closed (its controller freed)
            Action<Action> onUi = a => { if (ui != null) ui.Post(_ => { if (!page.closed()) a(); }, null); else a(); };
            LibraryDatabase* db = m_database;
            // The track lists are read here, on the starting thread; the worker only uses this
            // snapshot.
            List<(string album, List<Track> tracks)> work = selected.Select(a => (a.Title, db->albumTracks((long)a.album_id))).ToList();
            m_popups->show(View.ModalPopupView.Type.progressOperation, text("AudioDynTitle"), "", new[] { text("CancelButton") },
                (i, t) => cancel.Cancel());
            m_run.Target = Task.Run(() =>
            {
                List<string> gains = analyse(work, cancel.Token, (percent, current) => onUi(() => ((DynamicsBatchAnalyzeController*)self)->m_popups->updateProgress(percent, current)));
                // This runs after a cancel too, with the albums finished up to that point.
                onUi(() => ((DynamicsBatchAnalyzeController*)self)->finished(gains));
            });
        }

        public void onCancel()
        {
            ((CancellationTokenSource)m_cancel.Target).Cancel();
        }

        /// <summary>
        /// If no album was finished, gains is empty and the alert text is empty.
        /// </summary>
        void finished(List<string> gains)
        {
            m_popups->close();
            m_popups->showAlert(text("AudioDynTitle"), string.Join("\n", gains));
        }

        // Analyses the albums' tracks in turn and writes their gains; returns "album: gain" for each album finished.
        static List<string> analyse(List<(string album, List<Track> tracks)> work, CancellationToken cancel, Action<double, string> progress)
        {
            List<string> gains = new List<string>();
            // For example, albums of 3 and 2 tracks give total 5, and the fourth track reports
            // 80%. With no tracks at all the inner loop never runs, so total is never a divisor.
            int total = work.Sum(w => w.tracks.Count), done = 0;
            foreach ((string album, List<Track> tracks) in work)
            {
                List<(Track track, ReplayGain.Analysis analysis)> analysed = new List<(Track, ReplayGain.Analysis)>();
                foreach (Track t in tracks)
                {
                    // Checked before each track, so a cancel lets the current track finish. The
                    // interrupted album then gets no album gain, but its analysed tracks keep
                    // their track gains.
                    if (cancel.IsCancellationRequested) return gains;
                    try
                    {
                        ReplayGain.Analysis a = ReplayGain.analyse(t.path);
                        // A track with no analysis or no gain is left out of the album's figures.
                        double? gain = a == null ? null : ReplayGain.gain(a.blocks);
                        if (gain != null)
                        {
                            writeGain(t.path, gain.Value, a.peak, null, 0);
                            analysed.Add((t, a));
                        }
                    }
                    catch (Exception e) when (TrackTags.unusable(e)) { }
                    // Skipped and failing tracks count as done too, so the progress still reaches
                    // 100%.
                    done++;
                    progress(100.0 * done / total, album + " - " + Library.displayTitle(t));
                }
                // The album gain pools every analysed track's blocks. A null result leaves the
                // album out of the summary; its track tags stay written.
                double? albumGain = ReplayGain.gain(analysed.SelectMany(a => a.analysis.blocks));
                if (albumGain == null) continue;
                double albumPeak = analysed.Max(a => a.analysis.peak);
                foreach ((Track t, ReplayGain.Analysis a) in analysed)
                {
                    // Each analysed file is written a second time, with the same track values plus
                    // the album gain and the highest track peak.
                    try { writeGain(t.path, ReplayGain.gain(a.blocks).Value, a.peak, albumGain, albumPeak); }
                    catch (Exception e) when (TrackTags.unusable(e)) { }
                }
                // The format forces a sign: 2.5 gives "+2.50", -7.3 gives "-7.30".
                gains.Add(album + ": " + albumGain.Value.ToString("+0.00;-0.00") + " dB");
            }
            return gains;
        }

        /// <summary>
        /// Gains are rounded to 2 decimals and peaks to 6. With no album gain, the file's album
        /// tags are left as they are.
        /// </summary>
        static void writeGain(string path, double gain, double peak, double? albumGain, double albumPeak)
        {
            using TagLib.File file = TagLib.File.Create(path);
            file.Tag.ReplayGainTrackGain = Math.Round(gain, 2);
            file.Tag.ReplayGainTrackPeak = Math.Round(peak, 6);
            if (albumGain != null)
            {
                file.Tag.ReplayGainAlbumGain = Math.Round(albumGain.Value, 2);
                file.Tag.ReplayGainAlbumPeak = Math.Round(albumPeak, 6);
            }
            file.Save();
        }
    }
}
