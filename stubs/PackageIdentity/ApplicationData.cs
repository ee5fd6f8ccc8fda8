// Stand-in for the package identity of Windows (Windows.Storage.ApplicationData and
// Windows.ApplicationModel.Package), which exists only when the program runs from an MSIX package.
// The program's local settings are kept in a file in the user's application data folder,
// and the package version is the program's own version.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Windows.Storage
{
    public sealed class ApplicationData
    {
        private static readonly ApplicationData current = new ApplicationData(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorrovan", "LocalSettings.txt"));

        private ApplicationData(string file)
        {
            LocalSettings = new ApplicationDataContainer(file);
        }

        public static ApplicationData Current => current;

        public ApplicationDataContainer LocalSettings { get; }
    }

    public sealed class ApplicationDataContainer
    {
        internal ApplicationDataContainer(string file)
        {
            Values = new SettingsValues(file);
        }

        public SettingsValues Values { get; }
    }

    // Values of long, bool and string type, written to the file on each change.
    public sealed class SettingsValues
    {
        private readonly string file;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SettingsValues(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t', 3);
                if (parts.Length != 3) continue;
                values[parts[0]] = parts[1] switch
                {
                    "long" => long.Parse(parts[2], CultureInfo.InvariantCulture),
                    "bool" => bool.Parse(parts[2]),
                    _ => parts[2]
                };
            }
        }

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public object this[string key]
        {
            get => values.TryGetValue(key, out object value) ? value : null;
            set
            {
                // An int is stored as a long at once, and any value that is not a long or bool is
                // written as text and so comes back as a string once the file is read again;
                // Windows instead keeps an Int32 as Int32 and other supported types, such as
                // double, as they were set.
                values[key] = value is int i ? (long)i : value;
                Save();
            }
        }

        public bool Remove(string key)
        {
            bool removed = values.Remove(key);
            Save();
            return removed;
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> entry in values)
            {
                string type = entry.Value is long ? "long" : entry.Value is bool ? "bool" : "string";
                lines.Add(entry.Key + "\t" + type + "\t" + Convert.ToString(entry.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(file, lines);
        }
    }
}

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        public static Package Current { get; } = new Package();

        public PackageId Id { get; } = new PackageId();
    }

    public sealed class PackageId
    {
        public PackageVersion Version
        {
            get
            {
                Version v = Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0, 0, 0);
                return new PackageVersion { Major = (ushort)v.Major, Minor = (ushort)v.Minor, Build = (ushort)Math.Max(v.Build, 0), Revision = (ushort)Math.Max(v.Revision, 0) };
            }
        }
    }

    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }
}
