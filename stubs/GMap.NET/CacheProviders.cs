// Stand-in for GMap.NET's SQLite tile cache: tiles are kept in an SQLite file (Mono.Data.Sqlite),
// table Tiles(type, zoom, x, y, tile) in <CacheLocation>/TileDB.gmdb.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace GMap.NET.CacheProviders
{
    public class SQLitePureImageCache : PureImageCache
    {
        // A folder of its own, never the program folder (the "clear cache" buttons delete it).
        internal static readonly string DefaultLocation = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GMap.NET");

        public SQLitePureImageCache()
        {
            CacheLocation = DefaultLocation;
        }

        public string CacheLocation { get; set; }

        internal string DbFile
        {
            get { return Path.Combine(CacheLocation, "TileDB.gmdb"); }
        }

        SqliteConnection Open()
        {
            Directory.CreateDirectory(CacheLocation);
            SqliteConnection c = new SqliteConnection("Data Source=" + DbFile);
            c.Open();
            Run(c, "CREATE TABLE IF NOT EXISTS Tiles(type INTEGER, zoom INTEGER, x INTEGER, y INTEGER, tile BLOB, PRIMARY KEY(type, zoom, x, y))");
            return c;
        }

        static void Run(SqliteConnection c, string sql, params object[] values)
        {
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                foreach (object v in values)
                {
                    cmd.Parameters.Add(new SqliteParameter { Value = v });
                }
                cmd.ExecuteNonQuery();
            }
        }

        public bool PutImageToCache(byte[] tile, int type, GPoint pos, int zoom)
        {
            try
            {
                using (SqliteConnection c = Open())
                {
                    Run(c, "INSERT OR REPLACE INTO Tiles(type, zoom, x, y, tile) VALUES (?, ?, ?, ?, ?)", type, zoom, pos.X, pos.Y, tile);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Copies every tile into another cache file (export) or from it (import); throws when the file is no cache
        // database (an import needs its Tiles table).
        internal void CopyTiles(string otherFile, bool export)
        {
            using (SqliteConnection c = Open())
            {
                Run(c, "ATTACH DATABASE ? AS other", otherFile);
                if (export)
                {
                    Run(c, "CREATE TABLE IF NOT EXISTS other.Tiles(type INTEGER, zoom INTEGER, x INTEGER, y INTEGER, tile BLOB, PRIMARY KEY(type, zoom, x, y))");
                }
                Run(c, export ? "INSERT OR REPLACE INTO other.Tiles SELECT * FROM main.Tiles" : "INSERT OR REPLACE INTO main.Tiles SELECT * FROM other.Tiles");
                Run(c, "DETACH DATABASE other");
            }
        }
    }
}
