/*
 * Holds the bindable state behind the global search screen: one observable collection per result
 * category, a Has flag for each, and the row types those lists show. Each Item loads its image
 * lazily. The first read of Image asks the owning GlobalSearchView to fetch it, and setImage later
 * stores the bitmap and raises change notifications so bound views read it again. showAll turns a
 * category string into a call on the native search controller, and close drops that controller
 * pointer. ModuleUninitializer collects handlers and runs them when the app domain unloads or the
 * process exits.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Lorrovan.View {
    public unsafe partial class GlobalSearchView : MainStackItemView {
        /// <summary>
        /// One search result row. The plain setters raise no PropertyChanged, so code that changes
        /// a property after the row is bound must call NotifyPropertyChanged with that property's
        /// name. The image is the exception, because setImage raises its own notifications.
        /// </summary>
        public class Item :  global::System.ComponentModel.INotifyPropertyChanged {
            private int objectSource;
            public int ObjectSource {
                get {
                    return objectSource;
                }
                set {
                    objectSource = value;
                }
            }
            private int type;
            public int Type {
                get {
                    return type;
                }
                set {
                    type = value;
                }
            }
            private string title;
            public string Title {
                get {
                    return title;
                }
                set {
                    title = value;
                }
            }
            private string subtitle;
            public string Subtitle {
                get {
                    return subtitle;
                }
                set {
                    subtitle = value;
                }
            }
            /// <summary>
            /// Public fields rather than properties, so WPF data binding cannot see them; only code
            /// can read or write them.
            /// </summary>
            public long localId;
            public string streamingId;
            /// <summary>
            /// Null when no streaming service value has been assigned to this row.
            /// </summary>
            private System.Nullable<int> streamingService;
            public System.Nullable<int> StreamingService {
                get {
                    return streamingService;
                }
                set {
                    streamingService = value;
                }
            }
            public System.Nullable<long> localImageId;
            public string imageUrl;
            private bool isMqa;
            /// <summary>
            /// The MarshalAs U1 attributes on these accessors describe the bool as a single byte
            /// when it crosses into native code. Every bool property in this file repeats the same
            /// pattern.
            /// </summary>
            public bool IsMqa {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    return isMqa;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set {
                    isMqa = value;
                }
            }
            private bool hiRes;
            public bool HiRes {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    return hiRes;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set {
                    hiRes = value;
                }
            }
            private bool isComposer;
            public bool IsComposer {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    return isComposer;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set {
                    isComposer = value;
                }
            }
            private bool isPreRelease;
            public bool IsPreRelease {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    return isPreRelease;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set {
                    isPreRelease = value;
                }
            }
            /// <summary>
            /// Back-reference used only by the Image getter to request a load. While it is null,
            /// reading Image returns null and starts nothing. Because the initiated flag also stays
            /// false, a read made after it is assigned still triggers the load.
            /// </summary>
            public GlobalSearchView parentSearchView;
            public Lorrovan.Controller.Item.GlobalSearchController.CollectionId collId;
            public ulong index;
            private System.Windows.Media.Imaging.BitmapSource m_cachedImage;
            /// <summary>
            /// Set once a load has been requested, so repeated reads of Image while the load is
            /// pending do not request it again. Nothing in this class ever clears it.
            /// </summary>
            private bool m_imageLoadInitiated;
            private bool imageLoaded;
            /// <summary>
            /// Trace with a parent set. The first read finds imageLoaded and the flag both false,
            /// so it sets the flag, calls loadImage and returns null. A second read before setImage
            /// returns null with no new request. After setImage, every read returns the stored
            /// bitmap, which may itself be null.
            /// </summary>
            public global::System.Windows.Media.Imaging.BitmapSource Image {
                get {
                    if (imageLoaded) {
                        return m_cachedImage;
                    }
                    if (!m_imageLoadInitiated && parentSearchView != null) {
                        m_imageLoadInitiated = true;
                        // The call is made inline, so even if loadImage calls setImage before
                        // returning, this read still returns null. The bound view then gets the
                        // bitmap from the Image notification that setImage raises.
                        parentSearchView.loadImage(this);
                    }
                    return null;
                }
            }
            /// <summary>
            /// imageLoaded and hasNoImage keep their default false, so a new row reports neither a
            /// loaded image nor a missing one.
            /// </summary>
            public Item() {
                parentSearchView = null;
                m_cachedImage = null;
                m_imageLoadInitiated = false;
            }
            /// <summary>
            /// Setting this to true directly makes Image return m_cachedImage, which stays null
            /// until setImage stores a bitmap.
            /// </summary>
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
            /// <summary>
            /// Add and remove are synchronized on the instance, so subscriptions from different
            /// threads combine or remove delegates one at a time. GC.KeepAlive keeps the object
            /// reachable until each accessor has finished.
            /// </summary>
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
                // Reading the field once into a local means a concurrent removal cannot turn it
                // null between the check and the call.
                global::System.ComponentModel.PropertyChangedEventHandler evnt = propertyChanged;
                if (evnt != null) {
                    evnt.Invoke(sender, args);
                }
            }
            public void NotifyPropertyChanged(string propertyName) {
                raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// Stores the bitmap, marks it loaded, and raises Image and ImageLoaded before it
            /// updates hasNoImage. A handler reacting to Image therefore still sees the old
            /// HasNoImage until the third notification. Passing null records a finished load with
            /// no picture: Image returns null, ImageLoaded is true and HasNoImage is true.
            /// </summary>
            public void setImage(global::System.Windows.Media.Imaging.BitmapSource img) {
                m_cachedImage = img;
                imageLoaded = true;
                raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs("Image"));
                raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs("ImageLoaded"));
                hasNoImage = img == null;
                raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs("HasNoImage"));
            }
        }
        /// <summary>
        /// Wraps a result Item together with a SourceTitle string for the TopResults collection.
        /// Like Item, its setters raise no change notifications.
        /// </summary>
        public class TopResultItem :  global::System.ComponentModel.INotifyPropertyChanged {
            private string sourceTitle;
            public string SourceTitle {
                get {
                    return sourceTitle;
                }
                set {
                    sourceTitle = value;
                }
            }
            private Item resultItem;
            public Item ResultItem {
                get {
                    return resultItem;
                }
                set {
                    resultItem = value;
                }
            }
            /// <summary>
            /// Same synchronized add and remove, and the same null-safe raise through a local copy,
            /// as in Item.
            /// </summary>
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
        }
        /// <summary>
        /// Creates every result collection empty up front, so bindings never meet a null list.
        /// showAll casts m_controller back to GlobalSearchController*, so the pointer passed here
        /// must point to a GlobalSearchController.
        /// </summary>
        public GlobalSearchView(Lorrovan.Controller.Item.GlobalSearchController* controller) : base((Lorrovan.Controller.Item.MainItemController*)controller) {
            historicResults = new System.Collections.ObjectModel.ObservableCollection<Item>();
            topResults = new System.Collections.ObjectModel.ObservableCollection<TopResultItem>();
            resultTracks = new System.Collections.ObjectModel.ObservableCollection<Item>();
            resultAlbums = new System.Collections.ObjectModel.ObservableCollection<Item>();
            resultArtists = new System.Collections.ObjectModel.ObservableCollection<Item>();
            resultComposers = new System.Collections.ObjectModel.ObservableCollection<Item>();
            resultPlaylists = new System.Collections.ObjectModel.ObservableCollection<Item>();
            resultRadios = new System.Collections.ObjectModel.ObservableCollection<Item>();
            resultPodcasts = new System.Collections.ObjectModel.ObservableCollection<Item>();
        }
        /// <summary>
        /// After this, showAll returns without doing anything. The collections and flags keep
        /// whatever they last held.
        /// </summary>
        public void close() {
            m_controller = null;
        }
        private bool hasOnlyHistoricResults;
        /// <summary>
        /// Setting this flag raises no change event from this code, and the same holds for every
        /// flag and collection property below.
        /// </summary>
        public bool HasOnlyHistoricResults {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasOnlyHistoricResults;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasOnlyHistoricResults = value;
            }
        }
        /// <summary>
        /// Replacing a collection through its setter only swaps the reference, with no
        /// notification. Adding or removing items on the existing ObservableCollection does notify
        /// bound views, so in-place edits reach the screen while replacement does not.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Item> historicResults;
        public System.Collections.ObjectModel.ObservableCollection<Item> HistoricResults {
            get {
                return historicResults;
            }
            set {
                historicResults = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<TopResultItem> topResults;
        public System.Collections.ObjectModel.ObservableCollection<TopResultItem> TopResults {
            get {
                return topResults;
            }
            set {
                topResults = value;
            }
        }
        private bool hasAllResults;
        public bool HasAllResults {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasAllResults;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasAllResults = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultTracks;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultTracks {
            get {
                return resultTracks;
            }
            set {
                resultTracks = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultAlbums;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultAlbums {
            get {
                return resultAlbums;
            }
            set {
                resultAlbums = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultArtists;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultArtists {
            get {
                return resultArtists;
            }
            set {
                resultArtists = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultComposers;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultComposers {
            get {
                return resultComposers;
            }
            set {
                resultComposers = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultPlaylists;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultPlaylists {
            get {
                return resultPlaylists;
            }
            set {
                resultPlaylists = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultRadios;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultRadios {
            get {
                return resultRadios;
            }
            set {
                resultRadios = value;
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Item> resultPodcasts;
        public System.Collections.ObjectModel.ObservableCollection<Item> ResultPodcasts {
            get {
                return resultPodcasts;
            }
            set {
                resultPodcasts = value;
            }
        }
        private bool hasTracks;
        /// <summary>
        /// The Has flags are stored on their own and are not derived from collection counts. Each
        /// one must be set alongside its matching collection to stay consistent with it.
        /// </summary>
        public bool HasTracks {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasTracks;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasTracks = value;
            }
        }
        private bool hasAlbums;
        public bool HasAlbums {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasAlbums;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasAlbums = value;
            }
        }
        private bool hasArtists;
        public bool HasArtists {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasArtists;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasArtists = value;
            }
        }
        private bool hasComposers;
        public bool HasComposers {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasComposers;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasComposers = value;
            }
        }
        private bool hasPlaylists;
        public bool HasPlaylists {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasPlaylists;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasPlaylists = value;
            }
        }
        private bool hasRadios;
        public bool HasRadios {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasRadios;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasRadios = value;
            }
        }
        private bool hasPodcasts;
        public bool HasPodcasts {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return hasPodcasts;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                hasPodcasts = value;
            }
        }
        /// <summary>
        /// Maps the category to a controller call by exact, case-sensitive string comparison. For
        /// example "composers" calls showAll with ObjectType.Artist and true, "artists" uses the
        /// same type with false, and "radios" and "podcasts" call showAllPodcastsOrRadios with
        /// false and true. An unknown string, a null category or a closed view does nothing.
        /// </summary>
        public void showAll(string category) {
            if (m_controller != null) {
                // The cast assumes the controller given to the constructor is a
                // GlobalSearchController.
                Lorrovan.Controller.Item.GlobalSearchController* searchController = (Lorrovan.Controller.Item.GlobalSearchController*)m_controller;
                if (category == "albums") {
                    Module1.showAll(searchController, Lorrovan.Data.ObjectType.Album, false);
                } else if (category == "tracks") {
                    Module1.showAll(searchController, Lorrovan.Data.ObjectType.Track, false);
                } else if (category == "artists") {
                    Module1.showAll(searchController, Lorrovan.Data.ObjectType.Artist, false);
                } else if (category == "composers") {
                    Module1.showAll(searchController, Lorrovan.Data.ObjectType.Artist, true);
                } else if (category == "playlists") {
                    Module1.showAll(searchController, Lorrovan.Data.ObjectType.Playlist, false);
                } else if (category == "radios") {
                    Module1.showAllPodcastsOrRadios(searchController, false);
                } else if (category == "podcasts") {
                    Module1.showAllPodcastsOrRadios(searchController, true);
                }
                // Keeps this view reachable until the native calls above have returned.
                GC.KeepAlive(this);
            }
        }
    }
}
/// <summary>
/// Opaque 24-byte value with sequential layout. Its single long field only gives the struct a body,
/// and the Size attribute sets its real footprint.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal unsafe struct NativeVector {
    /// <summary>
    /// Copies only when the destination pointer is non-null; a null destination is ignored and
    /// nothing is copied.
    /// </summary>
    [SpecialName]
    public static void CopyFrom(NativeVector* @this, NativeVector* __that) {
        if (@this != null) {
            Module1.copyNativeVector(@this, __that);
        }
    }
    /// <summary>
    /// Nested opaque 40-byte block built the same way, with a single field and its size set by the
    /// attribute.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct _Reallocation_guard2 {
        private long storage;
    }
    /// <summary>
    /// Hands the pointer straight to releaseNativeVector with no check of its own, so callers must
    /// pass storage that holds a vector.
    /// </summary>
    [SpecialName]
    public static void Release(NativeVector* @this) {
        Module1.releaseNativeVector(@this);
    }
    private long storage;
}
namespace CrtImplementationDetails {
    /// <summary>Represents a C++ Runtime Module load exception.</summary>
    [Serializable]
    internal class ModuleLoadException : Exception {
        /// <summary>Constructs and initializes a new instance of the <see cref="ModuleLoadException" /> class.</summary>
        /// <param name="info">The data that is required to serialize or deserialize an object.</param>
        /// <param name="context">A description of the source and destination of the serialized stream specified by <paramref name="info" />.</param>
        protected ModuleLoadException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
        /// <summary>Constructs and initializes a new instance of the <see cref="ModuleLoadException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.</summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the <paramref name="innerException" /> parameter is not <see langword="null" />, the current exception is raised in a <see langword="catch" /> block that handles the inner exception.</param>
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
        }
        /// <summary>Constructs and initializes a new instance of the <see cref="ModuleLoadException" /> class with a specified error message.</summary>
        /// <param name="message">The message that describes the error.</param>
        public ModuleLoadException(string message) : base(message) {
        }
        /// <summary>Represents the error message appended when both the primary exception and the error handler throw an exception.</summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
    }
    /// <summary>Represents an exception thrown in a delegate passed to a module initializer.</summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        /// <summary>
        /// Placeholders 0 to 3 take the exception type, the message, the inner exception text and
        /// the nested exception text, in the order that ToString fills its argument array.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        /// <summary>Constructs and initializes a new isntance of the <see cref="ModuleLoadExceptionHandlerException" /> class.</summary>
        /// <param name="info">The serialized data.</param>
        /// <param name="context">The source and destination stream.</param>
        protected ModuleLoadExceptionHandlerException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            // Reads back the value that GetObjectData stored, so the key string used here and in
            // GetObjectData must stay identical.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
            GC.KeepAlive(this);
        }
        /// <summary>Constructs and initializes a new instance of the <see cref="ModuleLoadExceptionHandlerException" /> class with the specified message, inner exception, and nested exception.</summary>
        /// <param name="message">The message to display.</param>
        /// <param name="innerException">The exception that triggered the C++ module load failure.</param>
        /// <param name="nestedException">The exception thrown by the error callback related to the primary module initialization failure.</param>
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
            NestedException = nestedException;
        }
        private Exception nestedException;
        /// <summary>Gets the exception thrown by the error callback.</summary>
        /// <returns>The exception thrown by the error callback.</returns>
        public Exception NestedException {
            get {
                return nestedException;
            }
            set {
                nestedException = value;
            }
        }
        /// <summary>Creates and returns a string representation of the exception.</summary>
        /// <returns>String representation of the exception.</returns>
        public override string ToString() {
            // A null message or exception becomes an empty string, so the format always gets four
            // values. For example, with no nested exception, the nested section prints empty
            // between its start and end markers.
            object[] args = new object[4];
            args[0] = GetType();
            args[1] = Message == null ? string.Empty : Message;
            args[2] = InnerException == null ? string.Empty : InnerException.ToString();
            args[3] = NestedException == null ? string.Empty : NestedException.ToString();
            string retVal = string.Format(formatString, args);
            GC.KeepAlive(this);
            return retVal;
        }
        /// <summary>When overridden in a derived class, sets the <see cref="SerializationInfo" /> with information about the exception.</summary>
        /// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        [System.Security.SecurityCritical]
        public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
            // Adds the nested exception after the base data, under the key that the serialization
            // constructor reads.
            info.AddValue("NestedException", NestedException, typeof(Exception));
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Singleton stack of EventHandler delegates, run when the current AppDomain unloads or the
    /// process exits. The static constructor creates the lock before the instance, so both
    /// AddHandler and the unload handler find it in place.
    /// </summary>
    internal class ModuleUninitializer : Stack {
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;
        [System.Security.SecuritySafeCritical]
        internal void AddHandler(EventHandler handler) {
            bool lockTaken = false;
            try {
                global::System.Threading.Monitor.Enter(@lock, ref lockTaken);
                // Prepares the delegate ahead of time so it can run during shutdown without being
                // prepared at that point.
                global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                // Because the storage is a stack, the handler added last runs first during unload.
                Push(handler);
            } finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(@lock);
                }
            }
        }
        [System.Security.SecurityCritical]
        static ModuleUninitializer() {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer() {
            // The same method is subscribed to both the domain unload event and the process exit
            // event.
            EventHandler evntHandler = this.SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += evntHandler;
            AppDomain.CurrentDomain.ProcessExit += evntHandler;
        }
        [global::System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments) {
            // Holds the lock for the whole run, so an AddHandler call from another thread waits
            // until every handler has finished. If a handler throws, the loop stops and the
            // exception propagates after the finally blocks dispose the enumerator and release the
            // lock.
            bool lockTaken = false;
            try {
                global::System.Threading.Monitor.Enter(@lock, ref lockTaken);
                IEnumerator enumerator = GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        ((EventHandler)enumerator.Current)(source, arguments);
                    }
                } finally {
                    IDisposable disp = enumerator as IDisposable;
                    if (disp != null) {
                        disp.Dispose();
                    }
                }
            } finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(@lock);
                }
            }
        }
    }
}
/// <summary>
/// Opaque fixed-size blocks. Each struct's Size attribute sets its byte footprint and its lone long
/// field only gives it a body. UnsafeValueType marks each one as holding an unmanaged buffer that
/// might overrun, so the runtime applies buffer overrun checks.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 26)]
[NativeCppClass]
unsafe struct NativeBlock26 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 120)]
[NativeCppClass]
unsafe struct NativeBlock120 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 134)]
[NativeCppClass]
unsafe struct NativeBlock134 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 153)]
[NativeCppClass]
unsafe struct NativeBlock153 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 168)]
[NativeCppClass]
unsafe struct NativeBlock168 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
unsafe struct NativeBlock35 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 207)]
[NativeCppClass]
unsafe struct NativeBlock207 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
unsafe struct NativeBlock36 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 220)]
[NativeCppClass]
unsafe struct NativeBlock220 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 38)]
[NativeCppClass]
unsafe struct NativeBlock38 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 242)]
[NativeCppClass]
unsafe struct NativeBlock242 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass]
unsafe struct NativeBlock39 {
    private long storage;
}
/// <summary>
/// Same layout pattern as the blocks above, 40 bytes in total.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
unsafe struct NativeBlock40 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 41)]
[NativeCppClass]
unsafe struct NativeBlock41 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 42)]
[NativeCppClass]
unsafe struct NativeBlock42 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 43)]
[NativeCppClass]
unsafe struct NativeBlock43 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
unsafe struct NativeBlock44 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 46)]
[NativeCppClass]
unsafe struct NativeBlock46 {
    private long storage;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 47)]
[NativeCppClass]
unsafe struct NativeBlock47 {
    /// <summary>
    /// The last block in this file, 47 bytes in total, with the same single placeholder field.
    /// </summary>
    private long storage;
}
