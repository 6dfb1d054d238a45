/*
 * Checks DbManager, the app's file-backed store, and clsUserState directly. Each test gets a new
 * database file in its own temp folder, writes through one DbManager and reads back through a
 * second one on the same file. The grid test goes through clsSystem's static DBManager and
 * clsApplication's static settings cache. It swaps the manager in by reflection and clears the
 * cache to act like a restart, then restores both.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using draleBex;
using x_Android;
using x_AndroidViews;
using Xunit;

namespace draleBex.Tests
{
    /// <summary>
    /// Issue 8: the settings and state store (DbManager, clsUserState). The tests share the app's
    /// static state (clsSystem.DBManager and the settings cache), so they run in the "app"
    /// collection, one at a time with every other test that runs the app.
    /// </summary>
    [Collection("app")]
    public class StateStoreTests
    {
        /// <summary>
        /// A GUID-named folder keeps each test's file apart, and the file name comes from
        /// DbManager.DB_FILE_NAME.
        /// </summary>
        static string NewDbFile()
        {
            var folder = Path.Combine(Path.GetTempPath(), "draleBex-state-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, DbManager.DB_FILE_NAME);
        }

        [Fact]
        public async Task StateSavedIsReadBackAfterARestart()
        {
            var file = NewDbFile();
            var first = new DbManager(file);
            var state = first.getState();
            // A new file gives an uninitialized state with an empty username, not a null one.
            Assert.False(state.IsInitialized);
            Assert.Equal(string.Empty, state.Username);

            state.Username = "fleet.manager";
            state.Host = "127.0.0.1";
            state.Organization = "Org";
            state.SelectedFleet = "f:1";
            state.IsInitialized = true;
            await first.updateState(state);
            // Saving the same state a second time must overwrite it, so the reader sees Other org
            // and not Org.
            state.Organization = "Other org";
            await first.updateState(state);

            var read = new DbManager(file).getState();
            Assert.Equal("fleet.manager", read.Username);
            Assert.Equal("127.0.0.1", read.Host);
            Assert.Equal("Other org", read.Organization);
            Assert.Equal("f:1", read.SelectedFleet);
            Assert.True(read.IsInitialized);
        }

        [Fact]
        public void SetKVPairReplacesTheValue()
        {
            var file = NewDbFile();
            var db = new DbManager(file);
            Assert.True(db.setKVPair("ScreenWidth", "1080"));
            Assert.True(db.setKVPair("ScreenHeight", "1920"));
            // Setting ScreenWidth again replaces 1080 with 720 instead of adding a row, so the
            // reopened store holds exactly 2 keys.
            Assert.True(db.setKVPair("ScreenWidth", "720"));

            var dict = new DbManager(file).getKVPropertyDictionary();
            Assert.Equal(2, dict.Count);
            Assert.Equal("720", dict["ScreenWidth"]);
            Assert.Equal("1920", dict["ScreenHeight"]);
        }

        [Fact]
        public async Task GridManagerRoundTripsThroughClsSystem()
        {
            // The private static _dbManager is saved here and put back in finally, so later tests
            // get the original manager.
            var field = typeof(clsSystem).GetField("_dbManager", BindingFlags.NonPublic | BindingFlags.Static);
            var previous = field.GetValue(null);
            try
            {
                clsSystem.DBManager = new DbManager(NewDbFile());
                Assert.True(clsSystem.SaveSynchronously(new GridManager(12, 12, 1080, 1740), clsSystem.KEY_LAYOUT_GRID));

                // A new process: the settings cache is read again from the database.
                ResetSettingsCache();
                var grid = await clsSystem.Load<GridManager>(clsSystem.KEY_LAYOUT_GRID, null);

                Assert.NotNull(grid);
                Assert.Equal(1080, grid.Width);
                Assert.Equal(1740, grid.Height);
                Assert.Equal(12, grid.NumOfRows);
                Assert.Equal(12, grid.NumOfColumns);
                // heightBySpan(1) is 1740 / 12 = 145, which shows the grid's rows and height came
                // back intact.
                Assert.Equal(145, grid.heightBySpan(1));
                // A key that was never saved loads as null.
                Assert.Null(await clsSystem.Load<GridManager>("NoSuchKey", null));
            }
            finally
            {
                field.SetValue(null, previous);
                ResetSettingsCache();
            }
        }

        [Fact]
        public void ValidateStateNeedsAUserAndASession()
        {
            var state = new clsUserState();
            Assert.False(state.ValidateState());

            state.Username = "fleet.manager";
            state.Host = "127.0.0.1";
            Assert.True(state.ValidateState());

            // What a log out leaves: the user name stays, the session's host is cleared.
            state.Host = string.Empty;
            // ValidateState needs both a username and a host, and it fails if either one is empty
            // or null.
            Assert.False(state.ValidateState());

            state.Username = null;
            state.Host = "127.0.0.1";
            Assert.False(state.ValidateState());
        }

        static void ResetSettingsCache()
        {
            // Nulling clsApplication's private _dict makes the next Load read from the database
            // again.
            typeof(clsApplication).GetField("_dict", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
