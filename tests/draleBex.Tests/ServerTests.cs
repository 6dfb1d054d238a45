/*
 * Drives webAPIManager, the app's web client, against a local server loaded from data.json, in the
 * order a session needs. DRALEBEX_SERVER carries the server address, and sign-in stores the token
 * in clsSystem. The structure, live, summary and immobilizer calls that follow read that shared
 * static state. Each step asserts on what a call left in clsSystem, so reordering the steps
 * changes what the later ones see.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using draleBex;
using Server;
using x_AndroidViews;
using x_commonOTOTOiOS;
using Xunit;

namespace draleBex.Tests
{
    /// <summary>The server stand-in's answers, read back by webAPIManager's own methods.</summary>
    public class ServerTests
    {
        [Fact]
        public async Task WebApiManagerReadsTheServerStandIn()
        {
            using var server = new StandInServer(ServerData.Load(Path.Combine(AppContext.BaseDirectory, "data.json"))).Start();
            Environment.SetEnvironmentVariable("DRALEBEX_SERVER", server.BaseAddress);
            // Creates an application object only while Application.Context is still null, so a
            // later run in the same process keeps the first one.
            if (Android.App.Application.Context == null) { new Android.App.Application(); }

            // A request without a token is answered 401, so the later calls can succeed only
            // because sign-in stored one.
            Assert.Equal(HttpStatusCode.Unauthorized, (await new HttpClient().GetAsync(server.BaseAddress + "ServicePRIRALIA/Mobile/GetStructure")).StatusCode);

            // sign in: wrong password, a client's prefix (its own path on the server), then the Home-tab user
            clsSystem.State = new clsUserState { Username = "demo" };
            clsSystem.Password = "wrong";
            Assert.Equal(eResultCode.InValid, (await webAPIManager.AttemptLogin()).ResultCode);
            clsSystem.State = new clsUserState { Username = "elsania:driver" };
            clsSystem.Password = "elsania1234";
            Assert.Equal(eResultCode.Valid, (await webAPIManager.AttemptLogin()).ResultCode);
            clsSystem.State = new clsUserState { Username = "demo" };
            clsSystem.Password = "demo1234";
            transferLogin login = await webAPIManager.AttemptLogin();
            Assert.Equal(eResultCode.Valid, login.ResultCode);
            Assert.True(clsSystem.IsVersionSupported && clsSystem.EnableHomeButton);
            Assert.Equal(login.Token, clsSystem.Token);

            // structure
            Assert.True(await webAPIManager.GetStructure());
            Assert.True(pelrivanTreeManager.TreeDict.ContainsKey("u:104"));

            // live: the first request takes the user's first unit; a moving unit moves on each fetch
            clsSystem.TransfterLive = new transferLive();
            // Clearing the selected unit and raising isFirstLiveRequest makes GetLive pick the
            // user's first unit, 101, and report a full update.
            clsSystem.SelectedUnittId = string.Empty;
            clsSystem.isFirstLiveRequest = true;
            clsSystem.isFromAuto = false;
            Assert.Equal(clsEnums.eGetLiveResult.fullUpdate, await webAPIManager.GetLive());
            Assert.Equal(101, clsSystem.TransfterLive.LiveUnit.ID);
            Assert.Equal(2, clsSystem.AlertsLog.Count);
            Assert.Equal(2, clsSystem.LiveTrips.Count);
            var where = clsSystem.TransfterLive.LiveUnit.Location.lat;
            // A second fetch is partial. The moving unit's latitude changes, but the alert count
            // stays at 2, so alerts are not added twice.
            Assert.Equal(clsEnums.eGetLiveResult.partialUpdate, await webAPIManager.GetLive());
            Assert.NotEqual(where, clsSystem.TransfterLive.LiveUnit.Location.lat);
            Assert.Equal(2, clsSystem.AlertsLog.Count);

            // summary
            Assert.True(await webAPIManager.UpdateSummary());
            Assert.Equal("72", clsSystem.SummaryInfo.DrivingScore);

            // immobilize: refused without an immobilizer; pending first, then settled
            Assert.False(await webAPIManager.SetImmobilizer("101", false));
            Assert.True(await webAPIManager.SetImmobilizer("102", false));
            // The first poll reports the action as pending (HasActionImmobilized) and the second
            // as done (Immobilized), so two polls are needed to see it settle.
            Assert.True(await webAPIManager.UpdateImmobilizerState("u", "102", null));
            Assert.Equal(eImmobilizerState.HasActionImmobilized, clsSystem.CurrentObjectMobilizedState);
            Assert.True(await webAPIManager.UpdateImmobilizerState("u", "102", null));
            Assert.Equal(eImmobilizerState.Immobilized, clsSystem.CurrentObjectMobilizedState);
        }
    }
}
