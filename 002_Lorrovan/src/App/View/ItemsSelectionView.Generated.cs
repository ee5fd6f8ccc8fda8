/*
 * Holds the state behind a view that lists selectable items, and defines the ClrSelectionItem rows
 * it shows. Rows load their images lazily: the first read of Image asks the parent view's
 * LoadItemImage, and setImage stores the result and raises notifications for Image, ImageLoaded
 * and HasNoImage. close clears the controller pointer, and OpenItemCommand builds its command
 * around openItem the first time it is read.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Lorrovan.View {
    public unsafe partial class ItemsSelectionView : MainStackItemView {
        /// <summary>
        /// Items is not created here, so it stays null until a collection is assigned through its
        /// setter.
        /// </summary>
        public ItemsSelectionView(Lorrovan.Controller.Item.ItemsSelectionController* ctrl) : base((Lorrovan.Controller.Item.MainItemController*)ctrl) {
        }
        /// <summary>
        /// Only drops the controller pointer; Items and the other properties keep their values.
        /// </summary>
        public void close() {
            m_controller = null;
        }
        private Collection<Data.ClrSelectionItem> items;
        public Collection<Data.ClrSelectionItem> Items {
            get {
                return items;
            }
            set {
                items = value;
            }
        }
        private ulong totalItems;
        public ulong TotalItems {
            get {
                return totalItems;
            }
            set {
                totalItems = value;
            }
        }
        private string itemsCategory;
        public string ItemsCategory {
            get {
                return itemsCategory;
            }
            set {
                itemsCategory = value;
            }
        }
        /// <summary>
        /// Plain public fields, so bindings cannot target them.
        /// </summary>
        public ulong firstVisibleItem;
        public ulong lastVisibleItem;
        private global::System.Windows.Input.ICommand openItemCommand ;
        /// <summary>
        /// Creates the command on first read and reuses that same instance on every later read.
        /// </summary>
        public global::System.Windows.Input.ICommand OpenItemCommand {
            get {
                if (openItemCommand == null) {
                    openItemCommand = new CommandAction(openItem, true);
                }
                return openItemCommand;
            }
        }
    }
}
namespace Lorrovan.Data {
    /// <summary>
    /// One selectable row. Its setters raise no PropertyChanged, so code that changes a value after
    /// the row is bound must call NotifyPropertyChanged with the property name.
    /// </summary>
    public class ClrSelectionItem :  global::System.ComponentModel.INotifyPropertyChanged {
        public Lorrovan.View.ItemsSelectionView parent;
        private string name;
        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
        public long index;
        private string bundledImageUri;
        public string BundledImageUri {
            get {
                return bundledImageUri;
            }
            set {
                bundledImageUri = value;
            }
        }
        private bool dimmedImage;
        public bool DimmedImage {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return dimmedImage;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                dimmedImage = value;
            }
        }
        private System.Windows.Media.Imaging.BitmapSource m_cachedImage;
        private bool m_imageLoadInitiated;
        private bool imageLoaded;
        /// <summary>
        /// The first read with a parent set marks the load as started, calls LoadItemImage and
        /// returns null. Later reads return null until setImage runs, and from then on return the
        /// stored bitmap, which may be null.
        /// </summary>
        public global::System.Windows.Media.Imaging.BitmapSource Image {
            get {
                if (imageLoaded) {
                    return m_cachedImage;
                }
                // With no parent, the flag stays false, so a read made after parent is assigned
                // still starts the load.
                if (!m_imageLoadInitiated && parent != null) {
                    m_imageLoadInitiated = true;
                    if (parent != null) {
                        parent.LoadItemImage(this);
                    }
                }
                return null;
            }
        }
        public bool ImageLoaded {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return imageLoaded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                imageLoaded = value;
            }
        }
        private bool hasNoImage;
        public bool HasNoImage {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasNoImage;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasNoImage = value;
            }
        }
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                propertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                propertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(propertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            global::System.ComponentModel.PropertyChangedEventHandler evnt = propertyChanged;
            if (evnt != null) {
                evnt.Invoke(sender, args);
            }
        }
        public void NotifyPropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Raises Image and ImageLoaded before updating hasNoImage, so HasNoImage changes only with
        /// the third notification. A null image ends loading with HasNoImage set to true.
        /// </summary>
        public void setImage(global::System.Windows.Media.Imaging.BitmapSource img) {
            m_cachedImage = img;
            imageLoaded = true;
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs("Image"));
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs("ImageLoaded"));
            hasNoImage = img == null;
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs("HasNoImage"));
        }
        private void loadImage() {
            if (parent != null) {
                parent.LoadItemImage(this);
            }
        }
        /// <summary>
        /// parent starts null. Until it is assigned, reading Image returns null without marking a
        /// load as started.
        /// </summary>
        public ClrSelectionItem() {
            m_cachedImage = null;
            m_imageLoadInitiated = false;
        }
    }
}
