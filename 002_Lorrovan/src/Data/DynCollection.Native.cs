/*
 * Every member reads and writes through SingletonDynCollection.Instance, so all DynCollection
 * objects share that one list.
 */
namespace Lorrovan.Data
{
    // The albums of the dynamics batch analysis, as its controller listed them.
    public partial class DynCollection
    {
        public object this[int index]
        {
            get { return SingletonDynCollection.Instance[index]; }
            // A value that is not a DynAlbum makes the cast throw InvalidCastException.
            set { SingletonDynCollection.Instance[index] = (DynAlbum)value; }
        }

        public int Count
        {
            get { return SingletonDynCollection.Instance.Count; }
        }

        public bool Contains(object value)
        {
            // A value that is not a DynAlbum gives false here, and -1 in IndexOf, without reaching
            // the list.
            return value is DynAlbum album && SingletonDynCollection.Instance.Contains(album);
        }

        public int IndexOf(object value)
        {
            return value is DynAlbum album ? SingletonDynCollection.Instance.IndexOf(album) : -1;
        }
    }
}
