/*
 * Offers query, insert and update helpers over a per-call connection. Insert's result also depends
 * on the instance flag _isTimerTimedOut, and Update judges success by whether an exception was
 * thrown.
 */
using System;
using System.Collections.Generic;
using SQLite;
using System.Timers;

namespace x_commonDatabaseLayerAndroidSQLite
{
    /// <summary>
    /// Every helper opens its own connection to the file path and closes it when done.
    /// </summary>
    public class dbSQLiteAsync
    {
        private string _dbPath = string.Empty;
        private bool _isTimerTimedOut = false;
        private bool _isQueryComplete = false;

        public dbSQLiteAsync(string dbPath)
        {
            _dbPath = dbPath;
        }

        public List<object> GetDataTable(TableMapping table, string query, params object[] queryParams)
        {
            var rows = new List<object>();

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                // A caught error leaves the empty list, so a failed query looks like one matching
                // no rows.
                rows = conn.Query(table, query, queryParams);
            }
            catch {}

            return rows;
        }

        public bool Insert(object record, Type type)
        {
            var numberOfRowsAffected = -1;

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                numberOfRowsAffected = conn.Insert(record, type);
            }
            catch
            {
            }

            // True when a row was inserted or _isTimerTimedOut is set. With the flag false, an
            // exception leaves -1 and gives false.
            return (numberOfRowsAffected > 0 || _isTimerTimedOut);
        }

        public bool Update(object record, Type type)
        {
            // An update matching no row still returns true here, unlike dbSQLite.Update.
            var isSuccess = true;

            try
            {
                using var conn = new SQLiteConnection(_dbPath);
                conn.Update(record, type);
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }
    }
}
