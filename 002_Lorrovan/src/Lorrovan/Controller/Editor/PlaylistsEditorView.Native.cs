/*
 * Playlist commands of the editor view, each passed to the native playlists controller that
 * m_controller points to. Playlists are identified by their localId, and a null parent or target
 * is sent as id 0. The commands return at once, doing nothing or answering false, when there is no
 * controller. After each controller call, GC.KeepAlive(this) keeps the view reachable until the
 * native call has returned. Selection, expansion and shortcut changes also update the playlists'
 * own flags, and selection and shortcut changes raise the notifications the bindings need.
 */
using System;
using Lorrovan.Data;

namespace Lorrovan.View
{
	public partial class PlaylistsView
	{
		/// <summary>
		/// A null playlist maps to id 0, so a missing parent or target reaches the controller as 0
		/// instead of throwing.
		/// </summary>
		static long idOf(ClrPlaylist playlist) => playlist == null ? 0 : playlist.localId;

		unsafe private double editorSavedWidth() => m_controller->editorSavedWidth();

		unsafe private void setEditorSavedWidth(double width) { m_controller->setEditorSavedWidth(width); }

		/// <summary>
		/// Static and given the controller pointer, so it works without a view instance; the
		/// animated flag is not passed on.
		/// </summary>
		unsafe public static void closeEditor(Controller.Editor.PlaylistsEditor* ctrl, bool animated)
		{
			ctrl->requestClose();
		}

		unsafe public void createPlaylist(ClrPlaylist.Type type, ClrPlaylist parent)
		{
			if (m_controller == null) { return; }
			// The default name is a localized string chosen by type: folder, smart, or the normal
			// one for any other type.
			string name = Lorrovan.Common.LocalizedRm.Instance.rm.GetString(type == ClrPlaylist.Type.folder ? "PlaylistsAddFolder" : type == ClrPlaylist.Type.smart ? "PlaylistsAddSmart" : "PlaylistsAddNormal");
			m_controller->createPlaylist(type, idOf(parent), name);
			GC.KeepAlive(this);
		}

		unsafe public void importPlaylist(ClrPlaylist parent)
		{
			if (m_controller == null) { return; }
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog { Multiselect = true, Filter = Lorrovan.Common.LocalizedRm.Instance.rm.GetString("PlaylistsImportType") };
			// ShowDialog returns a nullable bool, so cancel and null both import nothing.
			if (dialog.ShowDialog() == true)
			{
				m_controller->importPlaylists(idOf(parent), dialog.FileNames);
			}
			GC.KeepAlive(this);
		}

		unsafe public void RenamePlaylist(ClrPlaylist playlist, string newName)
		{
			if (m_controller == null) { return; }
			m_controller->renamePlaylist(playlist.localId, newName);
			GC.KeepAlive(this);
		}

		unsafe public void deletePlaylist(ClrPlaylist playlist)
		{
			if (m_controller == null) { return; }
			m_controller->deletePlaylist(playlist.localId);
			GC.KeepAlive(this);
		}

		unsafe public void shortcutPlaylist(ClrPlaylist playlist)
		{
			if (m_controller == null) { return; }
			// The value returned by setShortcut, not the requested !hasShortcut, becomes the
			// playlist's new state.
			playlist.hasShortcut = m_controller->setShortcut(playlist.localId, !playlist.hasShortcut);
			playlist.NotifyPropertyChanged("hasShortcut");
			// The view's copy of the selected playlist's shortcut flag is refreshed only when the
			// changed playlist is the selected one.
			if (playlist == selectedPlaylist)
			{
				SelPlaylistHasShortcut = playlist.hasShortcut;
				NotifyPropertyChanged("SelPlaylistHasShortcut");
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The Can methods only ask whether a move or copy is allowed, and the others perform it.
		/// The source is dereferenced and must not be null, while a null target goes through idOf
		/// as 0.
		/// </summary>
		unsafe public bool CanMovePlaylist(ClrPlaylist source, ClrPlaylist target)
		{
			if (m_controller == null) { return false; }
			bool result = m_controller->canMovePlaylist(source.localId, idOf(target));
			GC.KeepAlive(this);
			return result;
		}

		unsafe public bool MovePlaylist(ClrPlaylist source, ClrPlaylist target)
		{
			if (m_controller == null) { return false; }
			bool result = m_controller->movePlaylist(source.localId, idOf(target));
			GC.KeepAlive(this);
			return result;
		}

		unsafe public bool CanCopyPlaylist(ClrPlaylist source, ClrPlaylist target)
		{
			if (m_controller == null) { return false; }
			bool result = m_controller->canCopyPlaylist(source.localId, idOf(target));
			GC.KeepAlive(this);
			return result;
		}

		unsafe public bool CopyPlaylist(ClrPlaylist source, ClrPlaylist target)
		{
			if (m_controller == null) { return false; }
			bool result = m_controller->copyPlaylist(source.localId, idOf(target));
			GC.KeepAlive(this);
			return result;
		}

		unsafe public bool canDropTracksOnPlaylist(ClrPlaylist playlist, string tracksJson)
		{
			if (m_controller == null) { return false; }
			// The dragged tracks arrive as JSON and are passed to the controller unparsed.
			bool result = m_controller->canDropTracksOnPlaylist(playlist.localId, tracksJson);
			GC.KeepAlive(this);
			return result;
		}

		unsafe public void dropTracksOnPlaylist(ClrPlaylist playlist, string tracksJson)
		{
			if (m_controller == null) { return; }
			m_controller->dropTracksOnPlaylist(playlist.localId, tracksJson);
			GC.KeepAlive(this);
		}

		unsafe public void setExpand(ClrPlaylist playlist, bool expanded)
		{
			if (m_controller == null) { return; }
			m_controller->setExpand(playlist.localId, expanded);
			// The local expanded flag is set after the controller call, and no change notification
			// is raised for it.
			playlist.expanded = expanded;
			GC.KeepAlive(this);
		}

		unsafe public void selectPlaylist(ClrPlaylist playlist)
		{
			if (m_controller == null) { return; }
			m_controller->selectPlaylist(playlist.localId);
			// Only a different, previously selected playlist is deselected; reselecting the same
			// one keeps Selected true and still raises the notifications again.
			if (selectedPlaylist != null && selectedPlaylist != playlist)
			{
				selectedPlaylist.Selected = false;
				selectedPlaylist.NotifyPropertyChanged("Selected");
			}
			selectedPlaylist = playlist;
			playlist.Selected = true;
			playlist.NotifyPropertyChanged("Selected");
			SelPlaylistHasShortcut = playlist.hasShortcut;
			NotifyPropertyChanged("SelPlaylistHasShortcut");
			GC.KeepAlive(this);
		}

		unsafe public void exportPlaylist(ClrPlaylist playlist, string path, bool relativePaths, bool withImages)
		{
			if (m_controller == null) { return; }
			m_controller->exportPlaylist(playlist.localId, path, relativePaths, withImages);
			GC.KeepAlive(this);
		}
	}
}
