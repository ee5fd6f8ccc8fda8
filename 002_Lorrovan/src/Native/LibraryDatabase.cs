/*
 * Keeps one SQLite connection and its file path in a struct allocated in native memory, so
 * unmanaged pointers can carry the library around. Create allocates the struct zeroed and opens
 * it. open closes any earlier connection, creates each table that is missing, and adds two columns
 * to older track tables. execute, scalar and command build parameterized commands on that single
 * connection. Settings live as text in a key/value table; the typed overloads format and parse
 * them with the invariant culture, and Delete disposes the connection and frees what Create
 * allocated.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;

namespace Lorrovan.Data
{
    // The library in one SQLite file: the music library and the core's settings.
    // The library's tables are filled and read in Native/Library.cs.
    public unsafe partial struct LibraryDatabase
    {
        /// <summary>
        /// A GCHandle holds the SqliteConnection because a struct in native memory cannot hold a
        /// managed reference; it is allocated only while the database is open.
        /// </summary>
        GCHandle m_connection;
        GCHandle m_path;

        /// <summary>
        /// The file sits in a Lorrovan folder under the user's local application data folder.
        /// </summary>
        public static string defaultPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorrovan", "Library.lorrovan_db");
        }

        /// <summary>
        /// AllocZeroed leaves both handles unallocated, so the close at the start of open does
        /// nothing; the caller owns the pointer and must release it with Delete.
        /// </summary>
        public static LibraryDatabase* Create(string path)
        {
            LibraryDatabase* db = (LibraryDatabase*)NativeMemory.AllocZeroed((nuint)sizeof(LibraryDatabase));
            db->open(path);
            return db;
        }

        /// <summary>
        /// A null pointer is ignored; after this the pointer must not be used again.
        /// </summary>
        public static void Delete(LibraryDatabase* db)
        {
            if (db == null) return;
            db->close();
            NativeMemory.Free(db);
        }

        public void open(string path)
        {
            close();
            // GetFullPath lets a bare file name still yield a folder; CreateDirectory does nothing
            // when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // With pooling off, disposing the connection in close releases the file instead of
            // parking it in a pool.
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            connection.Open();
            m_connection = GCHandle.Alloc(connection);
            m_path = GCHandle.Alloc(path);
            // key is the primary key, which the ON CONFLICT(key) upsert in setSetting needs.
            execute("CREATE TABLE IF NOT EXISTS settings (key TEXT PRIMARY KEY, value TEXT)");
            execute("CREATE TABLE IF NOT EXISTS folders (id INTEGER PRIMARY KEY, path TEXT UNIQUE)");
            // One album row per (title, artist) pair; the same title under another artist is a
            // separate album.
            execute("CREATE TABLE IF NOT EXISTS albums (id INTEGER PRIMARY KEY, title TEXT, artist TEXT, year INTEGER, genre TEXT, label TEXT, favorite INTEGER DEFAULT 0, UNIQUE (title, artist))");
            execute("CREATE TABLE IF NOT EXISTS artists (id INTEGER PRIMARY KEY, name TEXT UNIQUE, favorite INTEGER DEFAULT 0)");
            execute("CREATE TABLE IF NOT EXISTS tracks (id INTEGER PRIMARY KEY AUTOINCREMENT, folder_id INTEGER, path TEXT UNIQUE, title TEXT, artists TEXT, album TEXT, album_artist TEXT, " +
                "year INTEGER, genre TEXT, composer TEXT, label TEXT, track_number INTEGER, disc_number INTEGER, duration REAL, format TEXT, sample_rate INTEGER, " +
                "bits_per_sample INTEGER, channels INTEGER, rating INTEGER, favorite INTEGER DEFAULT 0, added TEXT, album_id INTEGER, has_cover INTEGER, modified INTEGER DEFAULT 0, mbid TEXT DEFAULT '')");
            execute("CREATE TABLE IF NOT EXISTS track_artists (track_id INTEGER, artist_id INTEGER)");
            // WHERE 0 copies the columns of tracks with no rows, so trash starts with the same
            // column layout; an older trash keeps its old columns, which is why the loop below
            // checks both tables.
            execute("CREATE TABLE IF NOT EXISTS trash AS SELECT * FROM tracks WHERE 0");
            // A library made before the tracks kept their file's time and MusicBrainz id gets both (its files are read again at the next rescan).
            foreach (string table in new[] { "tracks", "trash" })
                if ((long)scalar("SELECT COUNT(*) FROM pragma_table_info($t) WHERE name = 'mbid'", ("$t", table)) == 0) execute("ALTER TABLE " + table + " ADD COLUMN modified INTEGER DEFAULT 0; ALTER TABLE " + table + " ADD COLUMN mbid TEXT DEFAULT ''");
        }

        /// <summary>
        /// Each handle is freed only if allocated, so close can run twice or on a zeroed struct,
        /// and path() returns null afterwards.
        /// </summary>
        public void close()
        {
            if (m_connection.IsAllocated)
            {
                connection().Dispose();
                m_connection.Free();
            }
            if (m_path.IsAllocated) m_path.Free();
        }

        /// <summary>
        /// Only valid while open: Target on a freed handle throws.
        /// </summary>
        public SqliteConnection connection() { return (SqliteConnection)m_connection.Target; }

        public string path() { return m_path.IsAllocated ? (string)m_path.Target : null; }

        /// <summary>
        /// Returns the number of rows the statement changed.
        /// </summary>
        public int execute(string sql, params (string name, object value)[] parameters)
        {
            using SqliteCommand command = this.command(sql, parameters);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// ExecuteScalar gives null when there is no row and DBNull for a SQL NULL; both come back
        /// as null, so callers test a single value.
        /// </summary>
        public object scalar(string sql, params (string name, object value)[] parameters)
        {
            using SqliteCommand command = this.command(sql, parameters);
            object result = command.ExecuteScalar();
            return result is DBNull ? null : result;
        }

        /// <summary>
        /// A null value is bound as DBNull, i.e. SQL NULL. Names carry their prefix as written in
        /// the SQL (e.g. "$key"), and the caller disposes the command.
        /// </summary>
        public SqliteCommand command(string sql, params (string name, object value)[] parameters)
        {
            SqliteCommand command = connection().CreateCommand();
            command.CommandText = sql;
            foreach ((string name, object value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// A missing key and a stored NULL both give defaultValue.
        /// </summary>
        public string setting(string key, string defaultValue)
        {
            return scalar("SELECT value FROM settings WHERE key = $key", ("$key", key)) as string ?? defaultValue;
        }

        /// <summary>
        /// Text that is not an integer throws FormatException; "42" gives 42, and a missing key
        /// gives defaultValue.
        /// </summary>
        public long setting(string key, long defaultValue)
        {
            string value = setting(key, (string)null);
            return value == null ? defaultValue : long.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stored as "1" or "0"; any other nonzero number also reads as true.
        /// </summary>
        public bool setting(string key, bool defaultValue)
        {
            return setting(key, defaultValue ? 1L : 0L) != 0;
        }

        public double setting(string key, double defaultValue)
        {
            string value = setting(key, (string)null);
            return value == null ? defaultValue : double.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Inserts the key, or replaces the value of an existing one, in one statement.
        /// </summary>
        public void setSetting(string key, string value)
        {
            execute("INSERT INTO settings (key, value) VALUES ($key, $value) ON CONFLICT(key) DO UPDATE SET value = excluded.value", ("$key", key), ("$value", value));
        }

        public void setSetting(string key, long value) { setSetting(key, value.ToString(CultureInfo.InvariantCulture)); }

        public void setSetting(string key, bool value) { setSetting(key, value ? 1L : 0L); }

        /// <summary>
        /// "R" writes a string that parses back to the same double, so a value saved and read again
        /// compares equal.
        /// </summary>
        public void setSetting(string key, double value) { setSetting(key, value.ToString("R", CultureInfo.InvariantCulture)); }
    }
}
