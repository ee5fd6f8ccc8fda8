// Stands in for the acoustic fingerprint look-up service (AcoustID, which names the MusicBrainz recording a fingerprint
// and a duration belong to). Its catalogue is the recordings it is given, each a file with its MusicBrainz id; a file
// whose audio data (its tags left aside) is that of a recording of the same duration is identified as it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Stubs.Fingerprinting
{
    public sealed class FingerprintService
    {
        readonly List<(string path, double duration, string mbid)> m_catalogue;
        readonly Dictionary<string, string> m_prints = new Dictionary<string, string>();   // the catalogue's fingerprints, each made once

        public FingerprintService(IEnumerable<(string path, double duration, string mbid)> recordings)
        {
            m_catalogue = recordings.ToList();
        }

        static string fingerprint(string path)
        {
            using TagLib.File f = TagLib.File.Create(path);
            f.Seek(f.InvariantStartPosition);
            return Convert.ToHexString(SHA256.HashData(f.ReadBlock((int)(f.InvariantEndPosition - f.InvariantStartPosition)).Data));
        }

        string catalogued(string path)
        {
            if (!m_prints.TryGetValue(path, out string print)) m_prints[path] = print = fingerprint(path);
            return print;
        }

        // The MusicBrainz id of the recording the file plays; null when the catalogue has none.
        public string lookup(string path, double duration)
        {
            string print = fingerprint(path);
            return m_catalogue.FirstOrDefault(r => Math.Round(r.duration) == Math.Round(duration) && catalogued(r.path) == print).mbid;
        }
    }
}
