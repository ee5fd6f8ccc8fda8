/*
 * Holds one album's id, title, artists, selection flag and optional image reference for list
 * binding. The property setters only store values, so listeners hear of changes only when
 * NotifyPropertyChanged is called. Two albums count as equal when their album ids match, whatever
 * their titles or other fields hold.
 */
using System;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace Lorrovan.Data
{
    public partial class DynAlbum : INotifyPropertyChanged, IEquatable<DynAlbum>
    {
        ulong m_album_id;
        string m_Title;
        string m_Artists;
        /// <summary>
        /// Both fields are public so a loader can set them directly; Image reads image_id only
        /// while hasImage is true.
        /// </summary>
        public long image_id;
        public bool hasImage;
        bool m_Selected;

        unsafe LibraryDatabase* m_database;
        DynAlbum()
        {
            hasImage = false;
        }

        unsafe public DynAlbum(LibraryDatabase* db)
        {
            hasImage = false;
            m_database = db;
        }
         
        public ulong album_id
        {
            get
            {
                return m_album_id;
            }
            set
            {
                m_album_id = value;
            }
        }

        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        public string Artists
        {
            get
            {
                return m_Artists;
            }
            set
            {
                m_Artists = value;
            }
        }
       

        /// <summary>
        /// Returns null without touching image_id unless hasImage is set, and otherwise calls
        /// image(image_id) on every read, so the result is not cached here.
        /// </summary>
        public BitmapSource Image
        {
            get
            {
                if (hasImage) return this.image(image_id);
                else
                    return null;
            }
        }
 
        public bool Selected
        {
            get
            {
              return m_Selected;  
            }
            set
            {
                m_Selected = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(Object sender, PropertyChangedEventArgs args)
        {
            // The handler is copied into a local before the null check, so a handler removed
            // between the check and the call cannot lead to a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(sender, args);
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool Equals(DynAlbum other)
        {
            // Compares album ids only. other must not be null, because its field is read directly.
            return m_album_id==other.m_album_id;
        }
    }
}
