using System;
using System.IO;

namespace Lorrovan.Tests
{
    // The audio files the tests play, scan and tag: PCM WAV files made in the test.
    static class TestAudio
    {
        // A WAV file of the given length and format; the signal is of the time in seconds, from -1 to 1.
        public static string Wav(string path, double seconds, int rate, int bits, int channels, Func<double, double> signal)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Frames are truncated: 1.5 s at 8000 Hz gives 12000 frames. Bytes per sample is bits
            // / 8, so bits must be a multiple of 8.
            int frames = (int)(seconds * rate), bytes = bits / 8;
            using var w = new BinaryWriter(File.Create(path));
            // The RIFF size counts everything after its own field: "WAVE" (4), the fmt header (8),
            // the fmt body (16) and the data header (8) make 36, plus the samples.
            w.Write("RIFF"u8); w.Write(36 + frames * channels * bytes); w.Write("WAVEfmt "u8);
            w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate); w.Write(rate * channels * bytes);
            w.Write((short)(channels * bytes)); w.Write((short)bits);
            w.Write("data"u8); w.Write(frames * channels * bytes);
            for (int i = 0; i < frames * channels; i++)
            {
                // i / channels is integer division, so every channel of one frame gets the same
                // time. Full scale is 2^(bits-1) - 1, e.g. 32767 for 16 bits.
                long v = (long)Math.Round(signal((double)(i / channels) / rate) * (Math.Pow(2, bits - 1) - 1));
                // Samples are written little-endian, low byte first; a negative v gives its
                // two's-complement bytes.
                for (int b = 0; b < bytes; b++) w.Write((byte)(v >> (8 * b)));
            }
            return path;
        }

        // A silent mono file with the tags that set gives it.
        public static string Tagged(string path, double seconds, Action<TagLib.Tag> set)
        {
            // 8 kHz, 16-bit mono, every sample zero.
            Wav(path, seconds, 8000, 16, 1, t => 0);
            Tag(path, set);
            return path;
        }

        public static void Tag(string path, Action<TagLib.Tag> set)
        {
            using TagLib.File f = TagLib.File.Create(path);
            set(f.Tag);
            // Tags are written after Wav has returned and closed its writer, so TagLib opens a
            // finished file.
            f.Save();
        }
    }
}
