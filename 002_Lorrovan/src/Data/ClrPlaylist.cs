/*
 * Holds the data objects that WPF views bind to: playlists, albums, folders, source-list entries
 * and linked names. ClrPlaylist, ClrAlbum, ClrFolder and ClrSourceListItem implement
 * INotifyPropertyChanged through a hand-written event whose add and remove accessors lock on the
 * instance. None of their property setters raises that event, so code that changes a value must
 * then call NotifyPropertyChanged with the property's name for bound views to refresh.
 * ClrPlaylist, ClrFolder and ClrSourceListItem form trees through their children collections,
 * which stay null until assigned. ClrAlbum loads its cover lazily: reading Image asks the owning
 * AlbumsCollection to load it, and setImage stores the result and announces it.
 */
namespace Lorrovan.Data {
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
/// <summary>
/// One node of the playlist tree, holding a name, a local id, an optional streaming service and id,
/// a kind from the nested Type enum, and flags for expansion, selection, shortcut, edit mode and
/// whether a playlist can be created under it.
/// </summary>
public class ClrPlaylist : System.ComponentModel.INotifyPropertyChanged{
    
    
    private string m_name;
    
    /// <summary>
    /// Starts at 0 until assigned; nothing in this class checks it for uniqueness.
    /// </summary>
    private long m_localId;
    

    /// <summary>
    /// Public fields rather than properties: nothing in this class reads them, and assigning them
    /// can never raise PropertyChanged.
    /// </summary>
    public System.Nullable<int> streamingService;

    public string streamingId;

    /// <summary>
    /// Defaults to Type.normal, the enum's zero value, until assigned.
    /// </summary>
    private ClrPlaylist.Type m_type;
    
    private bool m_expanded;
    
    private bool m_selected;
    
    private bool m_childSelected;
    
    private bool m_hasShortcut;

    private bool m_canCreatePlaylist;

    /// <summary>
    /// The constructor does not create this collection, so children is null on a new playlist until
    /// a caller assigns one; code walking the tree must allow for a null children.
    /// </summary>
    private System.Collections.ObjectModel.ObservableCollection<ClrPlaylist> m_children;
    
    /// <summary>
    /// Backing delegate for PropertyChanged; it is null while nobody is subscribed.
    /// </summary>
    private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;
    
    private bool m_isInEditMode;

    /// <summary>
    /// Sets expanded, hasShortcut and selected to false, which are already the field defaults;
    /// every other field also keeps its default: null name and children, localId 0, type normal, a
    /// null streamingService.
    /// </summary>
    public ClrPlaylist() {
        this.m_expanded = false;
        this.m_hasShortcut = false;
        this.m_selected = false;
    }
    
    /// <summary>
    /// The explicit accessors are marked Synchronized, so each takes a lock on this instance; two
    /// threads subscribing at once cannot lose a handler while Delegate.Combine or Delegate.Remove
    /// builds the replacement delegate. Removing a handler that was never added leaves the list
    /// unchanged.
    /// </summary>
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        add {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.m_propertyChanged, value)));
            // Keeps this instance reachable at least until this point in the accessor.
            System.GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        remove {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
        System.ComponentModel.PropertyChangedEventHandler e = this.m_propertyChanged;
        if ((e != null)) {
            e(sender, args);
        }
    }
    
    /// <summary>
    /// The only public way to raise PropertyChanged, because the setters below store silently:
    /// after setting expanded, for example, a caller passes "expanded" here. The string must match
    /// the property's spelling and case exactly, since the event carries nothing but this name.
    /// </summary>
    public void NotifyPropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Plain stored value; AddToStreamingMenuItem reads the backing field directly.
    /// </summary>
    public string name {
        
        get {
            return this.m_name;
        }
        
        set {
            this.m_name = value;
        }
    }
    
    public long localId {
        
        get {
            return this.m_localId;
        }
        
        set {
            this.m_localId = value;
        }
    }
    
    public ClrPlaylist.Type type {
        
        get {
            return this.m_type;
        }
        
        set {
            this.m_type = value;
        }
    }
    
    /// <summary>
    /// This and the other bool accessors carry MarshalAs U1, so when they are reached through
    /// interop the value travels as a single byte.
    /// </summary>
    public bool expanded {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_expanded;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_expanded = value;
        }
    }
    
    /// <summary>
    /// Stored only; this class does not keep Selected and childSelected consistent, nor clear
    /// selection on other nodes.
    /// </summary>
    public bool Selected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_selected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_selected = value;
        }
    }
    
    public bool childSelected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_childSelected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_childSelected = value;
        }
    }
    
    /// <summary>
    /// Stored only; the constructor starts it at false.
    /// </summary>
    public bool hasShortcut {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_hasShortcut;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_hasShortcut = value;
        }
    }
    
    public bool canCreatePlaylist {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_canCreatePlaylist;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_canCreatePlaylist = value;
        }
    }
    
    /// <summary>
    /// The setter swaps the whole collection without notification. Adding or removing items inside
    /// an ObservableCollection raises its own CollectionChanged, but a replaced collection is seen
    /// only after NotifyPropertyChanged("children").
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<ClrPlaylist> children {
        
        get {
            return this.m_children;
        }
        
        set {
            this.m_children = value;
        }
    }
    
    /// <summary>
    /// Stored only, starting false; entering or leaving edit mode needs
    /// NotifyPropertyChanged("IsInEditMode") for views to react.
    /// </summary>
    public bool IsInEditMode {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isInEditMode;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isInEditMode = value;
        }
    }
    
    /// <summary>
    /// Explicit int values fix each kind's number. The names cover 0 to 4 and 10 to 19; 5 to 9 have
    /// no name, so casting one of those ints gives a value that matches no member.
    /// </summary>
    public enum Type : int {
        
        normal = 0,
        
        smart = 1,
        
        folder = 2,
        
        streamingNormal = 3,
        
        streamingShared = 4,
        
        sourceGroup = 10,
        
        iTunesRoot = 11,
        
        iTunesFolder = 12,
        
        iTunesNormal = 13,
        
        playingQueue = 14,
        
        localLibrary = 15,
        
        localFavorites = 16,
        
        localNavigation = 17,
        
        radio = 18,
        
        searchResults = 19,
    }
    
    // Menu text for adding a playlist to the streaming service this group stands for.
    public string AddToStreamingMenuItem() {
        // Fetches the localized format string with the key PlaylistsAddStrmCmd and puts m_name in
        // place of its {0}. A null name formats as empty text, while a null format string from
        // GetString makes string.Format throw ArgumentNullException.
        return string.Format(Lorrovan.Common.LocalizedRm.Instance.rm.GetString("PlaylistsAddStrmCmd"), this.m_name);
    }
}

/// <summary>
/// An album or playlist entry shown in album and track views, holding its identity (a local
/// album_id, or a streaming service plus streamingId), display text, quality and playback flags,
/// and a lazily loaded cover image. It compares through IEquatable by identity plus title and
/// subtitle.
/// </summary>
public class ClrAlbum : System.ComponentModel.INotifyPropertyChanged, System.IEquatable<ClrAlbum> {
    
    
    private int m_objectSource;
    
    /// <summary>
    /// Null marks an album identified by m_albumId; a value marks one identified by this service
    /// together with streamingId, which is how Equals tells the two kinds apart.
    /// </summary>
    private System.Nullable<int> m_streamingService;

    public string streamingId;
    
    private ulong m_albumId;
    
    private string m_title;
    
    private string m_subtitle;

    /// <summary>
    /// Nullable, so null means no cover id was given; it is kept separately from m_hasCover, and
    /// setImage changes only the latter.
    /// </summary>
    private System.Nullable<long> m_coverId;

    private bool m_hasCover;
    
    private string m_groupingKeyValue;

    /// <summary>
    /// Set true by setImage or the ImageLoaded setter; once true, Image returns m_cachedImage even
    /// when that is null.
    /// </summary>
    private bool m_imageLoaded;

    private bool m_isPlaylist;

    private ClrPlaylist.Type m_playlistType;

    private bool m_showSourcePlaylist;

    private bool m_isMqa;

    private bool m_hiRes;

    private bool m_isPlayable;

    private bool m_isPreRelease;

    private bool m_canFavorite;

    private bool m_favorite;

    private bool m_playing;

    private bool m_playbackPaused;

    private bool m_openOne;

    /// <summary>
    /// Owner that Image asks for the cover. If both this and parentTracksView are null, Image never
    /// starts a load.
    /// </summary>
    public AlbumsCollection parent;

    /// <summary>
    /// Only tested by the Image getter as an alternative owner; loadImage does not call it.
    /// </summary>
    public Lorrovan.View.TracksListView parentTracksView;
    
    private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;
    
    private System.Windows.Media.Imaging.BitmapSource m_cachedImage;
    
    /// <summary>
    /// Stops the same cover from being requested twice. It is set on the first Image read that
    /// starts a load and is never cleared in this class, so later reads return null until setImage
    /// runs.
    /// </summary>
    private bool m_imageLoadInitiated = false;

    /// <summary>
    /// Starts detached, with no owner, no cached image and no load started; these match the field
    /// defaults, assigned again here.
    /// </summary>
    public ClrAlbum() {
        this.parent = null;
        this.parentTracksView = null;
        this.m_cachedImage = null;
        this.m_imageLoadInitiated = false;
    }
    
    /// <summary>
    /// Same locking accessors as ClrPlaylist's event: Synchronized locks this album while the
    /// delegate is combined or removed.
    /// </summary>
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        add {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        remove {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
        System.ComponentModel.PropertyChangedEventHandler e = this.m_propertyChanged;
        if ((e != null)) {
            e(sender, args);
        }
    }
    
    /// <summary>
    /// Needed after changing any property here except through setImage, which raises its own
    /// events.
    /// </summary>
    public void NotifyPropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    public int ObjectSource {
        
        get {
            return this.m_objectSource;
        }
        
        set {
            this.m_objectSource = value;
        }
    }
    
    public System.Nullable<int> StreamingService {
        
        get {
            return this.m_streamingService;
        }
        
        set {
            this.m_streamingService = value;
        }
    }
    
    /// <summary>
    /// Identity for albums with no StreamingService; it is ignored by Equals for streaming albums.
    /// </summary>
    public ulong album_id {
        
        get {
            return this.m_albumId;
        }
        
        set {
            this.m_albumId = value;
        }
    }
    
    public string title {
        
        get {
            return this.m_title;
        }
        
        set {
            this.m_title = value;
        }
    }
    
    public string subtitle {
        
        get {
            return this.m_subtitle;
        }
        
        set {
            this.m_subtitle = value;
        }
    }
    
    public System.Nullable<long> cover_id {
        
        get {
            return this.m_coverId;
        }
        
        set {
            this.m_coverId = value;
        }
    }
    
    /// <summary>
    /// setImage(null) clears this and raises "hasCover"; a non-null image never sets it back to
    /// true.
    /// </summary>
    public bool hasCover {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_hasCover;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_hasCover = value;
        }
    }
    
    public string groupingKeyValue {
        
        get {
            return this.m_groupingKeyValue;
        }
        
        set {
            this.m_groupingKeyValue = value;
        }
    }
    
    /// <summary>
    /// Read-only and lazy: it returns the cached bitmap once loaded, otherwise it may start a load
    /// and returns null for now. A binding shows nothing until setImage raises "Image" and the
    /// binding reads it again.
    /// </summary>
    public System.Windows.Media.Imaging.BitmapSource Image {
        
        get {
            if (this.m_imageLoaded) {
                return this.m_cachedImage;
            }
            // Starts a load only when none has started and at least one owner is set. Trace with
            // parent set: on the first read, loaded and initiated are both false, so the flag is
            // set, loadImage runs and null is returned. A second read before setImage sees the
            // flag and returns null with no further call; after setImage(img) the first branch
            // returns img.
            if (!(this.m_imageLoadInitiated || ((this.parent == null) 
                        && (this.parentTracksView == null)))) {
                // Set before the call, so any read of Image that happens while loadImage runs
                // returns null instead of starting another load.
                this.m_imageLoadInitiated = true;
                this.loadImage();
            }
            return null;
        }
    }
    
    /// <summary>
    /// Stores a loaded cover and marks the album loaded before raising "Image", so handlers that
    /// read Image again get the bitmap instead of starting a load. A null img also counts as
    /// loaded: Image returns null from then on without retrying, and hasCover is cleared and
    /// announced.
    /// </summary>
    public void setImage(System.Windows.Media.Imaging.BitmapSource img) {
        this.m_cachedImage = img;
        this.m_imageLoaded = true;
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Image"));
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ImageLoaded"));
        if ((img == null)) {
            this.m_hasCover = false;
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("hasCover"));
        }
    }
    
    /// <summary>
    /// The setter bypasses setImage: it raises no event and leaves m_cachedImage unchanged, so
    /// setting it true makes Image return whatever is cached, null if nothing was stored.
    /// </summary>
    public bool ImageLoaded {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_imageLoaded;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_imageLoaded = value;
        }
    }
    
    public bool IsPlaylist {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isPlaylist;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isPlaylist = value;
        }
    }
    
    /// <summary>
    /// Defaults to ClrPlaylist.Type.normal, the zero value, until assigned.
    /// </summary>
    public ClrPlaylist.Type PlaylistType {
        
        get {
            return this.m_playlistType;
        }
        
        set {
            this.m_playlistType = value;
        }
    }
    
    public bool ShowSourcePlaylist {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_showSourcePlaylist;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_showSourcePlaylist = value;
        }
    }
    
    public bool IsMqa {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isMqa;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isMqa = value;
        }
    }
    
    public bool HiRes {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_hiRes;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_hiRes = value;
        }
    }
    
    public bool IsPlayable {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isPlayable;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isPlayable = value;
        }
    }
    
    public bool IsPreRelease {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isPreRelease;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isPreRelease = value;
        }
    }
    
    public bool canFavorite {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_canFavorite;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_canFavorite = value;
        }
    }
    
    /// <summary>
    /// Stored only; no check against canFavorite is made here.
    /// </summary>
    public bool favorite {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_favorite;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_favorite = value;
        }
    }
    
    /// <summary>
    /// playing and PlaybackPaused are stored independently; this class does not keep them
    /// consistent with each other.
    /// </summary>
    public bool playing {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_playing;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_playing = value;
        }
    }
    
    public bool PlaybackPaused {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_playbackPaused;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_playbackPaused = value;
        }
    }
    
    public bool OpenOne {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_openOne;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_openOne = value;
        }
    }
    
    /// <summary>
    /// Two albums are equal when they share an identity and have the same title and subtitle.
    /// Identity is the same album_id when neither has a streaming service, or the same service and
    /// streamingId when both have one; a local album never matches a streaming one. Example: two
    /// local albums with id 42, title "Blue" and subtitle null are equal, but giving one a
    /// StreamingService of 3 makes them differ whatever their ids. Strings compare by value, and
    /// ObjectSource, cover and flags take no part.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool Equals(ClrAlbum other) {
        return (((((this.m_streamingService == null) 
                        && ((other.m_streamingService == null) 
                        && (this.m_albumId == other.m_albumId))) 
                    || ((this.m_streamingService != null) 
                    && ((other.m_streamingService != null) 
                    && ((this.m_streamingService == other.m_streamingService) 
                    && (this.streamingId == other.streamingId))))) 
                && (this.m_title == other.m_title)) 
            && (this.m_subtitle == other.m_subtitle));
    }
    
    /// <summary>
    /// Hands this album to the owning AlbumsCollection's loadImage, and does nothing when parent is
    /// null.
    /// </summary>
    private void loadImage() {
        if ((this.parent != null)) {
            this.parent.loadImage(this);
        }
    }
}

/// <summary>
/// One node of a folder tree, holding a display name, the device uuid and relative path stored with
/// it, a genre flag, expansion and selection state, and child folders.
/// </summary>
public class ClrFolder : System.ComponentModel.INotifyPropertyChanged{
    
    
    private string m_name;

    /// <summary>
    /// Public fields that are read and written directly; no notification accompanies changes to
    /// them.
    /// </summary>
    public string deviceUuid;

    public string relativePath;
    
    private bool m_isGenre;
    
    private bool m_expanded;
    
    private bool m_selected;

    private bool m_childSelected;
    
    /// <summary>
    /// Not created by the constructor, so children is null for a new folder until assigned.
    /// </summary>
    private System.Collections.ObjectModel.ObservableCollection<ClrFolder> m_children;

    private bool m_lazyLoading;
    
    private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;

    /// <summary>
    /// Sets expanded and selected to false, which are their defaults already; IsGenre and
    /// LazyLoading also start false.
    /// </summary>
    public ClrFolder() {
        this.m_expanded = false;
        this.m_selected = false;
    }
    
    /// <summary>
    /// Locks this folder while combining or removing handlers, as in the other classes here.
    /// </summary>
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        add {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        remove {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName()]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
        System.ComponentModel.PropertyChangedEventHandler e = this.m_propertyChanged;
        if ((e != null)) {
            e(sender, args);
        }
    }
    
    /// <summary>
    /// Setters below do not notify, so after changing a property callers name it here.
    /// </summary>
    public void NotifyPropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    public string name {
        
        get {
            return this.m_name;
        }
        
        set {
            this.m_name = value;
        }
    }
    
    /// <summary>
    /// Stored only; nothing here treats genre folders differently.
    /// </summary>
    public bool IsGenre {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isGenre;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isGenre = value;
        }
    }
    
    public bool expanded {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_expanded;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_expanded = value;
        }
    }
    
    public bool Selected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_selected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_selected = value;
        }
    }
    
    public bool childSelected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_childSelected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_childSelected = value;
        }
    }
    
    /// <summary>
    /// Replacing the collection is silent; changes within an ObservableCollection notify on their
    /// own.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<ClrFolder> children {
        
        get {
            return this.m_children;
        }
        
        set {
            this.m_children = value;
        }
    }
    
    /// <summary>
    /// Only stored here; it starts false and nothing in this class loads children.
    /// </summary>
    public bool LazyLoading {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_lazyLoading;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_lazyLoading = value;
        }
    }
}

/// <summary>
/// One entry in a source list, holding display text and tooltips, an icon id, a kind and special
/// kind, an optional accessory button with its own tooltip and alignment, a width value and
/// children. It also carries the public rootIndex and index numbers, which nothing in this class
/// reads.
/// </summary>
public class ClrSourceListItem : System.ComponentModel.INotifyPropertyChanged{

    

    private string m_displayName;

    private string m_toolTip;

    private string m_searchToolTip;

    /// <summary>
    /// A public field, so assigning it raises no PropertyChanged.
    /// </summary>
    public System.Nullable<int> streamingService;
    
    private bool m_isRootItem;
    
    private bool m_expanded;
    
    private bool m_childSelected;

    private bool m_selected;

    /// <summary>
    /// Separate from selected; this class sets neither in response to the other.
    /// </summary>
    private bool m_rootButtonSelected;

    private ClrSourceListItem.Type m_type;

    private ClrSourceListItem.SpecialType m_specialType;

    private bool m_hasOtherGroupBefore;

    private string m_iconId;

    private ClrSourceListItem.AccessoryButton m_accessoryButton;

    private string m_accessoryToolTip;

    private bool m_accessoryButtonLeftAligned;

    /// <summary>
    /// Stored as given; this class does no layout arithmetic with it.
    /// </summary>
    private double m_widthExceptTitle;

    /// <summary>
    /// A plain Collection, not an ObservableCollection, so adding or removing children raises no
    /// collection-change events. A view sees such changes only if it reads children again after
    /// NotifyPropertyChanged("children").
    /// </summary>
    private System.Collections.ObjectModel.Collection<ClrSourceListItem> m_children;

    /// <summary>
    /// Public ulong fields that start at 0 and are assigned by whoever builds the list.
    /// </summary>
    public ulong rootIndex;

    public ulong index;
    
    private System.ComponentModel.PropertyChangedEventHandler m_propertyChanged;

    /// <summary>
    /// Sets expanded and selected to false, their defaults anyway; type, specialType and
    /// accessoryButton start at their zero members.
    /// </summary>
    public ClrSourceListItem() {
        this.m_expanded = false;
        this.m_selected = false;
    }
    
    /// <summary>
    /// Synchronized accessors lock this item while the handler list is rebuilt.
    /// </summary>
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        add {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        remove {
            this.m_propertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.m_propertyChanged, value)));
            System.GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName()]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
        System.ComponentModel.PropertyChangedEventHandler e = this.m_propertyChanged;
        if ((e != null)) {
            e(sender, args);
        }
    }
    
    /// <summary>
    /// Required after any setter here for bound views to update.
    /// </summary>
    public void NotifyPropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    public string displayName {
        
        get {
            return this.m_displayName;
        }
        
        set {
            this.m_displayName = value;
        }
    }
    
    public string toolTip {
        
        get {
            return this.m_toolTip;
        }
        
        set {
            this.m_toolTip = value;
        }
    }
    
    public string searchToolTip {
        
        get {
            return this.m_searchToolTip;
        }
        
        set {
            this.m_searchToolTip = value;
        }
    }
    
    public bool isRootItem {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_isRootItem;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_isRootItem = value;
        }
    }
    
    public bool expanded {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_expanded;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_expanded = value;
        }
    }
    
    public bool childSelected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_childSelected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_childSelected = value;
        }
    }

    public bool selected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_selected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_selected = value;
        }
    }
    
    public bool rootButtonSelected {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_rootButtonSelected;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_rootButtonSelected = value;
        }
    }
    
    public ClrSourceListItem.Type type {
        
        get {
            return this.m_type;
        }
        
        set {
            this.m_type = value;
        }
    }
    
    public ClrSourceListItem.SpecialType specialType {
        
        get {
            return this.m_specialType;
        }
        
        set {
            this.m_specialType = value;
        }
    }
    
    public bool hasOtherGroupBefore {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_hasOtherGroupBefore;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_hasOtherGroupBefore = value;
        }
    }
    
    public string IconId {
        
        get {
            return this.m_iconId;
        }
        
        set {
            this.m_iconId = value;
        }
    }
    
    /// <summary>
    /// Starts at AccessoryButton.none, so a new item shows no accessory until one is assigned.
    /// </summary>
    public ClrSourceListItem.AccessoryButton accessoryButton {
        
        get {
            return this.m_accessoryButton;
        }
        
        set {
            this.m_accessoryButton = value;
        }
    }
    
    public string accessoryToolTip {
        
        get {
            return this.m_accessoryToolTip;
        }
        
        set {
            this.m_accessoryToolTip = value;
        }
    }
    
    public bool accessoryButtonLeftAligned {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_accessoryButtonLeftAligned;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_accessoryButtonLeftAligned = value;
        }
    }
    
    public double WidthExceptTitle {
        
        get {
            return this.m_widthExceptTitle;
        }
        
        set {
            this.m_widthExceptTitle = value;
        }
    }
    
    /// <summary>
    /// Null until assigned, since the constructor creates no collection.
    /// </summary>
    public System.Collections.ObjectModel.Collection<ClrSourceListItem> children {
        
        get {
            return this.m_children;
        }
        
        set {
            this.m_children = value;
        }
    }
    
    /// <summary>
    /// The zero member none is the default for every new item.
    /// </summary>
    public enum AccessoryButton : int {
        
        none = 0,
        
        plus = 1,
        
        explorer = 2,
        
        playlistEditor = 3,
    }
    
    /// <summary>
    /// Member names mix case (Separator, NonInteractive), so any lookup by name, such as Enum.Parse
    /// without ignoreCase, must match that spelling.
    /// </summary>
    public enum SpecialType : int {
        
        none = 0,
        
        playlistShortcut = 1,
        
        newlyCreatedPlaylist = 2,
        
        Separator = 3,
        
        NonInteractive = 4,
    }
    
    /// <summary>
    /// localLibrary is value 0, so a new item's type is localLibrary until assigned.
    /// </summary>
    public enum Type : int {
        
        localLibrary = 0,
        
        favorites = 1,
        
        playlists = 2,
        
        radios = 3,
        
        podcasts = 4,
        
        streaming = 5,
    }
}

/// <summary>
/// A named reference with an id, flags for artist and composer, a link switch, and an origin given
/// by an object source and optional streaming service and id. Unlike the other classes it has no
/// change notification, so bound views do not see later edits.
/// </summary>
public class ClrItem{

    

    private string m_name;

    private bool m_linkEnabled;

    private string m_allNames;
    
    public long id;
    
    /// <summary>
    /// The constructor sets artist true and composer false; both are public fields that callers
    /// change directly, and nothing here stops both from being true.
    /// </summary>
    public bool artist;
    
    public bool composer;

    private int m_objectSource;

    public System.Nullable<int> streamingService;

    /// <summary>
    /// Not set by the constructor, so it stays null until assigned even when streamingService has a
    /// value.
    /// </summary>
    public string streamingId;
    
    public string Name {
        
        get {
            return this.m_name;
        }
        
        set {
            this.m_name = value;
        }
    }
    
    public bool LinkEnabled {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.m_linkEnabled;
        }
        
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.m_linkEnabled = value;
        }
    }
    
    /// <summary>
    /// Never set by the constructor; it is null until a caller assigns it.
    /// </summary>
    public string AllNames {
        
        get {
            return this.m_allNames;
        }
        
        set {
            this.m_allNames = value;
        }
    }
    
    public int ObjectSource {
        
        get {
            return this.m_objectSource;
        }
        
        set {
            this.m_objectSource = value;
        }
    }
    
    /// <summary>
    /// Marks the item as an artist with its link enabled, and leaves AllNames and streamingId null.
    /// For example, ClrItem(0, null, 7, "X") gives id 7, Name "X", artist true, composer false and
    /// LinkEnabled true.
    /// </summary>
    public ClrItem(int objectSource, System.Nullable<int> streamingService, long id, string name) {
        this.id = id;
        this.artist = true;
        this.composer = false;
        this.m_objectSource = objectSource;
        this.streamingService = streamingService;
        this.m_name = name;
        this.m_linkEnabled = true;
    }
}
}
