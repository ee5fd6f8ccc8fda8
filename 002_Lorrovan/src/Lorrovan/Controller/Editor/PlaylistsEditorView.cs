/*
 * Exposes playlist-editor state to a WPF view and forwards user actions to a native
 * PlaylistsEditor controller held as a raw pointer. The constructor stores that pointer and
 * close() clears it. After that, the width property and the close command return a default or do
 * nothing. Property setters only store values, so a binding sees a change only when
 * NotifyPropertyChanged is called with the property's name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Lorrovan;
using Lorrovan.Data;

namespace Lorrovan.View
{
	/* This class functions are called from the symmetrical Lorrovan::PlaylistsEditor class. */
	public partial class PlaylistsView : INotifyPropertyChanged
	{
		private ObservableCollection<ClrPlaylist> _playlists;
		public ObservableCollection<ClrPlaylist> playlists {
			get {
				return _playlists;
			}
			set {
				_playlists = value;
			}
		}
		/// <summary>
		/// Public field, not a property, so writes to it raise no change notification.
		/// </summary>
		public bool isReloading;

		private bool _initialScrollToSelected;
		public bool InitialScrollToSelected {
			get {
				return _initialScrollToSelected;
			}
			set {
				_initialScrollToSelected = value;
			}
		}

		public ClrPlaylist selectedPlaylist;

		/// <summary>
		/// The pointer is kept as given and used by the forwarding members until close() sets it to
		/// null.
		/// </summary>
		public unsafe PlaylistsView(Controller.Editor.PlaylistsEditor* ctrl)
		{
			m_controller = ctrl;

			/* Initialize here to create independant instance */
			_playlists = new ObservableCollection<ClrPlaylist>();
			_StreamingAddCommands = new ObservableCollection<ClrItem>();

			displayScaleFactor = 1.0;
		}

		public void close()
		{ unsafe { m_controller = null; } }

		public double PanelSavedWidth
		{
			get
			{
				// A detached view reports a width of 0.0 and does not call into the controller.
				unsafe { if (m_controller == null) { return 0.0; } }
				double __ret;
				__ret = editorSavedWidth();
				// GC.KeepAlive keeps this view reachable until the call above has returned.
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				// With no controller, the new width is dropped and nothing is saved.
				unsafe { if (m_controller == null) { return ; } }
				setEditorSavedWidth(value);
				GC.KeepAlive(this);
			}
		}

		public void clearSelection()
		{ }

		private bool _SelPlaylistHasShortcut;
		public bool SelPlaylistHasShortcut {
			get {
				return _SelPlaylistHasShortcut;
			}
			set {
				_SelPlaylistHasShortcut = value;
			}
		}

		private ObservableCollection<ClrItem> _StreamingAddCommands;
		public ObservableCollection<ClrItem> StreamingAddCommands {
			get {
				return _StreamingAddCommands;
			}
			set {
				_StreamingAddCommands = value;
			}
		}

		public double displayScaleFactor;

		public virtual event PropertyChangedEventHandler PropertyChanged;

		[System.Runtime.CompilerServices.SpecialName()]
		protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args){
				PropertyChangedEventHandler handler = this.PropertyChanged;
				if (handler != null)
				{
					handler(sender, args);
				}
		}

		public void NotifyPropertyChanged(String propertyName)
		{
			raise_PropertyChanged( this , new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		unsafe private Controller.Editor.PlaylistsEditor* m_controller;

		private ICommand closePanelCommand = null;

		/// <summary>
		/// The command is built on first read and reused, so every binding gets the same instance.
		/// </summary>
		public ICommand ClosePanel {
			get {
				if(closePanelCommand == null)
					closePanelCommand = new CommandHandler(()=>closePanel(), true);
				return closePanelCommand;
			}
		}
		unsafe private void closePanel()
		{
			if( m_controller == null) { 
				return ; 
			}
			PlaylistsView.closeEditor( m_controller, false );
			GC.KeepAlive(this);
		}
	}
}
