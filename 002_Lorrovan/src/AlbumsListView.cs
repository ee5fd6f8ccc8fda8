/*
 * Presents a list of albums held in an AlbumsCollection built from a native AlbumsListController
 * pointer, and sends user actions back to that controller by album position. Each shown action
 * converts the clicked ClrAlbum to its index with m_albums.IndexOf, casts it to ulong and passes
 * it to a controller call. These calls are skipped once close has set m_controller to null.
 * Commands are created on first read and then reused. Scroll targets, the visible range, group
 * sizes, index letters and the selection are kept in plain fields and properties that other code
 * sets and reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using Lorrovan.Controller.Item;
using Lorrovan.Data;

namespace Lorrovan.View
{
    /// <summary>
    /// Albums list view backed by a native albums list controller.
    /// </summary>
    public partial class AlbumsListView : MainStackItemView
    {
        /// <summary>
        /// Declared new to hide the inherited Type. Each member has an explicit number, so a member
        /// added in the middle must not renumber the existing ones.
        /// </summary>
        public new enum Type
        {
            playlist = 0,
            searchResults = 1,
            localFavorites = 2,
            streamingFavorites = 3 ,
            streamingFeatured = 4,
            streamingPurchases = 5,
            streamingArtistAlbums = 6,
            localArtistAlbums = 7,
            localLibrary = 8
        }

        /// <summary>
        /// Stays 1.0 until VignetteAspectRatio is set.
        /// </summary>
        private double m_vignetteAspectRatio = 1.0;
        private bool m_isDisplayingPlaylists;
        private bool m_canFavorite;
        /// <summary>
        /// Indices bounding the albums currently visible. These are public fields, so any code may
        /// write them.
        /// </summary>
        public ulong firstVisibleAlbum;
        public ulong lastVisibleAlbum;
        private List<ulong> m_groupsSizes;
        private AlbumsCollection m_albums;
        private long m_totalAlbums;
        private bool m_isEmpty;
        /// <summary>
        /// A new view starts as a playlist view until ViewType is set.
        /// </summary>
        private Type m_viewType = Type.playlist;
        public List<int> selectedItemsInView;
        private List<ClrIndexLetter> m_indexLetters;
        public uint currentMaxNbDisplayedLetters;
        public IntBoolDelegate ScrollToAlbum;
        /// <summary>
        /// Nullable, so "no pending scroll target" can be told apart from a target at index 0.
        /// </summary>
        public int? idxToScrollAlbumTo;
        public long playingIndex;
        /// <summary>
        /// Raw native pointer. close clears m_controller but leaves this one untouched.
        /// </summary>
        public unsafe LibraryDatabase* libDatabase;

        /// <summary>
        /// The collection is built over the same controller pointer that the base class receives,
        /// so both read from one native source. The selection starts as an empty list, not null.
        /// </summary>
        public unsafe AlbumsListView(AlbumsListController* ctrl) : base((MainItemController*)ctrl)
        {
            this.m_albums = new AlbumsCollection(ctrl);
            this.selectedItemsInView = new List<int>();
        }

        /// <summary>
        /// Closes the albums collection and detaches the native controller.
        /// </summary>
        public unsafe void close()
        {
            // The collection is closed first, then m_controller is nulled. After that,
            // LoadAlbumImage and the command actions find m_controller null and do nothing.
            m_albums.Close();
            m_controller = null;
        }

        #region Properties
        public double VignetteAspectRatio { get { return m_vignetteAspectRatio; } set { m_vignetteAspectRatio = value; } }

        public bool IsDisplayingPlaylists { get { return m_isDisplayingPlaylists; } set { m_isDisplayingPlaylists = value; } }

        public bool CanFavorite { get { return m_canFavorite; } set { m_canFavorite = value; } }

        public List<ulong> GroupsSizes { get { return m_groupsSizes; } set { m_groupsSizes = value; } }

        public AlbumsCollection Albums { get { return m_albums; } set { m_albums = value; } }

        public long TotalAlbums { get { return m_totalAlbums; } set { m_totalAlbums = value; } }

        public bool IsEmpty { get { return m_isEmpty; } set { m_isEmpty = value; } }

        public Type ViewType { get { return m_viewType; } set { m_viewType = value; } }

        public List<int> SelectedItems
        {
            get { return selectedItemsInView; }
            // Only assigning a new list calls selectionChanged. Adding to or removing from the
            // list that the getter returns does not call it.
            set { selectedItemsInView = value; selectionChanged(); }
        }

        public List<ClrIndexLetter> IndexLetters { get { return m_indexLetters; } set { m_indexLetters = value; } }
        #endregion

        /// <summary>
        /// Fetches the album image for the given album from the C++ controller.
        /// </summary>
        public unsafe void LoadAlbumImage(ClrAlbum albumClr)
        {
            if (m_controller != null)
            {
                // The native side identifies the album by its position, which IndexOf finds with
                // false as its second argument.
                m_controller_loadImage((AlbumsListController*)m_controller, (ulong)m_albums.IndexOf(albumClr, false));
            }
        }

        public override void prepareToCollapse()
        {
            // Scrolls back to album 0, passing false as the flag, before the view collapses.
            this.ScrollToAlbum(0, false);
        }

        #region Commands
        private ICommand playlistPlayAllCommand;
        public ICommand PlaylistPlayAll
        {
            get
            {
                // Built on first read and cached, so every binding gets the same command instance.
                if (playlistPlayAllCommand == null)
                    playlistPlayAllCommand = new CommandHandler(() => playlistPlayAll(), true);
                return playlistPlayAllCommand;
            }
        }

        /// <summary>
        /// Plain flag with no change notification. The command above is always created with true,
        /// whatever this flag holds.
        /// </summary>
        private bool playlistPlayAllEnabled;
        public bool PlaylistPlayAllEnabled
        {
            get { return playlistPlayAllEnabled; }
            set { playlistPlayAllEnabled = value; }
        }

        private ICommand playAlbumCommand;
        /// <summary>
        /// Like the other album commands, this one receives the bound item as its parameter and is
        /// created on first read.
        /// </summary>
        public ICommand PlayAlbumCommand { get { if (playAlbumCommand == null) playAlbumCommand = new CommandAction(param => PlayAlbumCommand_Action(param), true); return playAlbumCommand; } }

        private ICommand albumPlayNextCommand;
        public ICommand AlbumPlayNextCommand { get { if (albumPlayNextCommand == null) albumPlayNextCommand = new CommandAction(param => AlbumPlayNextCommand_Action(param), true); return albumPlayNextCommand; } }

        private ICommand albumAddToPlayQueueCommand;
        public ICommand AlbumAddToPlayQueueCommand { get { if (albumAddToPlayQueueCommand == null) albumAddToPlayQueueCommand = new CommandAction(param => AlbumAddToPlayQueueCommand_Action(param), true); return albumAddToPlayQueueCommand; } }

        private ICommand albumFavoriteSwitchCommand;
        public ICommand AlbumFavoriteSwitchCommand { get { if (albumFavoriteSwitchCommand == null) albumFavoriteSwitchCommand = new CommandAction(param => AlbumFavoriteSwitchCommand_Action(param), true); return albumFavoriteSwitchCommand; } }

        private ICommand openAlbumCommand;
        public ICommand OpenAlbumCommand { get { if (openAlbumCommand == null) openAlbumCommand = new CommandAction(param => OpenAlbumCommand_Action(param), true); return openAlbumCommand; } }
        #endregion

        #region Command Actions
        private unsafe void PlayAlbumCommand_Action(object parameter)
        {
            if (m_controller != null)
            {
                // The cast uses as, so a null or non-ClrAlbum parameter is skipped instead of
                // throwing.
                ClrAlbum albumClr = parameter as ClrAlbum;
                if (albumClr != null) {
                    // The album is turned into its collection index because the native play call
                    // works by position. false is passed as its last argument.
                    Album_playOnClick((AlbumsListController*)m_controller, (ulong)m_albums.IndexOf(albumClr, false), false);
                }
            }
        }

        private unsafe void AlbumFavoriteSwitchCommand_Action(object parameter)
        {
            if (m_controller != null)
            {
                ClrAlbum albumClr = parameter as ClrAlbum;
                if (albumClr != null) {
                    // Same lookup as playing: the favorite switch receives the album's index, not
                    // the ClrAlbum object.
                    albumFavoriteSwitch((AlbumsListController*)m_controller, (ulong)m_albums.IndexOf(albumClr, false));
                }
            }
        }
        #endregion
    }
}
