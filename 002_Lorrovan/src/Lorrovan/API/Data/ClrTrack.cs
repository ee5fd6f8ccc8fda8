/*
 * Holds one track's metadata for binding to a UI. Its change event fires only through
 * NotifyPropertyChanged, so assigning an ordinary property notifies nobody. Album art loads
 * lazily: the first read of Image asks the owning collection to load it, and setImage later stores
 * the result and raises the change events. Equality depends on trackType, which chooses the
 * identity fields to compare.
 */
namespace Lorrovan.Data;

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

/// <summary>CLR 側で保持するトラック情報。</summary>
public class ClrTrack : INotifyPropertyChanged, IEquatable<ClrTrack>
{
    // ── PropertyChanged ──────────────────────────────────────────
    public virtual event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// Invokes the handlers with the given sender; with no subscribers the null-conditional call
    /// does nothing. Being virtual, a subclass can intercept every notification here.
    /// </summary>
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        PropertyChanged?.Invoke(sender, args);
    }

    /// <summary>
    /// Accepts any string without checking that a property of that name exists. Every notification
    /// in this class goes through here with this as sender.
    /// </summary>
    public void NotifyPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    // ── clrTrack インデックス識別フィールド ─────────────────────
    public int trackType;
    /// <summary>
    /// Identity keys used by Equals: track_id for types 0, 1 and 3, streamingId for type 3, and
    /// locationDevUuid for types 2 and 4. rowIndex is never compared.
    /// </summary>
    public ulong rowIndex;
    public long track_id;
    public string? streamingId;
    public string? locationDevUuid;
    /// <summary>
    /// Owner asked to load the image; while it is null, reading Image never starts a load.
    /// </summary>
    public TracksCollection? parent;

    // ── 再生元オブジェクト情報 ────────────────────────────────────
    public int ObjectSource { get; set; }
    public int? StreamingService { get; set; }
    public string? Source { get; set; }

    // ── 画像（lazy cached） ──────────────────────────────────────
    private BitmapSource? m_cachedImage;
    /// <summary>
    /// Set once a load is requested and never cleared here, so each instance asks its parent at
    /// most once.
    /// </summary>
    private bool m_imageLoadInitiated;

    public BitmapSource? Image
    {
        // Returns null until setImage has run. The first read with a parent set triggers the load,
        // and later reads before the result arrives also return null without asking again.
        get
        {
            if (ImageLoaded)
                return m_cachedImage;
            if (!m_imageLoadInitiated && parent != null)
            {
                m_imageLoadInitiated = true;
                loadImage();
            }
            return null;
        }
    }

    public void setImage(BitmapSource? img)
    {
        m_cachedImage = img;
        ImageLoaded = true;
        NotifyPropertyChanged("Image");
        NotifyPropertyChanged("ImageLoaded");
        // Set after ImageLoaded, so setImage(null) leaves a loaded track with HasNoImage true,
        // telling "no artwork" apart from "not loaded yet". Listeners to Image and ImageLoaded run
        // before this flag changes.
        HasNoImage = img == null;
        NotifyPropertyChanged("HasNoImage");
    }

    private void loadImage()
    {
        if (parent != null)
            parent.loadImage(this);
    }

    /// <summary>
    /// Publicly settable. Setting it back to false makes Image return null again, but no new load
    /// starts because m_imageLoadInitiated stays true.
    /// </summary>
    public bool ImageLoaded { get; set; }

    public bool HasNoImage { get; set; }

    public bool IsInLocalTrash { get; set; }

    // ── 表示テキスト ──────────────────────────────────────────────
    public string? Title { get; set; }
    public string? Grouping { get; set; }
    public ClrItem? Album { get; set; }
    public ClrItem? Composer { get; set; }
    public string? Genre { get; set; }

    // ── グループ行フラグ ──────────────────────────────────────────
    public bool GroupingRow { get; set; }

    public bool HasActionButtons { get; set; }

    // ── アーティスト詳細 ──────────────────────────────────────────
    public Collection<ClrItem>? Artists { get; set; }
    public Collection<ClrItem>? AlbumArtists { get; set; }
    public ClrItem? Soloist { get; set; }
    public ClrItem? Conductor { get; set; }
    public ClrItem? Ensemble { get; set; }

    // ── クラシック音楽プロパティ ──────────────────────────────────
    public string? Instrument { get; set; }
    public string? Period { get; set; }
    public string? Style { get; set; }

    // ── 評価 ─────────────────────────────────────────────────────
    public int? Rating { get; set; }

    // ── フォーマット済みテキスト ──────────────────────────────────
    public string? Duration { get; set; }
    public int? TrackNumber { get; set; }
    public int? TrackCount { get; set; }
    public int? DiscNumber { get; set; }
    public int? DiscCount { get; set; }
    public string? Comments { get; set; }
    public DateTime? ReleaseDate { get; set; }
    public int? Year { get; set; }

    // ── 日時 ─────────────────────────────────────────────────────
    public DateTime AddedDate { get; set; }
    public DateTime ModifiedDate { get; set; }

    // ── オーディオ情報 ────────────────────────────────────────────
    public string? Bitrate { get; set; }
    public string? SampleRate { get; set; }
    public int Bitdepth { get; set; }
    public string? AudioChannels { get; set; }
    public string? HiRes { get; set; }
    public int? Bpm { get; set; }
    public int PlayCount { get; set; }
    public DateTime? LastPlayedDate { get; set; }
    public int SkipCount { get; set; }
    public DateTime? LastSkipDate { get; set; }
    public string? ReplayGain { get; set; }
    public string? ReplayGainPeak { get; set; }
    public string? LoudnessDynamicRange { get; set; }
    public int? DynamicRangeDR { get; set; }
    public string? FileType { get; set; }
    public string? FileLocation { get; set; }

    // ── Playability / Favorite / Playstate ───────────────────────
    public bool IsPlayable { get; set; }

    public bool CanFavorite { get; set; }

    public bool Favorite { get; set; }

    public bool Playing { get; set; }

    public bool PlaybackPaused { get; set; }

    // ── UI State ─────────────────────────────────────────────────
    public bool Selected { get; set; }

    // ── IEquatable<ClrTrack> ──────────────────────────────────────
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Equals(ClrTrack? other)
    {
        // Each trackType picks its own key. Types 0 and 1 compare track_id. Types 2 and 4 compare
        // device UUID, file location and track number. Type 3 compares track_id, streamingId and
        // StreamingService. For these types a null other throws NullReferenceException. Any other
        // trackType yields false, even when compared with the same instance.
        bool result = trackType switch
        {
            0 => other!.trackType == trackType && track_id == other.track_id,
            1 => other!.trackType == trackType && track_id == other.track_id,
            2 => other!.trackType == trackType && locationDevUuid == other.locationDevUuid && FileLocation == other.FileLocation && TrackNumber == other.TrackNumber,
            3 => other!.trackType == trackType && track_id == other.track_id && streamingId == other.streamingId && StreamingService == other.StreamingService,
            4 => other!.trackType == trackType && locationDevUuid == other.locationDevUuid && FileLocation == other.FileLocation && TrackNumber == other.TrackNumber,
            _ => false
        };
        // Keeps this instance reachable until the comparison has finished.
        GC.KeepAlive(this);
        return result;
    }
}
