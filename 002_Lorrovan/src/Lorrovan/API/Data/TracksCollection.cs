using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;

namespace Lorrovan.Data
{
    // The rows of a track list, in the order shown.
    public class TracksCollection : List<ClrTrack>
    {
        public void loadImage(ClrTrack track)
        {
            track.setImage(CoverImage.read(track.FileLocation));
        }
    }

    public static class CoverImage
    {
        // The picture embedded in the audio file, null when it has none.
        public static BitmapImage read(string path)
        {
            byte[] data = path == null ? null : Library.readCover(path);
            if (data == null) return null;
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = new MemoryStream(data);
            image.EndInit();
            image.Freeze();
            return image;
        }
    }
}
