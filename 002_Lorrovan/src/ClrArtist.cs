/*
 * Bindable artist item whose image loads lazily. The first read of Image asks the parent
 * collection to load it and returns null. setImage later stores the result and raises change
 * notifications, so the binding reads the image again.
 */
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace Lorrovan.Data
{
    // An artist of an artists view; its image is asked for when first shown.
    public class ClrArtist : INotifyPropertyChanged
    {
        private BitmapSource m_image;
        /// <summary>
        /// Set before the request, so the load is asked for only once, even though the notification
        /// makes Image be read again.
        /// </summary>
        private bool m_imageLoadInitiated;
        private bool m_imageLoaded;
        private bool m_hasNoImage;

        public ArtistsCollection parent;
        public long Id { get; set; }
        public string Name { get; set; }
        public string Infos { get; set; }
        public bool Favorite { get; set; }

        public BitmapSource Image
        {
            get
            {
                // Without a parent, no load is asked for and the flag stays clear, so a later read
                // after parent is set will ask.
                if (!m_imageLoadInitiated && parent != null)
                {
                    m_imageLoadInitiated = true;
                    parent.loadImage(this);
                }
                return m_image;
            }
        }

        public bool ImageLoaded { get { return m_imageLoaded; } }
        public bool HasNoImage { get { return m_hasNoImage; } }

        public void setImage(BitmapSource image)
        {
            m_image = image;
            m_imageLoaded = true;
            // A null image still counts as loaded, and is marked as having no image.
            m_hasNoImage = image == null;
            NotifyPropertyChanged("Image");
            NotifyPropertyChanged("ImageLoaded");
            NotifyPropertyChanged("HasNoImage");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
