/*
 * Exposes audio analysis progress and results as bindable properties for a view, and holds an
 * unmanaged controller pointer from construction until close. Only ShowSpectrogram raises
 * PropertyChanged by itself. After setting any other property, a caller must call
 * NotifyPropertyChanged with that property's name.
 */
namespace Lorrovan.View;

using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;
using Lorrovan.Controller;

/// <summary>AudioHdAnalyzer の UI 向け公開プロパティ。</summary>
public class AudioHdAnalyzerView : INotifyPropertyChanged
{
    // ── PropertyChanged ──────────────────────────────────────────
    public virtual event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// Uses a null-conditional invoke, so raising the event with no subscribers does nothing.
    /// </summary>
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        PropertyChanged?.Invoke(sender, args);
    }

    public void NotifyPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Raw pointer supplied by the caller; this class neither allocates nor frees it.
    /// </summary>
    private unsafe AudioHdAnalyzerController* m_controller;

    public unsafe AudioHdAnalyzerView(AudioHdAnalyzerController* ctrl)
    {
        m_controller = ctrl;
    }

    /// <summary>
    /// Only clears the pointer; the properties stay readable and writable afterwards.
    /// </summary>
    public unsafe void close()
    {
        m_controller = null;
    }

    // ── 解析進捗 ─────────────────────────────────────────────────
    public double AnalysisProgress { get; set; }

    public bool AnalysisCompleted { get; set; }

    public bool AnalysisInProgress { get; set; }

    // ── 解析結果 ─────────────────────────────────────────────────
    public string? ExpectedQuality { get; set; }
    public string? DetectedQuality { get; set; }

    public bool QualityConfirmed { get; set; }

    public string? DetectedBitdepth { get; set; }
    public string? Bandwidth { get; set; }
    public int FileSampleRate { get; set; }
    public string? DetailInfo { get; set; }

    // ── スペクトラム ─────────────────────────────────────────────
    public List<SpectrumPoint>? BandwidthSpectrum { get; set; }

    // ── スペクトログラム ─────────────────────────────────────────
    public bool SpectrogramAvailable { get; set; }

    private bool m_showSpectrogram;

    public bool ShowSpectrogram
    {
        get => m_showSpectrogram;
        set
        {
            // Skips redundant notifications: assigning true twice in a row raises a single event.
            if (m_showSpectrogram != value)
            {
                m_showSpectrogram = value;
                NotifyPropertyChanged(nameof(ShowSpectrogram));
            }
        }
    }

    /// <summary>
    /// Nothing here ties the buffer length to SpectrogramWidth and SpectrogramHeight, or the
    /// colormap to either of them.
    /// </summary>
    public byte[]? SpectrogramPixels { get; set; }
    public int SpectrogramWidth { get; set; }
    public int SpectrogramHeight { get; set; }
    public float SpectrogramDurationSec { get; set; }
    public uint SpectrogramSampleRate { get; set; }
    public float[]? SpectrogramBandFreqsHz { get; set; }
    public byte[]? SpectrogramColormap { get; set; }

    // ── チャンネル ─────────────────────────────────────────────────
    public string? ChannelsInfo { get; set; }

    // ── DC 検出 ────────────────────────────────────────────────────
    public int DcIssues { get; set; }

    // ── スペクトラム点データ ──────────────────────────────────────
    public class SpectrumPoint
    {
        /// <summary>
        /// One point of BandwidthSpectrum: a plain pair with no validation and no change
        /// notification.
        /// </summary>
        public double Frequency { get; set; }
        public double Amplitude { get; set; }
    }
}
