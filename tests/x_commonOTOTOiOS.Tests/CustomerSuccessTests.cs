/*
 * Runs a usage session along the app's path. CustomerSucess records it and it is taken as a
 * Session snapshot. It is then serialized with clsJson as a backup, read back, and converted to
 * the JSON that is posted. The asserts check fields of that JSON.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using x_commonOTOTOiOS;
using x_coreCustomerSuccess;
using Xunit;

namespace x_commonOTOTOiOS.Tests
{
    /// <summary>
    /// Issue 3: the usage session recorded, backed up and posted the way the app does it.
    /// </summary>
    public class CustomerSuccessTests
    {
        [Fact]
        public void SessionIsRecordedBackedUpReadBackAndConverted()
        {
            var recorder = new CustomerSucess("alice", "1080 x 1920");
            recorder.ServerMetaData = new SessionServerMetaData("Acme", "admin", 2, 3, 5);
            recorder.AddLoginEvent(CustomerSucess.eLoginEvent.Login);
            recorder.AddScreenEvent(CustomerSucess.eScreenEvent.LoadScreen, "Live");
            recorder.AddBtnClick("Live", "Did Reveal Trips List");
            recorder.AddScreenEvent(CustomerSucess.eScreenEvent.CloseScreen, "Live");
            recorder.AddScreenEvent(CustomerSucess.eScreenEvent.Start, "Search");
            recorder.AddScreenEvent(CustomerSucess.eScreenEvent.End, "Events");

            // clsSystem.BackUpCustomerSuccess
            Type[] extraTypes = { typeof(SessionClient), typeof(ScreenSession), typeof(ScreenAction), typeof(SessionClientMetaData) };
            // The snapshot is taken before the final End event, so Search is still open in it and
            // its EndTime comes out empty.
            var session = recorder.GetSessionAndroidPRIRALIA();
            DateTime lastVisible;
            // The log-out time is fixed so the output's LogOutTime can be compared exactly.
            DateTime.TryParseExact("2024-05-06 07:08:09", "yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out lastVisible);
            session.ClientSession.ClientMetaData.LogOutTime = lastVisible;
            var stored = clsJson.SerializeToString<Session>(session, extraTypes);
            // This event comes after the snapshot, so it must not reach the stored copy.
            recorder.AddScreenEvent(CustomerSucess.eScreenEvent.End, "Search");

            // webAPIManager.PostCustomerSuccess
            var read = clsJson.Desiralize<Session>(stored, typeof(Session)) as Session;
            var json = JsonDocument.Parse(CustomerSucess.ConvertToSessionPriraliaJSON(read, "Android", "1.20")).RootElement;

            string S(JsonElement e, string name) => e.GetProperty(name).GetString();
            Assert.Equal(("Android", "1.20", "alice", "1080 x 1920", "2024-05-06 07:08:09"),
                (S(json, "Platform"), S(json, "AppVersion"), S(json, "Username"), S(json, "Grid"), S(json, "LogOutTime")));
            Assert.Equal(5, json.GetProperty("ServerMetaData").GetProperty("UnitCount").GetInt32());
            var screens = json.GetProperty("Screens").EnumerateArray().ToList();
            // Only Live and Search become screens. The End for Events, which was never started,
            // adds none.
            Assert.Equal(new[] { "Live", "Search" }, screens.Select(s => S(s, "ScreenName")));
            Assert.NotEqual("", S(screens[0], "EndTime"));
            Assert.Equal("", S(screens[1], "EndTime"));
            var action = Assert.Single(json.GetProperty("Actions").EnumerateArray());
            Assert.Equal(("Live", "Did Reveal Trips List"), (S(action, "ScreenName"), S(action, "ActionName")));
            // A null session converts to an empty string instead of throwing.
            Assert.Equal(string.Empty, CustomerSucess.ConvertToSessionPriraliaJSON(null, "Android", "1.20"));
        }

        [Fact]
        public void TimeStampIsUtcInTheFormClsSystemParses()
        {
            DateTime stamp;
            Assert.True(DateTime.TryParseExact(CustomerSucess.getStringTimeStamp(), "yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out stamp));
            // The stamp parses in the same format and lies less than a minute behind UtcNow, with
            // one second allowed ahead.
            Assert.InRange((DateTime.UtcNow - stamp).TotalSeconds, -1, 60);
        }
    }
}
