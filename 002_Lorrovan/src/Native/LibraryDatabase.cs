using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;

namespace Lorrovan.Data
{
    // The library in one SQLite file: the music library and the core's settings.
    public unsafe struct LibraryDatabase
    {
        GCHandle m_connection;
        GCHandle m_path;

        public static string defaultPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorrovan", "Library.lorrovan_db");
        }

        public static LibraryDatabase* Create(string path)
        {
            LibraryDatabase* db = (LibraryDatabase*)NativeMemory.AllocZeroed((nuint)sizeof(LibraryDatabase));
            db->open(path);
            return db;
        }

        public static void Delete(LibraryDatabase* db)
        {
            if (db == null) return;
            db->close();
            NativeMemory.Free(db);
        }

        public void open(string path)
        {
            close();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            connection.Open();
            m_connection = GCHandle.Alloc(connection);
            m_path = GCHandle.Alloc(path);
            execute("CREATE TABLE IF NOT EXISTS settings (key TEXT PRIMARY KEY, value TEXT)");
        }

        public void close()
        {
            if (m_connection.IsAllocated)
            {
                connection().Dispose();
                m_connection.Free();
            }
            if (m_path.IsAllocated) m_path.Free();
        }

        public SqliteConnection connection() { return (SqliteConnection)m_connection.Target; }

        public string path() { return m_path.IsAllocated ? (string)m_path.Target : null; }

        public int execute(string sql, params (string name, object value)[] parameters)
        {
            using SqliteCommand command = this.command(sql, parameters);
            return command.ExecuteNonQuery();
        }

        public object scalar(string sql, params (string name, object value)[] parameters)
        {
            using SqliteCommand command = this.command(sql, parameters);
            object result = command.ExecuteScalar();
            return result is DBNull ? null : result;
        }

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

        public string setting(string key, string defaultValue)
        {
            return scalar("SELECT value FROM settings WHERE key = $key", ("$key", key)) as string ?? defaultValue;
        }

        public long setting(string key, long defaultValue)
        {
            string value = setting(key, (string)null);
            return value == null ? defaultValue : long.Parse(value, CultureInfo.InvariantCulture);
        }

        public bool setting(string key, bool defaultValue)
        {
            return setting(key, defaultValue ? 1L : 0L) != 0;
        }

        public double setting(string key, double defaultValue)
        {
            string value = setting(key, (string)null);
            return value == null ? defaultValue : double.Parse(value, CultureInfo.InvariantCulture);
        }

        public void setSetting(string key, string value)
        {
            execute("INSERT INTO settings (key, value) VALUES ($key, $value) ON CONFLICT(key) DO UPDATE SET value = excluded.value", ("$key", key), ("$value", value));
        }

        public void setSetting(string key, long value) { setSetting(key, value.ToString(CultureInfo.InvariantCulture)); }

        public void setSetting(string key, bool value) { setSetting(key, value ? 1L : 0L); }

        public void setSetting(string key, double value) { setSetting(key, value.ToString("R", CultureInfo.InvariantCulture)); }
    }
}
