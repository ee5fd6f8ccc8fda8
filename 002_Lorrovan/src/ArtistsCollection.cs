/*
 * Exposes artists to a WPF items control as a fixed-size list backed by a native controller
 * pointer, with fetched view models kept in a cache keyed by list index. Consumers reach items by
 * index through the indexer. reload drops one cached entry, reads it again through the indexer and
 * raises a Replace notification. invalidateCache empties the cache without any notification. Close
 * clears the controller pointer, after which image loading is skipped.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using Lorrovan.Controller.Item;

namespace Lorrovan.Data
{
    /// <summary>
    /// Shared empty artists collection.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    sealed class SingletonArtistsCollection : List<ClrArtist>
    {
        /// <summary>
        /// This is the one shared instance; both constructors are private, so callers reach it
        /// through Instance.
        /// </summary>
        private static readonly SingletonArtistsCollection m_instance = new SingletonArtistsCollection();

        private SingletonArtistsCollection(SingletonArtistsCollection s)
        {
            throw new InvalidOperationException("singleton cannot be copy-constructed");
        }

        private SingletonArtistsCollection()
        {
        }

        public static SingletonArtistsCollection Instance
        {
            get { return m_instance; }
        }
    }

    /// <summary>
    /// Provides virtualized (lazy-loaded) collection of artist view models.
    /// </summary>
    public partial class ArtistsCollection : IItemsRangeInfo, IList, INotifyCollectionChanged
    {
        public int sentSize;

        private NotifyCollectionChangedEventHandler CollectionChangedHandler;
        private unsafe ArtistsListController *m_controller;
        /// <summary>
        /// Maps a list index to the view model already fetched for it; reload works only on indexes
        /// present here.
        /// </summary>
        private Dictionary<int, ClrArtist> m_cache;
        private int m_lastCacheCleanupPos;

        public override unsafe void Close()
        {
            m_controller = null;
        }

        #region IList implementation
        public virtual bool IsFixedSize { get { return true; } }
        public virtual bool IsReadOnly { get { return false; } }
        public virtual bool IsSynchronized { get { return false; } }
        public virtual object SyncRoot { get { return this; } }

        public virtual partial object this[int index] { get; set; }

        /// <summary>
        /// Enumeration walks the shared empty list, so a foreach sees no artists and items have to
        /// be read by index.
        /// </summary>
        public virtual IEnumerator GetEnumerator() { return SingletonArtistsCollection.Instance.GetEnumerator(); }
        public virtual void CopyTo(Array array, int index) { throw new NotImplementedException(); }

        public virtual int Add(object value) { throw new NotImplementedException(); }
        public virtual void Remove(object value) { throw new NotImplementedException(); }
        public virtual void RemoveAt(int index) { throw new NotImplementedException(); }
        public virtual void Clear() { }
        public virtual void Insert(int index, object value) { }
        #endregion

        [SpecialName]
        protected virtual void raise_CollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread between
            // the null check and the call cannot leave a null to invoke.
            NotifyCollectionChangedEventHandler rec = CollectionChangedHandler;
            if (rec != null)
                rec(sender, args);
        }

        public virtual event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Synchronized locks the instance for each add and remove, so two concurrent
            // subscriptions cannot overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CollectionChangedHandler = (NotifyCollectionChangedEventHandler)Delegate.Combine(CollectionChangedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CollectionChangedHandler = (NotifyCollectionChangedEventHandler)Delegate.Remove(CollectionChangedHandler, value); }
        }
        public void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            raise_CollectionChanged(this, args);
        }

        /// <summary>
        /// Fetches the artist image for a given artist.
        /// </summary>
        public unsafe void loadImage(ClrArtist art)
        {
            // After Close sets the controller to null, the native call is skipped and nothing is
            // loaded.
            if (m_controller != null)
                m_controller_loadImage(m_controller, (ulong)IndexOf(art));
        }

        public bool reload(int index)
        {
            // An index that was never cached has nothing to replace, so the method returns false
            // and raises no event.
            if (m_cache.ContainsKey(index))
            {
                // The old object is kept aside so the Replace event can carry both the new item
                // and the one it replaces.
                ClrArtist old_obj = m_cache[index];
                m_cache.Remove(index);

                ClrArtist new_obj = (ClrArtist)this[index];

                NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new_obj, old_obj);

                raise_CollectionChanged(this, args);

                return true;
            }
            return false;
        }

        public void invalidateCache()
        {
            // Clears every cached entry without raising CollectionChanged, so bound views are not
            // told, and a later reload of any index returns false until entries are cached again.
            m_cache.Clear();
        }
    }
}
