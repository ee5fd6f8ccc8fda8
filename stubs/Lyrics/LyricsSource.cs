// Stands in for the online lyrics service: the lyrics of a track are read from a file beside it
// with the same name and the extension .lrc (time tags are dropped) or .txt.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Stubs.Lyrics
{
    public static class LyricsSource
    {
        static string file(string trackPath)
        {
            if (string.IsNullOrEmpty(trackPath)) return null;
            return new[] { ".lrc", ".txt" }.Select(ext => Path.ChangeExtension(trackPath, ext)).FirstOrDefault(File.Exists);
        }

        public static bool has(string trackPath) { return file(trackPath) != null; }

        // The lyrics text of the track, or null when there are none.
        public static string read(string trackPath)
        {
            string path = file(trackPath);
            if (path == null) return null;
            string[] lines = File.ReadAllLines(path);
            if (path.EndsWith(".lrc"))
                lines = lines.Where(l => !Regex.IsMatch(l, @"^\s*\[[a-zA-Z]+:.*\]\s*$"))
                             .Select(l => Regex.Replace(l, @"\[\d+:\d+(?:[.:]\d+)?\]", "")).ToArray();
            return string.Join("\n", lines).Trim();
        }

        // The language named in an .lrc file's [la:…] tag, if any.
        public static string language(string trackPath)
        {
            string path = file(trackPath);
            if (path == null || !path.EndsWith(".lrc")) return null;
            Match m = Regex.Match(File.ReadAllText(path), @"^\s*\[la:(.*)\]\s*$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }
    }
}
