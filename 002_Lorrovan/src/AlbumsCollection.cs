using Lorrovan.Data;

namespace Lorrovan.Data
{
    // The albums of an albums view, as the items of its virtualised grid.
    public partial class AlbumsCollection
    {
        public void loadImage(ClrAlbum album)
        {
        }
    }
}
