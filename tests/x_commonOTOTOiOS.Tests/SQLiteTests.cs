/*
 * Runs dbSQLite and dbSQLiteAsync against a real SQLite file. xUnit builds a new instance for each
 * test, so each test gets a fresh temp folder with the kvRow table and its mapping, and Dispose
 * deletes the folder. The tests check insert and update results, parameterized queries, the table
 * purge, and that no call leaves the file open.
 */
using System;
using System.IO;
using System.Linq;
using SQLite;
using x_commonDatabaseLayerAndroidSQLite;
using Xunit;

namespace x_commonOTOTOiOS.Tests
{
    /// <summary>
    /// 003's two helpers against a real SQLite file in a fresh temp folder.
    /// </summary>
    public class SQLiteTests : IDisposable
    {
        [Table("kvRow")]
        public class kvRow
        {
            /// <summary>
            /// Key is the primary key, so a second insert with the same key fails.
            /// </summary>
            [PrimaryKey]
            public string Key { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// CreateTempSubdirectory makes a uniquely named folder, so tests never share a file.
        /// </summary>
        readonly string _folder = Directory.CreateTempSubdirectory("dbtest").FullName;
        readonly string _path;
        readonly TableMapping _map;

        public SQLiteTests()
        {
            _path = Path.Combine(_folder, "test.db3");
            using (var conn = new SQLiteConnection(_path))
            {
                conn.CreateTable<kvRow>();
                // The mapping is taken once here and given to every GetDataTable call to turn rows
                // back into kvRow.
                _map = conn.GetMapping<kvRow>();
            }
        }

        /// <summary>
        /// Any exception from the delete is ignored, so a leftover folder does not fail the test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(_folder, true); } catch { } }

        /// <summary>
        /// Takes either class's GetDataTable as a method group and returns the Value of the single
        /// matching row, or null when there is none.
        /// </summary>
        string ValueOf(Func<TableMapping, string, object[], System.Collections.Generic.List<object>> query, string key) =>
            query(_map, "select * from kvRow where Key = ?", new object[] { key }).Cast<kvRow>().SingleOrDefault()?.Value;

        [Fact]
        public void dbSQLiteInsertsUpdatesAndQueriesWithParameters()
        {
            var db = new dbSQLite(_path);
            Assert.True(db.Insert(new kvRow { Key = "a", Value = "1" }, typeof(kvRow)));
            // A key containing a quote mark is stored and found again, which shows the key is
            // bound as a parameter.
            Assert.True(db.Insert(new kvRow { Key = "b'", Value = "2" }, typeof(kvRow)));
            Assert.False(db.Insert(new kvRow { Key = "a", Value = "dup" }, typeof(kvRow)));
            Assert.True(db.Update(new kvRow { Key = "a", Value = "3" }, typeof(kvRow)));
            Assert.False(db.Update(new kvRow { Key = "missing", Value = "x" }, typeof(kvRow)));

            Assert.Equal("3", ValueOf(db.GetDataTable, "a"));
            Assert.Equal("2", ValueOf(db.GetDataTable, "b'"));
            // A query on a missing table yields an empty list instead of throwing.
            Assert.Empty(db.GetDataTable(_map, "select * from noSuchTable"));
        }

        [Fact]
        public void dbSQLitePurgesTheNamedTable()
        {
            var db = new dbSQLite(_path);
            db.Insert(new kvRow { Key = "a", Value = "1" }, typeof(kvRow));
            db.Insert(new kvRow { Key = "b", Value = "2" }, typeof(kvRow));
            Assert.True(db.PurgeTable("kvRow"));
            Assert.Empty(db.GetDataTable(_map, "select * from kvRow"));
        }

        [Fact]
        public void EveryCallClosesItsConnection()
        {
            // The process's open file handles on the database file (Linux).
            int openHandles() => new DirectoryInfo("/proc/self/fd").GetFileSystemInfos().Count(fd => fd.LinkTarget?.StartsWith(_path) == true);
            var db = new dbSQLite(_path);
            var dbAsync = new dbSQLiteAsync(_path);
            var row = new kvRow { Key = "a", Value = "1" };
            Action[] calls = { () => db.Insert(row, typeof(kvRow)), () => db.Update(row, typeof(kvRow)), () => db.GetDataTable(_map, "select * from kvRow"),
                () => db.PurgeTable("kvRow"), () => dbAsync.Insert(row, typeof(kvRow)), () => dbAsync.Update(row, typeof(kvRow)) };
            foreach (var call in calls)
            {
                call();
                // The count is checked after each call, so an open handle points to the call that
                // left it.
                Assert.Equal(0, openHandles());
            }
        }

        [Fact]
        public void dbSQLiteAsyncInsertsUpdatesAndQueries()
        {
            var db = new dbSQLiteAsync(_path);
            Assert.True(db.Insert(new kvRow { Key = "k", Value = "v1" }, typeof(kvRow)));
            Assert.False(db.Insert(new kvRow { Key = "k", Value = "dup" }, typeof(kvRow)));
            Assert.True(db.Update(new kvRow { Key = "k", Value = "v2" }, typeof(kvRow)));

            Assert.Equal("v2", ValueOf(db.GetDataTable, "k"));
            // A plain dbSQLite reads the async class's write, so the write reached the file.
            Assert.Equal("v2", ValueOf(new dbSQLite(_path).GetDataTable, "k"));
        }
    }
}
