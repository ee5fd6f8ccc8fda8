using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lorrovan.Controller.Editor
{
    // ReplayGain by EBU R128 loudness (ITU-R BS.1770): K-weighted mean square of 400 ms blocks every 100 ms,
    // gated at -70 LUFS and 10 LU under the mean; the gain brings the loudness to -18 LUFS.
    public static class ReplayGain
    {
        public const double ReferenceLoudness = -18.0;

        // The loudness of a file's blocks and its sample peak (1.0 = full scale).
        public sealed class Analysis
        {
            public List<double> blocks = new List<double>();
            public double peak;
        }

        // Analyses the PCM samples of a WAV file; null when the file is missing or not WAV PCM.
        public static Analysis analyse(string path)
        {
            if (!File.Exists(path)) return null;
            using BinaryReader r = new BinaryReader(File.OpenRead(path));
            if (r.BaseStream.Length < 12 || new string(r.ReadChars(4)) != "RIFF") return null;
            r.ReadInt32();
            if (new string(r.ReadChars(4)) != "WAVE") return null;
            int format = 0, channels = 0, rate = 0, bits = 0;
            while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
            {
                string id = new string(r.ReadChars(4));
                long size = r.ReadUInt32(), next = r.BaseStream.Position + size + (size & 1);
                if (id == "fmt ")
                {
                    format = r.ReadUInt16(); channels = r.ReadUInt16(); rate = r.ReadInt32(); r.ReadInt32(); r.ReadUInt16(); bits = r.ReadUInt16();
                    if (format == 0xFFFE && size >= 26) { r.ReadUInt16(); r.ReadUInt16(); r.ReadUInt32(); format = r.ReadUInt16(); }
                }
                else if (id == "data")
                {
                    bool pcm = format == 1 && (bits == 16 || bits == 24 || bits == 32), floats = format == 3 && bits == 32;
                    if (!(pcm || floats) || channels == 0 || rate == 0) return null;
                    return analyse(r, size / (bits / 8 * channels), channels, rate, bits, floats);
                }
                r.BaseStream.Position = next;
            }
            return null;
        }

        static Analysis analyse(BinaryReader r, long frames, int channels, int rate, int bits, bool floats)
        {
            Analysis a = new Analysis();
            double[][] filters = Enumerable.Range(0, channels).Select(_ => new double[8]).ToArray();
            (double[] b, double[] a)[] stages = kWeighting(rate);
            int step = rate / 10;
            List<double> steps = new List<double>();
            double sum = 0;
            for (long i = 0; i < frames; i++)
            {
                for (int c = 0; c < channels; c++)
                {
                    double x = floats ? r.ReadSingle() : bits == 16 ? r.ReadInt16() / 32768.0
                        : bits == 24 ? ((r.ReadByte() | r.ReadByte() << 8 | (sbyte)r.ReadByte() << 16) / 8388608.0) : r.ReadInt32() / 2147483648.0;
                    a.peak = Math.Max(a.peak, Math.Abs(x));
                    double[] s = filters[c];
                    for (int k = 0; k < 2; k++)
                    {
                        double y = stages[k].b[0] * x + stages[k].b[1] * s[4 * k] + stages[k].b[2] * s[4 * k + 1] - stages[k].a[1] * s[4 * k + 2] - stages[k].a[2] * s[4 * k + 3];
                        s[4 * k + 1] = s[4 * k]; s[4 * k] = x; s[4 * k + 3] = s[4 * k + 2]; s[4 * k + 2] = y;
                        x = y;
                    }
                    sum += x * x;
                }
                if ((i + 1) % step == 0)
                {
                    steps.Add(sum / step);
                    sum = 0;
                    if (steps.Count >= 4) a.blocks.Add(steps.Skip(steps.Count - 4).Average());
                }
            }
            return a;
        }

        // The two filters of the K-weighting (high shelf, then high pass) at the sample rate.
        static (double[] b, double[] a)[] kWeighting(int rate)
        {
            double k = Math.Tan(Math.PI * 1681.974450955533 / rate), q = 0.7071752369554196;
            double vh = Math.Pow(10, 3.999843853973347 / 20), vb = Math.Pow(vh, 0.4996667741545416), a0 = 1 + k / q + k * k;
            double[] shelfB = { (vh + vb * k / q + k * k) / a0, 2 * (k * k - vh) / a0, (vh - vb * k / q + k * k) / a0 };
            double[] shelfA = { 1, 2 * (k * k - 1) / a0, (1 - k / q + k * k) / a0 };
            k = Math.Tan(Math.PI * 38.13547087602444 / rate);
            q = 0.5003270373238773;
            a0 = 1 + k / q + k * k;
            return new[] { (shelfB, shelfA), (new double[] { 1, -2, 1 }, new double[] { 1, 2 * (k * k - 1) / a0, (1 - k / q + k * k) / a0 }) };
        }

        static double loudness(double meanSquare)
        {
            return -0.691 + 10 * Math.Log10(meanSquare);
        }

        // The integrated loudness (LUFS) of blocks, null when no block passes the gates.
        public static double? integratedLoudness(IEnumerable<double> blocks)
        {
            List<double> loud = blocks.Where(b => loudness(b) > -70).ToList();
            if (loud.Count == 0) return null;
            double gate = loudness(loud.Average()) - 10;
            loud = loud.Where(b => loudness(b) > gate).ToList();
            return loudness(loud.Average());
        }

        // The gain (dB) that brings blocks to the reference loudness, null when they are silent.
        public static double? gain(IEnumerable<double> blocks)
        {
            double? l = integratedLoudness(blocks);
            return l == null ? null : ReferenceLoudness - l;
        }
    }
}
