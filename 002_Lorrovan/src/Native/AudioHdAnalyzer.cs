/*
 * Measures the real quality of a WAV file. WavPcm walks the RIFF chunks and decodes integer PCM
 * frames into signed ints. The analyzer reads up to 128 evenly spaced blocks of 2048 frames,
 * applies a Hann window to each channel, runs an FFT and accumulates power spectra. From these it
 * derives the average spectrum in dB, a bandwidth, the bit depth really used, the lowest rate that
 * holds the bandwidth, per-channel DC offsets and a grey spectrogram. The controller lives in
 * native memory and owns its view through a GCHandle. analyze(TrackInfo) clears the view's
 * results, fills them when the file opens, and then notifies every bound property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;

namespace Lorrovan.Audio
{
    // Integer PCM samples of a WAV file, read directly from the file.
    public class WavPcm : IDisposable
    {
        FileStream m_file;
        /// <summary>
        /// Byte offset of the sample data; it stays 0 until a data chunk is found, and that ends
        /// the chunk loop.
        /// </summary>
        long m_data;
        public int Channels, BitsPerSample, SampleRate;
        public long Frames;

        // Opens the file; null when it is not a WAV file of 8- to 32-bit integer PCM.
        public static WavPcm open(string path)
        {
            if (path == null || !File.Exists(path)) return null;
            var w = new WavPcm { m_file = File.OpenRead(path) };
            try
            {
                var r = new BinaryReader(w.m_file);
                Func<string> tag = () => Encoding.ASCII.GetString(r.ReadBytes(4));
                int format = 0;
                // A format of -1 marks a header that is not RIFF/WAVE, or has a zero RIFF size,
                // and skips the chunk loop.
                if (tag() != "RIFF" || r.ReadUInt32() == 0 || tag() != "WAVE") format = -1;
                // The loop stops when data is found or when fewer than 8 bytes remain for a chunk
                // header.
                while (format >= 0 && w.m_data == 0 && w.m_file.Position + 8 <= w.m_file.Length)
                {
                    string id = tag();
                    // Chunks are padded to an even length, so an odd size skips one more byte; for
                    // example, size 11 gives next = position + 12.
                    long size = r.ReadUInt32(), next = w.m_file.Position + size + (size & 1);
                    if (id == "fmt ")
                    {
                        format = r.ReadUInt16();
                        w.Channels = r.ReadUInt16();
                        w.SampleRate = r.ReadInt32();
                        // Skips the byte rate (4 bytes) and the block align (2 bytes).
                        r.ReadBytes(6);
                        w.BitsPerSample = r.ReadUInt16();
                        // In the extensible format, the cbSize, valid-bits and channel-mask fields
                        // (8 bytes) are followed by the sub-format GUID, whose first two bytes
                        // hold the real format code.
                        if (format == 0xFFFE && size >= 40) { r.ReadBytes(8); format = r.ReadUInt16(); }
                    }
                    else if (id == "data" && w.Channels > 0 && w.BitsPerSample % 8 == 0)
                    {
                        w.m_data = w.m_file.Position;
                        // A data size larger than the file is cut to the bytes present; for
                        // example, stereo 24-bit frames are 6 bytes, so 600 remaining bytes give
                        // 100 frames.
                        w.Frames = Math.Min(size, w.m_file.Length - w.m_data) / (w.Channels * w.BitsPerSample / 8);
                    }
                    // Seeks to the next chunk whatever part of this chunk was read.
                    w.m_file.Position = next;
                }
                if (format == 1 && w.m_data > 0 && w.BitsPerSample >= 8 && w.BitsPerSample <= 32 && w.SampleRate > 0) return w;
            }
            catch (EndOfStreamException) { }
            w.Dispose();
            return null;
        }

        // Reads up to count frames from the frame start into samples (interleaved, signed); returns the frames read.
        public int read(long start, int count, int[] samples)
        {
            int bytes = BitsPerSample / 8, frameBytes = bytes * Channels;
            // Clamped to the frames left, and to 0 past the end; for example, Frames 1000, start
            // 900 and count 2048 read 100.
            count = (int)Math.Clamp(Frames - start, 0, count);
            byte[] buffer = new byte[count * frameBytes];
            m_file.Position = m_data + start * frameBytes;
            m_file.ReadExactly(buffer);
            for (int i = 0; i < count * Channels; i++)
            {
                int v = 0;
                // Samples are little-endian, so byte b is shifted left by 8*b.
                for (int b = 0; b < bytes; b++) v |= buffer[i * bytes + b] << (8 * b);
                // 8-bit WAV is unsigned with 128 as zero, so it is offset. Wider samples are
                // sign-extended by shifting the top byte up to bit 31 and back arithmetically; for
                // example, 24-bit 0xFFFFFF becomes -1.
                samples[i] = bytes == 1 ? v - 128 : v << (32 - 8 * bytes) >> (32 - 8 * bytes);
            }
            return count;
        }

        public void Dispose() { m_file.Dispose(); }
    }
}

namespace Lorrovan.Controller
{
    // HD analysis of the playing track: blocks spread over a WAV PCM file give its average spectrum, a spectrogram,
    // the bit depth really used, the bandwidth and the DC offsets; other formats give no analysis.
    public unsafe struct AudioHdAnalyzerController
    {
        public const int BlockFrames = 2048;
        const int Blocks = 128, Bands = 128;
        /// <summary>
        /// FloorDb is the lowest level shown, BandwidthDb the level a bin must exceed to count in
        /// the bandwidth, and DcLimit the largest mean offset allowed, as a fraction of full scale.
        /// </summary>
        const double FloorDb = -150, BandwidthDb = -120, DcLimit = 0.001;

        GCHandle m_view;   // View.AudioHdAnalyzerView

        public static AudioHdAnalyzerController* Create()
        {
            AudioHdAnalyzerController* c = (AudioHdAnalyzerController*)NativeMemory.AllocZeroed((nuint)sizeof(AudioHdAnalyzerController));
            c->m_view = GCHandle.Alloc(new View.AudioHdAnalyzerView(c));
            return c;
        }

        public static void Delete(AudioHdAnalyzerController* c)
        {
            // The view is closed while its handle is still allocated.
            c->view().close();
            c->m_view.Free();
            NativeMemory.Free(c);
        }

        public View.AudioHdAnalyzerView view() { return (View.AudioHdAnalyzerView)m_view.Target; }

        public static bool canAnalyze(string path)
        {
            // Opening and disposing is the whole check: true when the file parses as supported
            // PCM.
            using (Audio.WavPcm wav = Audio.WavPcm.open(path)) return wav != null;
        }

        public void analyze(Audio.TrackInfo t)
        {
            View.AudioHdAnalyzerView v = view();
            using Audio.WavPcm wav = Audio.WavPcm.open(t?.Path);
            // The analysis runs synchronously inside this call, so it is never left in progress.
            v.AnalysisInProgress = false;
            v.AnalysisCompleted = wav != null;
            v.AnalysisProgress = wav != null ? 1 : 0;
            // Taken from the track's metadata; for example, 24 bits and 96000 Hz give "24-bit / 96
            // kHz".
            v.ExpectedQuality = t == null ? null : quality(t.BitsPerSample, t.SampleRate);
            v.FileSampleRate = (int)(t?.SampleRate ?? 0);
            v.ChannelsInfo = t == null ? null : t.Channels + " ch";
            // Results are cleared first, so a file that does not open shows nothing left from the
            // previous track.
            v.DetectedQuality = v.DetectedBitdepth = v.Bandwidth = null;
            v.QualityConfirmed = v.SpectrogramAvailable = false;
            v.BandwidthSpectrum = null;
            v.SpectrogramPixels = v.SpectrogramColormap = null;
            v.SpectrogramBandFreqsHz = null;
            v.DcIssues = 0;
            if (wav != null) analyze(wav, v);
            // Notifications are raised only after every value is set, including the spectrogram
            // sizes set inside the analysis.
            foreach (string n in new[] { "AnalysisInProgress", "AnalysisCompleted", "AnalysisProgress", "ExpectedQuality", "FileSampleRate", "ChannelsInfo",
                "DetectedQuality", "QualityConfirmed", "DetectedBitdepth", "Bandwidth", "BandwidthSpectrum", "DcIssues", "SpectrogramAvailable",
                "SpectrogramPixels", "SpectrogramWidth", "SpectrogramHeight", "SpectrogramDurationSec", "SpectrogramSampleRate", "SpectrogramBandFreqsHz", "SpectrogramColormap" })
                v.NotifyPropertyChanged(n);
        }

        /// <summary>
        /// For example, 16 bits and 44100 Hz give "16-bit / 44.1 kHz".
        /// </summary>
        public static string quality(int bits, uint sampleRate) { return bits + "-bit / " + (sampleRate / 1000.0).ToString("0.#") + " kHz"; }

        static void analyze(Audio.WavPcm wav, View.AudioHdAnalyzerView v)
        {
            const int n = BlockFrames, half = n / 2;
            // One block per 2048 frames, capped at 128 and at least 1; for example, 100000 frames
            // give 48 blocks.
            int ch = wav.Channels, blocks = (int)Math.Clamp(wav.Frames / n, 1, Blocks);
            // scale maps full-scale integers to ±1. norm is (n/4)² because a Hann window halves a
            // sine's peak, so a full-scale sine reaches n/4 in its bin and reads as 0 dB.
            double scale = Math.Pow(2, wav.BitsPerSample - 1), norm = (n / 4.0) * (n / 4.0);
            double[] power = new double[half + 1], dc = new double[ch];
            var column = new double[blocks, half + 1];
            var samples = new int[n * ch];
            var x = new Complex[n];
            long used = 0, read = 0;
            for (int b = 0; b < blocks; b++)
            {
                // Cleared so that a short read leaves zeros instead of the previous block's
                // samples.
                Array.Clear(samples);
                // Block starts are spread evenly from 0 to Frames - n; a single block starts at 0,
                // even when the file is shorter than n.
                int frames = wav.read(blocks == 1 ? 0 : (wav.Frames - n) * b / (blocks - 1), n, samples);
                // Counts only real frames, as the divisor of the DC mean.
                read += frames;
                for (int c = 0; c < ch; c++)
                {
                    for (int i = 0; i < n; i++)
                    {
                        int s = samples[i * ch + c];
                        // The OR of all raw samples shows the lowest bit ever set.
                        used |= s;
                        dc[c] += s / scale;
                        // Hann window, applied only to the FFT input; the DC sum uses unwindowed
                        // samples.
                        x[i] = s / scale * (0.5 - 0.5 * Math.Cos(2 * Math.PI * i / n));
                    }
                    fft(x);
                    // The block's column holds the power averaged over channels.
                    for (int k = 0; k <= half; k++) column[b, k] += x[k].Magnitude * x[k].Magnitude / norm / ch;
                }
                // power becomes the mean of the block columns.
                for (int k = 0; k <= half; k++) power[k] += column[b, k] / blocks;
            }

            var spectrum = new List<View.AudioHdAnalyzerView.SpectrumPoint>();
            double bandwidth = 0;
            for (int k = 0; k <= half; k++)
            {
                // Bin k lies at k*rate/n; at 44100 Hz, bin 1024 is 22050 Hz.
                var p = new View.AudioHdAnalyzerView.SpectrumPoint { Frequency = (double)k * wav.SampleRate / n, Amplitude = db(power[k]) };
                // Later bins overwrite earlier ones, so the bandwidth is the highest bin above
                // -120 dB.
                if (p.Amplitude > BandwidthDb) bandwidth = p.Frequency;
                spectrum.Add(p);
            }
            // Trailing zeros of the OR are low bits never used; a 24-bit file whose samples all
            // end in 8 zero bits reads as 16-bit, and silence reads as 0.
            int bits = used == 0 ? 0 : wav.BitsPerSample - System.Numerics.BitOperations.TrailingZeroCount(used);
            int rate = wav.SampleRate;
            while (rate % 2 == 0 && rate / 2 >= 44100 && rate / 4 >= bandwidth) rate /= 2;
            v.BandwidthSpectrum = spectrum;
            v.Bandwidth = (bandwidth / 1000).ToString("0.0") + " kHz";
            v.DetectedBitdepth = bits + "-bit";
            v.DetectedQuality = quality(bits, (uint)rate);
            v.QualityConfirmed = bits == wav.BitsPerSample && rate == wav.SampleRate;
            v.DcIssues = 0;
            // A channel counts as a DC issue when its mean over the frames read exceeds 0.001 of
            // full scale.
            foreach (double sum in dc) if (Math.Abs(sum / read) > DcLimit) v.DcIssues++;

            // Spectrogram: one column per block, one row per band (highest band at the top), level from black to white.
            v.SpectrogramWidth = blocks;
            v.SpectrogramHeight = Bands;
            // Four bytes per pixel, each taken from the colour map.
            v.SpectrogramPixels = new byte[blocks * Bands * 4];
            v.SpectrogramBandFreqsHz = new float[Bands];
            v.SpectrogramColormap = new byte[256 * 4];
            // Grey ramp: all four bytes of entry i equal i.
            for (int i = 0; i < 256; i++) v.SpectrogramColormap[4 * i] = v.SpectrogramColormap[4 * i + 1] = v.SpectrogramColormap[4 * i + 2] = v.SpectrogramColormap[4 * i + 3] = (byte)i;
            for (int r = 0; r < Bands; r++)
            {
                // The upper edge of each band; at 44100 Hz, band 0 ends near 172.3 Hz.
                v.SpectrogramBandFreqsHz[r] = (float)((r + 1.0) * wav.SampleRate / 2 / Bands);
                for (int b = 0; b < blocks; b++)
                {
                    double sum = 0;
                    // Each band sums half/Bands = 8 bins, and the Nyquist bin falls in none.
                    for (int k = r * half / Bands; k < (r + 1) * half / Bands; k++) sum += column[b, k];
                    // Scaling by Bands/half gives the mean bin power. -150 dB maps to 0 and 0 dB
                    // to 255; for example, -75 dB gives 127.5, which rounds to 128.
                    int level = (int)Math.Round(255 * (db(sum * Bands / half) - FloorDb) / -FloorDb);
                    // The row is flipped, so band 0 lands at the bottom of the image.
                    Array.Copy(v.SpectrogramColormap, 4 * level, v.SpectrogramPixels, 4 * ((Bands - 1 - r) * blocks + b), 4);
                }
            }
            // Covers the whole file, not only the blocks read.
            v.SpectrogramDurationSec = (float)wav.Frames / wav.SampleRate;
            v.SpectrogramSampleRate = (uint)wav.SampleRate;
            v.SpectrogramAvailable = true;
        }

        /// <summary>
        /// A power of 0 gives negative infinity, which the clamp turns into -150.
        /// </summary>
        static double db(double power) { return Math.Clamp(10 * Math.Log10(power), FloorDb, 0); }

        // In-place radix-2 FFT.
        static void fft(Complex[] x)
        {
            int n = x.Length;
            // Reorders the input by bit-reversed index; j is kept as the bit reversal of i by
            // adding 1 from the top bit, so the length must be a power of two.
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j) (x[i], x[j]) = (x[j], x[i]);
            }
            // Butterfly stages of doubling length, with the twiddle factor e^(-2πi/len) stepped
            // inside each group.
            for (int len = 2; len <= n; len <<= 1)
            {
                Complex step = Complex.FromPolarCoordinates(1, -2 * Math.PI / len);
                for (int i = 0; i < n; i += len)
                {
                    Complex w = 1;
                    for (int k = 0; k < len / 2; k++, w *= step)
                    {
                        Complex t = x[i + k + len / 2] * w;
                        x[i + k + len / 2] = x[i + k] - t;
                        x[i + k] += t;
                    }
                }
            }
        }
    }
}
