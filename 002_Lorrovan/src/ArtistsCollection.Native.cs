/*
 * Native-side half of the artists list. Count and missing items come from the native controller,
 * and each item made is cached by index, so later reads return the same ClrArtist. IndexOf
 * searches the cache before asking the controller by artist id.
 */
using System.Collections.Generic;
using Lorrovan.Controller.Item;

namespace Lorrovan.Data
{
    public partial class ArtistsCollection
    {
        public unsafe ArtistsCollection(ArtistsListController* controller)
        {
            m_controller = controller;
            // The cache is created in the constructor, so it exists before any index is read.
            m_cache = new Dictionary<int, ClrArtist>();
        }

        public virtual partial object this[int index]
        {
            get
            {
                unsafe
                {
                    // With no controller, a missing index returns null and nothing is cached.
                    if (!m_cache.TryGetValue(index, out ClrArtist artist) && m_controller != null)
                    {
                        artist = m_controller->clrArtist(index);
                        m_cache[index] = artist;
                    }
                    return artist;
                }
            }
            set { }
        }

        public virtual unsafe int Count { get { return m_controller == null ? 0 : m_controller->count(); } }

        public virtual bool Contains(object value) { return IndexOf(value) >= 0; }

        public virtual unsafe int IndexOf(object value)
        {
            foreach (KeyValuePair<int, ClrArtist> item in m_cache)
            {
                if (item.Value == value) return item.Key;
            }
            // Falls back to the controller only for a ClrArtist while the controller is set; any
            // other value gives -1.
            return value is ClrArtist artist && m_controller != null ? m_controller->indexOf(artist.Id) : -1;
        }

        public override void RangesChanged(ItemIndexRange visibleRange, IReadOnlyList<ItemIndexRange> trackedItems) { }

        // The item already made for this index, null when none.
        public ClrArtist cached(int index) { return m_cache.TryGetValue(index, out ClrArtist artist) ? artist : null; }

        /// <summary>
        /// Static forward that passes the artist index to the controller's loadImage.
        /// </summary>
        static unsafe void m_controller_loadImage(ArtistsListController* c, ulong artistIndex) { c->loadImage(artistIndex); }
    }
}
