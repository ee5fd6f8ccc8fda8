/*
 * Holds the base state for a metadata editor panel: unsaved-changes and saving flags, the selected
 * tab index, the save button text and the saving error, kept alongside a raw pointer to the
 * MetadataController that close() clears. Nested types describe the editable data. ItemType names
 * the kinds of metadata item, Artist pairs a name and sort name with an optional id, and
 * MetadataValue carries one displayed value with an optional second string, image and id. Setters
 * only store values, so callers raise NotifyPropertyChanged themselves.
 */
using System.ComponentModel;
using System.Windows;
using Lorrovan.Common;
using Lorrovan.Controller;
using Lorrovan.Controller.Editor;
using System.Windows.Media.Imaging;

namespace Lorrovan.View
{
    public partial class MetadataView : INotifyPropertyChanged
    {
        private bool mHasUnsavedChanges = false;
        public bool HasUnsavedChanges
        {
            get { return mHasUnsavedChanges; }
            set { mHasUnsavedChanges = value; }
        }

        /// <summary>
        /// The tab index starts at the first page, 0.
        /// </summary>
        private int mSelectedTabPage = 0;
        public int SelectedTabPage
        {
            get { return mSelectedTabPage; }
            set { mSelectedTabPage = value; }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Public field rather than a property; defaults to 1, meaning no scaling.
        /// </summary>
        public double displayScaleFactor = 1;

        unsafe protected MetadataController* controller;

        unsafe public MetadataView(MetadataController* ctrl)
        {
            controller = ctrl;
        }

        private bool mIsSaving = false;
        public bool IsSaving
        {
            get { return mIsSaving; }
            set
            {
                mIsSaving = value;
            }
        }

        private string mSaveButton;
        public string SaveButton
        {
            get { return mSaveButton; }
            set
            {
                mSaveButton = value;
            }
        }

        private string mSavingError;
        public string SavingError
        {
            get { return mSavingError; }
            set
            {
                mSavingError = value;
            }
        }

        /// <summary>
        /// Only clears this pointer; pointers held by derived classes are not touched.
        /// </summary>
        unsafe public void close()
        {
            controller = null;
        }

        public string MetadataType
        {
            // Runtime type name, e.g. "MetadataTrackView" for that subclass.
            get { return GetType().Name; }
        }

        /// <summary>
        /// Members take 0 to 10 in declaration order, from grouping = 0 through album = 10.
        /// </summary>
        public enum ItemType
        {
            grouping,
            genre,
            instrument,
            style,
            period,
            composer,
            conductor,
            soloist,
            performer,
            ensemble,
            album
        }

        public class Artist
        {
            private string mName = null;

            public string Name
            {
                get { return mName;  }
                set { mName = value; }
            }

            private string mSortName = null;

            public string SortName
            {
                get { return mSortName; }
                set { mSortName = value; }
            }

            /// <summary>
            /// Null means no id is assigned to the artist.
            /// </summary>
            private long? mid = null;

            public long? id
            {
                get { return mid; }
                set { mid = value; }
            }
        }

        public class MetadataValue
        {
            private bool mSingleLine = false;
            private string mName = null;
            private string mString2 = null;
            /// <summary>
            /// Public field, unlike the other members; null when the value has no id.
            /// </summary>
            public long? id = null;
            private BitmapSource mImage;

            /// <summary>
            /// Only the name is set here; the other members keep their defaults until assigned.
            /// </summary>
            unsafe public MetadataValue(string name)
            {
                mName = name;
            }

            public bool SingleLine
            {
                get { return mSingleLine; }
                set { mSingleLine = value; }
            }

            public string Name
            {
                get { return mName; }
                set { mName = value; }
            }

            public string String2
            {
                get { return mString2; }
                set { mString2 = value; }
            }

            public BitmapSource Image
            {
                get { return mImage; }
                set { mImage = value; }
            }
        }
    }
}
