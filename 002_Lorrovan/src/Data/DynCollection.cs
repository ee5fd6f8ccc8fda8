/*
 * Exposes the album list to a bound view as a fixed-size IList that raises collection-change
 * events on demand. Enumeration reads the single process-wide SingletonDynCollection list, so
 * every DynCollection instance enumerates the same albums. The controller pointer passed in stays
 * stored until close clears it. Code that changes the shared list must raise a change event
 * itself, typically a Reset, before bound views refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Lorrovan.Controller.Item;

namespace Lorrovan.Data
{
    /// <summary>
    /// The private constructors and the static readonly field mean exactly one list exists, created
    /// when the type is first used.
    /// </summary>
    class SingletonDynCollection : List<DynAlbum>
    {
        SingletonDynCollection(SingletonDynCollection other)
        {
            throw new InvalidOperationException("singleton cannot be copy-constructed");
        }
        SingletonDynCollection()
        {
        }
        static readonly SingletonDynCollection m_instance = new SingletonDynCollection();
        public static SingletonDynCollection Instance
        {
            get { return m_instance; }
        }

    }


    public partial class DynCollection : IList, INotifyCollectionChanged
    {
        unsafe DynamicsBatchAnalyzeController* m_controller;

        unsafe public DynCollection(DynamicsBatchAnalyzeController* controller)
        {
            m_controller = controller;
        }

        public unsafe void close()
        {
           m_controller=null;
        }
         
        public bool IsFixedSize
        {
            get { return true; }
        }


        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get{return this;}
        }


        public IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator over the shared list. Changing that list while
            // an enumeration is under way makes the List<T> enumerator throw.
            return SingletonDynCollection.Instance.GetEnumerator();
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotImplementedException();
        }

        public int Add(object value)
        {
            throw new NotImplementedException();
        }

        public void Remove(object value)
        {
             throw new NotImplementedException();
       }

        public void RemoveAt(int index)
        {
           throw new NotImplementedException();
        }

        public void Clear()
        {
        }

        public void Insert(int index, object value)
        {
        }

   
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        protected virtual void OnCollectionChanged(Object sender, NotifyCollectionChangedEventArgs args)
        {
            NotifyCollectionChangedEventHandler handler = CollectionChanged;
            if (null != handler) handler(sender, args);
        }
  
        /// <summary>
        /// Public entry point for outside code, passing this collection as the sender.
        /// </summary>
        public void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            this.OnCollectionChanged(this, args);
        }
    }
}
