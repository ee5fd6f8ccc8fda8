/*
 * Presents a list of artists from an ArtistsCollection built over a native ArtistsListController
 * pointer, and forwards image loads and scroll resets to it. reloadItems either reloads a range of
 * items one at a time or resets the whole list, depending on where the range falls relative to the
 * collection's sentSize. close releases the collection and clears m_controller, which turns
 * LoadArtistImage into a no-op.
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
    /// Artists list view backed by a native artists list controller.
    /// </summary>
    public partial class ArtistsListView : MainStackItemView
    {
        /// <summary>
        /// Declared new to hide the inherited Type. Values are explicit, so existing numbers must
        /// stay stable.
        /// </summary>
        public new enum Type
        {
            simpleList = 0,
            searchResults = 1,
            favorites = 2,
            similarArtists = 3
        }

        private ArtistsCollection m_artists;
        private Type m_viewType = Type.simpleList;
        private long m_totalArtists;
        private List<ClrIndexLetter> m_indexLetters;
        public uint currentMaxNbDisplayedLetters;
        public IntBoolDelegate ScrollToArtist;
        public int? idxToScrollArtistTo;
        public ulong firstVisibleArtist;
        public ulong lastVisibleArtist;

        public unsafe ArtistsListView(ArtistsListController* ctrl) : base((MainItemController*)ctrl)
        {
            this.m_artists = new ArtistsCollection(ctrl);
        }

        /// <summary>
        /// Closes the artists collection and detaches the native controller.
        /// </summary>
        public unsafe void close()
        {
            m_artists.Close();
            m_controller = null;
        }

        #region Properties
        public ArtistsCollection Artists { get { return m_artists; } set { m_artists = value; } }
        /// <summary>
        /// Also declared new, so the property exposes this view's own Type rather than the base
        /// one.
        /// </summary>
        public new Type ViewType { get { return m_viewType; } set { m_viewType = value; } }
        public long TotalArtists { get { return m_totalArtists; } set { m_totalArtists = value; } }

        /// <summary>
        /// Fetches the artist image for the given artist from C++.
        /// </summary>
        public unsafe void LoadArtistImage(ClrArtist artistClr)
        {
            if (m_controller != null)
            {
                // Unlike the albums view, IndexOf here takes only the artist, with no second
                // argument.
                m_controller_loadImage((ArtistsListController*)m_controller, (ulong)m_artists.IndexOf(artistClr));
            }
        }

        public List<ClrIndexLetter> IndexLetters { get { return m_indexLetters; } set { m_indexLetters = value; } }
        #endregion

        public void reloadItems(ulong begin, ulong end)
        {
            // The per-item path runs only when begin is nonzero and end is below sentSize. For
            // example, begin 3, end 7 and sentSize 20 reload items 3 through 6. Any range that
            // starts at 0 or reaches sentSize takes the full-reset path instead.
            if (begin != 0 && end < (ulong)m_artists.sentSize)
            {
                // end is exclusive, and each index is cast to int for reload.
                for (ulong iter = begin; iter < end; ++iter)
                    m_artists.reload((int)iter);
            }
            else
            {
                // The cache is dropped only if begin falls inside what was already sent. The Reset
                // notification below is raised either way; for example, begin 25 with sentSize 20
                // resets without invalidating.
                if (begin < (ulong)m_artists.sentSize)
                    m_artists.invalidateCache();

                this.Artists.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            }
        }
        public override void prepareToCollapse()
        {
            // Scrolls back to artist 0, passing false as the flag, before the view collapses.
            this.ScrollToArtist(0, false);
        }

        #region command
        private ICommand openArtistCommand;
        /// <summary>
        /// Created on first read and cached. The bound item is passed straight to openArtist.
        /// </summary>
        public ICommand OpenArtistCommand { get { if (openArtistCommand == null) openArtistCommand = new CommandAction(param => this.openArtist(param), true); return openArtistCommand; } }
        #endregion
    }
}
