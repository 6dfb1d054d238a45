using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using x_AndroidViews;
using x_commonDatabaseLayerAndroidSQLite;

namespace draleBex
{
    /// <summary>
    /// One setting of the key/value table: a value saved under its key (objects as JSON).
    /// </summary>
    public class KVProperty
    {
        [PrimaryKey]
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The app's settings database, an SQLite file in clsApplication's data folder: the user's
    /// state (one clsUserState row) and the key/value settings. Every call opens its own
    /// connection through the database layer; the calls are serialized so that the UI thread and
    /// the live timer do not write at the same moment.
    /// </summary>
    public class DbManager
    {
        public const string DB_FILE_NAME = "draleBex.db3";

        private static readonly object _lock = new object();
        private readonly dbSQLite _db;
        private readonly dbSQLiteAsync _dbAsync;

        public string DbPath { get; private set; }

        /// <summary>
        /// Opens (or creates) the database file, by default DB_FILE_NAME in the app's data folder
        /// under external storage, and creates its tables when they are missing.
        /// </summary>
        public DbManager(string dbPath = null)
        {
            if (dbPath == null)
            {
                Directory.CreateDirectory(clsApplication.DB_FOLDER);
                dbPath = Path.Combine(clsApplication.DB_FOLDER, DB_FILE_NAME);
            }
            DbPath = dbPath;

            lock (_lock)
            {
                using (var conn = new SQLiteConnection(DbPath))
                {
                    conn.CreateTable<clsUserState>();
                    conn.CreateTable<KVProperty>();
                }
            }

            _db = new dbSQLite(DbPath);
            _dbAsync = new dbSQLiteAsync(DbPath);
        }

        /// <summary>
        /// The saved state, or a new (empty, not initialized) one when none is saved.
        /// </summary>
        public clsUserState getState()
        {
            List<object> rows;
            lock (_lock)
            {
                rows = _dbAsync.GetDataTable(new TableMapping(typeof(clsUserState)), "SELECT * FROM clsUserState WHERE ID = ?", 1);
            }
            if (rows.Count == 0)
            {
                return new clsUserState();
            }
            return (clsUserState)rows[0];
        }

        /// <summary>
        /// Saves the state as the one state row, on a background thread.
        /// </summary>
        public Task updateState(clsUserState state)
        {
            return Task.Run(() =>
            {
                lock (_lock)
                {
                    if (!_db.Update(state, typeof(clsUserState)))
                    {
                        _db.Insert(state, typeof(clsUserState));
                    }
                }
            });
        }

        /// <summary>
        /// Saves the value under the key, replacing the value saved before; false when it could
        /// not be saved.
        /// </summary>
        public bool setKVPair(string key, string value)
        {
            var property = new KVProperty() { Key = key, Value = value };
            lock (_lock)
            {
                if (_db.Update(property, typeof(KVProperty)))
                {
                    return true;
                }
                return _db.Insert(property, typeof(KVProperty));
            }
        }

        /// <summary>
        /// Every saved key with its value.
        /// </summary>
        public Dictionary<string, string> getKVPropertyDictionary()
        {
            List<object> rows;
            lock (_lock)
            {
                rows = _dbAsync.GetDataTable(new TableMapping(typeof(KVProperty)), "SELECT * FROM KVProperty");
            }

            var dict = new Dictionary<string, string>();
            foreach (KVProperty property in rows)
            {
                dict[property.Key] = property.Value;
            }
            return dict;
        }
    }
}
