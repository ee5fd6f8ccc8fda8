using System.Collections.Generic;

namespace Lorrovan.Data
{
    // The rows of a track list, in the order shown.
    public class TracksCollection : List<ClrTrack>
    {
        public void loadImage(ClrTrack track)
        {
            track.setImage(View.Imaging.bitmap(track.FileLocation == null ? null : Library.readCover(track.FileLocation)));
        }
    }
}
