using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using Lorrovan.Data;
using Microsoft.Data.Sqlite;

namespace Lorrovan.Controller.Editor
{
    // One track of a playlist: its library id (0 when unknown), its file or stream URL,
    // and what an M3U line tells of it.
    public sealed record PlaylistTrack(long trackId, string path, string title, string artist, double duration, string image);

    // A playlist, smart playlist, folder or group of the playlists tree.
    public sealed class PlaylistNode
    {
        public long id;
        public string name;
        public ClrPlaylist.Type type;
        public bool expanded;
        public bool shortcut;
        public string rules;   // a smart playlist's rules (SmartRules as JSON)
        public List<PlaylistNode> children = new List<PlaylistNode>();
        public List<PlaylistTrack> tracks = new List<PlaylistTrack>();

        // A deep copy; newId gives the copies new ids, null keeps them.
        public PlaylistNode clone(Func<long> newId)
        {
            PlaylistNode copy = new PlaylistNode { id = newId == null ? id : newId(), name = name, type = type, expanded = expanded, shortcut = shortcut, rules = rules, tracks = new List<PlaylistTrack>(tracks) };
            foreach (PlaylistNode child in children) copy.children.Add(child.clone(newId));
            return copy;
        }

        public PlaylistNode find(long nodeId)
        {
            if (id == nodeId) return this;
            foreach (PlaylistNode child in children)
            {
                PlaylistNode found = child.find(nodeId);
                if (found != null) return found;
            }
            return null;
        }

        public PlaylistNode parentOf(long nodeId)
        {
            foreach (PlaylistNode child in children)
            {
                if (child.id == nodeId) return this;
                PlaylistNode found = child.parentOf(nodeId);
                if (found != null) return found;
            }
            return null;
        }
    }

    // The user's playlists: one tree under the local group (id 0), kept in the library database
    // (tables playlists and playlist_tracks) after each edit.
    public sealed class PlaylistStore
    {
        public PlaylistNode root;
        public long lastId;

        public PlaylistStore clone() => new PlaylistStore { root = root.clone(null), lastId = lastId };
    }

    // The playlists panel: creates, renames, deletes, moves and copies playlists, smart playlists and folders,
    // takes dropped tracks, imports and exports M3U files, and undoes or redoes these edits.
    public unsafe struct PlaylistsEditor
    {
        GCHandle m_view;
        GCHandle m_store;
        GCHandle m_undo;
        GCHandle m_redo;
        LorrovanControllerImpl* m_owner;
        LibraryDatabase* m_db;
        SourceList.SourceListController* m_sourceList;
        double m_editorSavedWidth;
        bool m_panelVisible;
        long m_selectedId;
        (long playlist, int row) m_typing;   // the rule (row from 1) whose value the last edit typed: typing on in it is the same edit, until another edit, undo, redo or reload

        public static PlaylistsEditor* Create(LorrovanControllerImpl* owner, LibraryDatabase* db, string groupName)
        {
            PlaylistsEditor* editor = (PlaylistsEditor*)NativeMemory.AllocZeroed((nuint)sizeof(PlaylistsEditor));
            editor->m_owner = owner;
            editor->m_db = db;
            editor->m_editorSavedWidth = db->setting("PlaylistsEditorWidth", 250.0);
            editor->m_store = GCHandle.Alloc(load(db, new PlaylistNode { id = 0, name = groupName, type = ClrPlaylist.Type.sourceGroup, expanded = true }));
            editor->m_undo = GCHandle.Alloc(new Stack<PlaylistStore>());
            editor->m_redo = GCHandle.Alloc(new Stack<PlaylistStore>());
            editor->m_view = GCHandle.Alloc(new View.PlaylistsView(editor));
            editor->refreshView();
            return editor;
        }

        public static void Delete(PlaylistsEditor* editor)
        {
            editor->view().close();
            editor->m_view.Free();
            editor->m_store.Free();
            editor->m_undo.Free();
            editor->m_redo.Free();
            NativeMemory.Free(editor);
        }

        public View.PlaylistsView view() => (View.PlaylistsView)m_view.Target;
        public PlaylistStore store() => (PlaylistStore)m_store.Target;
        Stack<PlaylistStore> undoStack() => (Stack<PlaylistStore>)m_undo.Target;
        Stack<PlaylistStore> redoStack() => (Stack<PlaylistStore>)m_redo.Target;

        public PlaylistNode playlist(long id) => store().root.find(id);

        public double editorSavedWidth() => m_editorSavedWidth;
        public void setEditorSavedWidth(double width) { m_editorSavedWidth = width; m_db->setSetting("PlaylistsEditorWidth", width); }
        public bool panelVisible() => m_panelVisible;
        public void setPanelVisible(bool visible)
        {
            m_panelVisible = visible;
            if (m_sourceList != null) m_sourceList->showShortcuts();
        }
        public void requestClose() { m_owner->setPlaylistsPanelVisible(false); }

        public long selectedPlaylist() => m_selectedId;

        // A playlist newly selected opens its tracks in the main stack (the panel selects the row again after each edit).
        public void selectPlaylist(long id)
        {
            bool again = id == m_selectedId;
            m_selectedId = id;
            if (!again && m_owner != null) m_owner->openPlaylistPage(id);
        }

        // The main stack shows another page than the selected playlist's: the panel selects none, so that a click on it opens it again.
        public void deselect()
        {
            m_selectedId = 0;
            View.PlaylistsView v = view();
            if (v.selectedPlaylist == null) return;
            v.selectedPlaylist.Selected = false;
            v.selectedPlaylist.NotifyPropertyChanged("Selected");
            v.selectedPlaylist = null;
        }

        // The tree as the database keeps it: each row with its folder and its place there.
        static PlaylistStore load(LibraryDatabase* db, PlaylistNode root)
        {
            db->execute("CREATE TABLE IF NOT EXISTS playlists (id INTEGER PRIMARY KEY, parent_id INTEGER, position INTEGER, name TEXT, type INTEGER, expanded INTEGER, shortcut INTEGER, rules TEXT)");
            db->execute("CREATE TABLE IF NOT EXISTS playlist_tracks (playlist_id INTEGER, position INTEGER, track_id INTEGER, path TEXT, title TEXT, artist TEXT, duration REAL, image TEXT)");
            PlaylistStore store = new PlaylistStore { root = root, lastId = db->setting("PlaylistsLastId", 0L) };
            Dictionary<long, PlaylistNode> nodes = new Dictionary<long, PlaylistNode> { [0] = root };
            List<(long parent, PlaylistNode node)> rows = new List<(long, PlaylistNode)>();
            using (SqliteCommand c = db->command("SELECT id, parent_id, name, type, expanded, shortcut, rules FROM playlists ORDER BY parent_id, position"))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read())
                {
                    PlaylistNode node = new PlaylistNode { id = r.GetInt64(0), name = r.GetString(2), type = (ClrPlaylist.Type)r.GetInt32(3), expanded = r.GetInt32(4) != 0, shortcut = r.GetInt32(5) != 0, rules = r.IsDBNull(6) ? null : r.GetString(6) };
                    nodes[node.id] = node;
                    rows.Add((r.GetInt64(1), node));
                }
            }
            foreach ((long parent, PlaylistNode node) in rows) nodes[parent].children.Add(node);
            using (SqliteCommand c = db->command("SELECT playlist_id, track_id, path, title, artist, duration, image FROM playlist_tracks ORDER BY playlist_id, position"))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read())
                {
                    nodes[r.GetInt64(0)].tracks.Add(new PlaylistTrack(r.GetInt64(1), r.IsDBNull(2) ? null : r.GetString(2), r.IsDBNull(3) ? null : r.GetString(3),
                        r.IsDBNull(4) ? null : r.GetString(4), r.GetDouble(5), r.IsDBNull(6) ? null : r.GetString(6)));
                }
            }
            return store;
        }

        // Writes the whole tree in place of the one the database held.
        void save()
        {
            LibraryDatabase* db = m_db;
            using (SqliteTransaction transaction = db->connection().BeginTransaction())
            {
                db->execute("DELETE FROM playlist_tracks");
                db->execute("DELETE FROM playlists");
                saveChildren(db, store().root);
                db->setSetting("PlaylistsLastId", store().lastId);
                transaction.Commit();
            }
        }

        static void saveChildren(LibraryDatabase* db, PlaylistNode parent)
        {
            for (int i = 0; i < parent.children.Count; i++)
            {
                PlaylistNode node = parent.children[i];
                db->execute("INSERT INTO playlists (id, parent_id, position, name, type, expanded, shortcut, rules) VALUES ($id, $parent, $position, $name, $type, $expanded, $shortcut, $rules)",
                    ("$id", node.id), ("$parent", parent.id), ("$position", i), ("$name", node.name), ("$type", (int)node.type), ("$expanded", node.expanded ? 1 : 0),
                    ("$shortcut", node.shortcut ? 1 : 0), ("$rules", node.rules));
                for (int t = 0; t < node.tracks.Count; t++)
                {
                    PlaylistTrack track = node.tracks[t];
                    db->execute("INSERT INTO playlist_tracks (playlist_id, position, track_id, path, title, artist, duration, image) VALUES ($id, $position, $track, $path, $title, $artist, $duration, $image)",
                        ("$id", node.id), ("$position", t), ("$track", track.trackId), ("$path", track.path), ("$title", track.title), ("$artist", track.artist),
                        ("$duration", track.duration), ("$image", track.image));
                }
                saveChildren(db, node);
            }
        }

        // The state before each edit is kept so that the edit can be undone.
        void beginEdit()
        {
            m_typing = default;
            undoStack().Push(store().clone());
            redoStack().Clear();
        }

        public bool canUndo() => undoStack().Count > 0;
        public bool canRedo() => redoStack().Count > 0;

        public void undoLastAction()
        {
            if (!canUndo()) return;
            redoStack().Push(store());
            m_store.Target = undoStack().Pop();
            refreshView();
        }

        public void redoLastAction()
        {
            if (!canRedo()) return;
            undoStack().Push(store());
            m_store.Target = redoStack().Pop();
            refreshView();
        }

        static bool isContainer(PlaylistNode node) => node.type == ClrPlaylist.Type.folder || node.type == ClrPlaylist.Type.sourceGroup;

        // The folder or group that takes new items for the row given: the row itself, or the folder holding it.
        PlaylistNode containerFor(long id)
        {
            PlaylistNode node = playlist(id);
            return isContainer(node) ? node : store().root.parentOf(id);
        }

        public long createPlaylist(ClrPlaylist.Type type, long parentId, string name)
        {
            PlaylistNode parent = containerFor(parentId);
            beginEdit();
            PlaylistNode node = new PlaylistNode { id = ++store().lastId, name = name, type = type };
            parent.children.Add(node);
            parent.expanded = true;
            refreshView();
            return node.id;
        }

        public bool renamePlaylist(long id, string newName)
        {
            PlaylistNode node = playlist(id);
            if (id == 0 || string.IsNullOrWhiteSpace(newName) || node.name == newName.Trim()) return false;
            beginEdit();
            node.name = newName.Trim();
            refreshView();
            return true;
        }

        public void deletePlaylist(long id)
        {
            if (id == 0) return;
            beginEdit();
            store().root.parentOf(id).children.Remove(playlist(id));
            if (playlist(m_selectedId) == null) m_selectedId = 0;
            refreshView();
        }

        // A playlist or folder goes into a folder or the group, never into itself or a folder of its own,
        // nor where it already is.
        public bool canMovePlaylist(long id, long targetId)
        {
            PlaylistNode node = playlist(id), target = playlist(targetId);
            return id != 0 && node != null && target != null && isContainer(target) && node.find(targetId) == null && store().root.parentOf(id) != target;
        }

        public bool movePlaylist(long id, long targetId)
        {
            if (!canMovePlaylist(id, targetId)) return false;
            beginEdit();
            PlaylistNode node = playlist(id), target = playlist(targetId);
            store().root.parentOf(id).children.Remove(node);
            target.children.Add(node);
            target.expanded = true;
            refreshView();
            return true;
        }

        public bool canCopyPlaylist(long id, long targetId)
        {
            PlaylistNode node = playlist(id), target = playlist(targetId);
            return id != 0 && node != null && target != null && isContainer(target);
        }

        public bool copyPlaylist(long id, long targetId)
        {
            if (!canCopyPlaylist(id, targetId)) return false;
            beginEdit();
            PlaylistStore current = store();
            PlaylistNode target = playlist(targetId);
            target.children.Add(playlist(id).clone(() => ++current.lastId));
            target.expanded = true;
            refreshView();
            return true;
        }

        public bool setShortcut(long id, bool shortcut)
        {
            if (id == 0) return false;   // the group is no playlist: only its playlists and folders are listed
            playlist(id).shortcut = shortcut;
            refreshView();
            return shortcut;
        }

        // The playlists made shortcuts of, in tree order: the source list lists them.
        public List<PlaylistNode> shortcuts() => nodes(store().root).Where(n => n.shortcut).ToList();

        static IEnumerable<PlaylistNode> nodes(PlaylistNode node) => node.children.SelectMany(nodes).Prepend(node);

        // The source list follows each change of the tree.
        public void setSourceList(SourceList.SourceListController* sourceList) { m_sourceList = sourceList; }

        public void setExpand(long id, bool expanded)
        {
            playlist(id).expanded = expanded;
            if (id != 0) save();
        }

        // Tracks as the track lists drag them ("LorrovanTracks"): a JSON array whose items are library track ids
        // or objects {"id", "path", "title", "artist", "duration", "image"}; empty when the text is no such array.
        public static List<PlaylistTrack> parseTracks(string tracksJson)
        {
            List<PlaylistTrack> tracks = new List<PlaylistTrack>();
            if (string.IsNullOrEmpty(tracksJson)) return tracks;
            try
            {
                using JsonDocument document = JsonDocument.Parse(tracksJson);
                if (document.RootElement.ValueKind != JsonValueKind.Array) return tracks;
                foreach (JsonElement item in document.RootElement.EnumerateArray())
                {
                    if (item.ValueKind == JsonValueKind.Number)
                        tracks.Add(new PlaylistTrack(item.GetInt64(), null, null, null, 0, null));
                    else if (item.ValueKind == JsonValueKind.Object)
                        tracks.Add(new PlaylistTrack(
                            item.TryGetProperty("id", out JsonElement id) && id.ValueKind == JsonValueKind.Number ? id.GetInt64() : 0,
                            text(item, "path"), text(item, "title"), text(item, "artist"),
                            item.TryGetProperty("duration", out JsonElement duration) && duration.ValueKind == JsonValueKind.Number ? duration.GetDouble() : 0,
                            text(item, "image")));
                }
            }
            catch (JsonException)
            {
                tracks.Clear();
            }
            return tracks;
        }

        static string text(JsonElement item, string name) => item.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

        // Only a normal playlist's tracks are edited by hand; a smart playlist's follow its rules.
        public bool isEditable(long id)
        {
            PlaylistNode node = playlist(id);
            return node != null && node.type == ClrPlaylist.Type.normal;
        }

        public bool canDropTracksOnPlaylist(long id, string tracksJson)
        {
            return isEditable(id) && parseTracks(tracksJson).Count > 0;
        }

        // Adds the dropped tracks at the end of the playlist; returns how many were added.
        public int dropTracksOnPlaylist(long id, string tracksJson)
        {
            if (!canDropTracksOnPlaylist(id, tracksJson)) return 0;
            List<PlaylistTrack> tracks = parseTracks(tracksJson);
            insertTracks(id, playlist(id).tracks.Count, tracks);
            return tracks.Count;
        }

        // Puts the tracks at this place of the playlist (its end when past it).
        public void insertTracks(long id, int at, List<PlaylistTrack> tracks)
        {
            if (!isEditable(id) || tracks.Count == 0) return;
            beginEdit();
            List<PlaylistTrack> list = playlist(id).tracks;
            list.InsertRange(Math.Clamp(at, 0, list.Count), tracks);
            save();
            if (m_owner != null) m_owner->playlistsChanged();
        }

        // Takes the tracks at these places out of the playlist.
        public void removeTracks(long id, IEnumerable<int> positions)
        {
            if (!isEditable(id)) return;
            beginEdit();
            List<PlaylistTrack> list = playlist(id).tracks;
            foreach (int i in positions.Where(i => i >= 0 && i < list.Count).Distinct().OrderByDescending(i => i)) list.RemoveAt(i);
            save();
        }

        // Moves the tracks at these places before the one at targetPosition (to the end when past it), keeping their order.
        public void moveTracks(long id, IEnumerable<int> positions, int targetPosition)
        {
            if (!isEditable(id)) return;
            beginEdit();
            List<PlaylistTrack> list = playlist(id).tracks;
            List<int> moved = positions.Where(i => i >= 0 && i < list.Count).Distinct().OrderBy(i => i).ToList();
            List<PlaylistTrack> tracks = moved.Select(i => list[i]).ToList();
            int at = Math.Clamp(targetPosition, 0, list.Count) - moved.Count(i => i < targetPosition);
            foreach (int i in Enumerable.Reverse(moved)) list.RemoveAt(i);
            list.InsertRange(at, tracks);
            save();
        }

        // A smart playlist's rules (empty rules match every track when they are to be all met).
        public SmartRules rules(long id) => SmartRules.parse(playlist(id)?.rules);

        // The rules of a smart playlist no longer there (deleted, or its creation undone) are not kept.
        // typedRow (from 1): the rule whose value alone changed; its value typed on is one edit, undone at once.
        public void setRules(long id, SmartRules rules, int typedRow = 0)
        {
            string json = rules.ToString();
            if (playlist(id) == null || playlist(id).rules == json) return;
            if (typedRow == 0 || m_typing != (id, typedRow)) beginEdit();
            m_typing = (id, typedRow);
            playlist(id).rules = json;
            save();
        }

        // The tracks of a playlist, a smart playlist (the library's tracks its rules match), or of every playlist
        // inside a folder, in tree order; none once the playlist is deleted.
        public List<PlaylistTrack> playlistTracks(long id)
        {
            List<PlaylistTrack> tracks = new List<PlaylistTrack>();
            PlaylistNode node = playlist(id);
            if (node != null) collectTracks(node, tracks);
            return tracks;
        }

        void collectTracks(PlaylistNode node, List<PlaylistTrack> tracks)
        {
            if (node.type == ClrPlaylist.Type.smart)
            {
                SmartRules rules = SmartRules.parse(node.rules);
                tracks.AddRange(m_db->tracks().Where(rules.matches).Select(entry));
            }
            tracks.AddRange(node.tracks);
            foreach (PlaylistNode child in node.children) collectTracks(child, tracks);
        }

        // A library track as a playlist keeps it.
        public static PlaylistTrack entry(Track t) => new PlaylistTrack(t.id, t.path, Library.displayTitle(t), t.artists, t.duration, null);

        // The library's track for an entry, or one made of what the entry tells when the library lacks it.
        public static Track track(LibraryDatabase* db, PlaylistTrack p)
        {
            return (p.trackId != 0 ? db->track(p.trackId) : null) ?? (p.path != null ? db->trackByPath(p.path) : null) ?? new Track
            {
                path = p.path ?? "", title = p.title ?? "", artists = p.artist ?? "", album = "", albumArtist = "", genre = "", composer = "", label = "",
                format = Path.GetExtension(p.path ?? "").TrimStart('.').ToUpperInvariant(), duration = p.duration
            };
        }

        // Each readable M3U or M3U8 file becomes a playlist named after the file, in the folder given
        // (or beside the playlist given); returns how many were imported.
        public int importPlaylists(long parentId, IEnumerable<string> paths)
        {
            PlaylistNode parent = containerFor(parentId);
            List<PlaylistNode> imported = new List<PlaylistNode>();
            foreach (string path in paths)
            {
                try
                {
                    imported.Add(new PlaylistNode { name = Path.GetFileNameWithoutExtension(path), type = ClrPlaylist.Type.normal, tracks = readM3u(path) });
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
                catch (ArgumentException) { } // a line that is no path (a file that is no playlist)
            }
            if (imported.Count == 0) return 0;
            beginEdit();
            foreach (PlaylistNode node in imported)
            {
                node.id = ++store().lastId;
                parent.children.Add(node);
            }
            parent.expanded = true;
            refreshView();
            return imported.Count;
        }

        // Reads an M3U file (UTF-8, or as its byte-order mark says): #EXTINF gives duration, artist and title,
        // #EXTIMG the cover; relative paths are taken from the file's folder, URLs are kept as they are.
        public static List<PlaylistTrack> readM3u(string path)
        {
            List<PlaylistTrack> tracks = new List<PlaylistTrack>();
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            string title = null, artist = null, image = null;
            double duration = 0;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("#EXTINF:", StringComparison.OrdinalIgnoreCase))
                {
                    string info = line.Substring(8);
                    int comma = info.IndexOf(',');
                    double.TryParse(comma < 0 ? info : info.Substring(0, comma), NumberStyles.Float, CultureInfo.InvariantCulture, out duration);
                    string name = comma < 0 ? "" : info.Substring(comma + 1).Trim();
                    int dash = name.IndexOf(" - ", StringComparison.Ordinal);
                    artist = dash < 0 ? null : name.Substring(0, dash);
                    title = dash < 0 ? name : name.Substring(dash + 3);
                }
                else if (line.StartsWith("#EXTIMG:", StringComparison.OrdinalIgnoreCase))
                {
                    image = location(folder, line.Substring(8).Trim());
                }
                else if (line.Length > 0 && line[0] != '#')
                {
                    tracks.Add(new PlaylistTrack(0, location(folder, line), title, artist, duration, image));
                    title = artist = image = null;
                    duration = 0;
                }
            }
            return tracks;
        }

        static string location(string folder, string entry)
        {
            return Uri.TryCreate(entry, UriKind.Absolute, out Uri uri) && !uri.IsFile ? entry : Path.GetFullPath(Path.Combine(folder, entry));
        }

        // Writes the playlist (every playlist of a folder) as an extended M3U file in UTF-8, with paths relative
        // to the file's folder or absolute, with or without the #EXTIMG cover lines. Tracks known only by their
        // library id are left out; an unknown duration is written -1. Returns false when the file cannot be written.
        public bool exportPlaylist(long id, string path, bool relativePaths, bool withImages)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            StringBuilder text = new StringBuilder("#EXTM3U\r\n");
            foreach (PlaylistTrack track in playlistTracks(id))
            {
                if (track.path == null) continue;
                if (track.title != null)
                    text.Append("#EXTINF:" + (track.duration > 0 ? (long)track.duration : -1).ToString(CultureInfo.InvariantCulture) + "," + (track.artist != null ? track.artist + " - " : "") + track.title + "\r\n");
                if (withImages && track.image != null)
                    text.Append("#EXTIMG:" + written(folder, track.image, relativePaths) + "\r\n");
                text.Append(written(folder, track.path, relativePaths) + "\r\n");
            }
            try
            {
                File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                if (m_owner != null) m_owner->modalPopupController()->showAlert(Popup.ModalPopupController.text("PlaylistsExportPlaylist"), Popup.ModalPopupController.text("PlaylistsExportedError"));
                return false;
            }
        }

        static string written(string folder, string entry, bool relative)
        {
            return relative && Path.IsPathRooted(entry) ? Path.GetRelativePath(folder, entry) : entry;
        }

        // The database was replaced (a backup restored): the tree is read from it again.
        public void reload()
        {
            m_store.Target = load(m_db, new PlaylistNode { id = 0, name = store().root.name, type = ClrPlaylist.Type.sourceGroup, expanded = true });
            undoStack().Clear();
            redoStack().Clear();
            refreshView();
        }

        // Keeps the tree and rebuilds what the panel shows.
        void refreshView()
        {
            m_typing = default;
            save();
            View.PlaylistsView playlistsView = view();
            playlistsView.isReloading = true;
            playlistsView.selectedPlaylist = null;
            playlistsView.playlists.Clear();
            playlistsView.playlists.Add(toClr(store().root, playlistsView));
            playlistsView.isReloading = false;
            if (m_sourceList != null) m_sourceList->showShortcuts();
        }

        ClrPlaylist toClr(PlaylistNode node, View.PlaylistsView playlistsView)
        {
            ClrPlaylist item = new ClrPlaylist { localId = node.id, name = node.name, type = node.type, expanded = node.expanded, hasShortcut = node.shortcut, canCreatePlaylist = isContainer(node), Selected = node.id != 0 && node.id == m_selectedId, children = new ObservableCollection<ClrPlaylist>() };
            if (item.Selected) playlistsView.selectedPlaylist = item;
            foreach (PlaylistNode child in node.children)
            {
                ClrPlaylist childItem = toClr(child, playlistsView);
                item.children.Add(childItem);
                item.childSelected |= childItem.Selected || childItem.childSelected;
            }
            return item;
        }
    }
}

namespace Lorrovan.Controller
{
    // What the playing-tracks pane shows: closed, the play queue or the history, enlarged or not.
    public struct PlayingTracksPaneState
    {
        bool m_open;
        bool m_history;
        bool m_enlarged;

        public bool isOpen() => m_open;
        public bool showsHistory() => m_history;
        public bool isEnlarged() => m_enlarged;

        // The button of the part already shown closes the pane, unless asked to keep it open.
        public void showPlayQueue(bool noHideIfAlreadyOpen) { show(false, noHideIfAlreadyOpen); }
        public void showHistory(bool noHideIfAlreadyOpen) { show(true, noHideIfAlreadyOpen); }

        void show(bool history, bool noHideIfAlreadyOpen)
        {
            m_open = !(m_open && m_history == history && !noHideIfAlreadyOpen);
            m_history = history;
        }

        public void setEnlarged(bool enlarged) { m_enlarged = enlarged; }

        public void close()
        {
            m_open = false;
            m_enlarged = false;
        }
    }
}
