using System.IO;
using System.Windows.Media.Imaging;

namespace Lorrovan.Data
{
    public partial class DynAlbum
    {
        // The cover of the album whose id is imageId: the picture embedded in one of its tracks.
        unsafe BitmapSource image(long imageId)
        {
            string path = m_database->album(imageId)?.coverPath;
            byte[] data = path == null ? null : Library.readCover(path);
            if (data == null) return null;
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = new MemoryStream(data);
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }
    }
}
