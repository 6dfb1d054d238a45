/*
 * Wraps sqlite-net calls against one database file. Queries return mapped rows, while insert,
 * update and purge turn the affected-row count into a bool. Calls share only the path, so no call
 * order is needed.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace x_commonDatabaseLayerAndroidSQLite
{
    /// <summary>
    /// Every helper opens its own connection to the file path, closes it when done, and swallows
    /// every exception, so callers see only an empty list or false.
    /// </summary>
    public class dbSQLite
    {
        private string _dbPath = string.Empty;

        public dbSQLite(string dbPath)
        {
            _dbPath = dbPath;
        }

        /// <summary>
        /// The mapping tells Query what object type to build for each row. On failure the method
        /// returns the empty list created first.
        /// </summary>
        public List<object> GetDataTable(TableMapping table, string query, params object[] queryParams)
        {
            var rows = new List<object>();

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                rows = conn.Query(table, query, queryParams);
            }
            catch
            {
            }

            return rows;
        }

        public bool Insert(object record, Type type)
        {
            // Starts at -1 so a failed insert yields false, while one inserted row gives 1 > 0,
            // true.
            var numberOfRowsAffected = -1;

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                numberOfRowsAffected = conn.Insert(record, type);
            }
            catch
            {
            }

            return numberOfRowsAffected > 0;
        }

        public bool Update(object record, Type type)
        {
            var numberOfRowsAffected = 0;

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                numberOfRowsAffected = conn.Update(record, type);
                // The trailing return runs only after an exception, when the count is still 0, so
                // it gives false.
                return numberOfRowsAffected > 0;
            }
            catch 
            {
            }

            return numberOfRowsAffected > 0;
        }

        /// <summary>
        /// Deletes every row of the table with that name.
        /// </summary>
        public bool PurgeTable(object tableName)
        {
            var numberOfRowsAffected = 0;

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                // The name is quoted as an identifier with inner quotes doubled, so my"t becomes
                // "my""t". An already empty table deletes 0 rows and returns false.
                numberOfRowsAffected = conn.Execute("DELETE FROM \"" + tableName.ToString().Replace("\"", "\"\"") + "\"");
                return numberOfRowsAffected > 0;
            }
            catch
            {
            }

            return numberOfRowsAffected > 0;
        }
    }
}
