/*
 * Presents a native albums controller's list as a read-only, fixed-size WPF list. Count comes from
 * the controller, and the indexer asks the controller for an album only the first time an index is
 * read, then keeps it in a cache keyed by index. IndexOf looks in that cache first and only then
 * asks the controller by album id. Once Close has cleared the controller pointer, Count is 0 and
 * indexes not yet cached give null. reload drops a cached item and raises a Replace change, so a
 * bound view picks up the new item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Lorrovan.Controller.Item;

namespace Lorrovan.Data
{
    // The albums of an albums view, as the items of its virtualised grid: each item is made when first shown.
    public partial class AlbumsCollection : IItemsRangeInfo, IList, INotifyCollectionChanged
    {
        /// <summary>
        /// Pointer to the native controller; it is not owned here and is null after Close, so the
        /// members that use it check for null first.
        /// </summary>
        private unsafe AlbumsListController* m_controller;
        /// <summary>
        /// Items made so far, keyed by index; entries are only removed by reload.
        /// </summary>
        private readonly Dictionary<int, ClrAlbum> m_cache = new Dictionary<int, ClrAlbum>();

        public unsafe AlbumsCollection(AlbumsListController* controller)
        {
            m_controller = controller;
        }

        public override unsafe void Close()
        {
            m_controller = null;
        }

        public override void RangesChanged(ItemIndexRange visibleRange, IReadOnlyList<ItemIndexRange> trackedItems) { }

        public unsafe int Count { get { return m_controller == null ? 0 : m_controller->albums().Count; } }

        public unsafe object this[int index]
        {
            get
            {
                // A cache miss with no controller returns null and caches nothing.
                if (!m_cache.TryGetValue(index, out ClrAlbum album) && m_controller != null)
                {
                    album = m_controller->clrAlbum(index);
                    m_cache[index] = album;
                }
                return album;
            }
            set { }
        }

        // The item already made for this index, null when none.
        public ClrAlbum cached(int index) { return m_cache.TryGetValue(index, out ClrAlbum album) ? album : null; }

        // The index of the album; cachedOnly looks only among the items already made.
        public unsafe int IndexOf(ClrAlbum album, bool cachedOnly)
        {
            foreach (KeyValuePair<int, ClrAlbum> item in m_cache)
            {
                if (item.Value == album) return item.Key;
            }
            // After a cache miss, the result is -1 for a null album, when cachedOnly is set or
            // after Close; otherwise it is the controller's lookup by album_id.
            return cachedOnly || album == null || m_controller == null ? -1 : m_controller->indexOf(album.album_id);
        }

        public int IndexOf(object value) { return IndexOf(value as ClrAlbum, false); }
        public bool Contains(object value) { return IndexOf(value) >= 0; }

        public void loadImage(ClrAlbum album)
        {
            View.Imaging.later(() =>
            {
                unsafe
                {
                    // Runs later at background priority, so the album's index and the controller
                    // pointer are read only when the load actually runs.
                    if (m_controller != null) m_controller->loadImage((ulong)IndexOf(album, false));
                }
            });
        }

        // Makes the item at this index again (its album changed).
        public void reload(int index)
        {
            ClrAlbum old = cached(index);
            m_cache.Remove(index);
            // The removal comes first, so this[index] fetches a fresh item from the controller;
            // for example, with A cached at 3, reload(3) raises Replace(new item, A, 3). No event
            // is raised when nothing had been cached for that index.
            if (old != null) CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, this[index], old, index));
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public bool IsFixedSize { get { return true; } }
        public bool IsReadOnly { get { return true; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        public IEnumerator GetEnumerator()
        {
            // Enumerating makes and caches every item and reads Count at each step.
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        public void CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++) array.SetValue(this[i], index + i);
        }

        public int Add(object value) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
    }
}
