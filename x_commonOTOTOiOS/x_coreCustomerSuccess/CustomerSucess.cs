using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace x_coreCustomerSuccess
{
    /// <summary>
    /// Records one usage session of the app: logins, screen visits and button presses.
    /// The app snapshots it with GetSessionAndroidPRIRALIA, keeps the snapshot and later posts it
    /// converted by ConvertToSessionPriraliaJSON. All times are UTC.
    /// </summary>
    public class CustomerSucess
    {
        #region enums

        public enum eLoginEvent
        {
            Login,
            Logout
        }

        /// <summary>
        /// Start/End and LoadScreen/CloseScreen are the same pair: open and close a screen visit.
        /// </summary>
        public enum eScreenEvent
        {
            LoadScreen,
            CloseScreen,
            Start,
            End
        }

        #endregion

        #region private vars

        private const string TIME_STAMP_FORMAT = "yyyy-MM-dd HH:mm:ss";
        private readonly object _lock = new object();
        private SessionClient _client = new SessionClient();

        #endregion

        #region public properties

        /// <summary>
        /// Set from the tree the server sent; null until then.
        /// </summary>
        public SessionServerMetaData ServerMetaData { get; set; }

        #endregion

        public CustomerSucess(string username, string grid)
        {
            _client.ClientMetaData.Username = username;
            _client.ClientMetaData.Grid = grid;
        }

        #region public methods

        /// <summary>
        /// A login starts the session's span again; a logout ends it now.
        /// </summary>
        public void AddLoginEvent(eLoginEvent loginEvent)
        {
            lock (_lock)
            {
                var now = DateTime.UtcNow;
                if (loginEvent == eLoginEvent.Login)
                    _client.ClientMetaData.LoginTime = now;
                _client.ClientMetaData.LogOutTime = now;
            }
        }

        /// <summary>
        /// Opening adds a visit; closing ends the latest open visit of that screen, and is
        /// dropped when there is none.
        /// </summary>
        public void AddScreenEvent(eScreenEvent screenEvent, string screenName)
        {
            lock (_lock)
            {
                if (screenEvent == eScreenEvent.LoadScreen || screenEvent == eScreenEvent.Start)
                {
                    _client.Screens.Add(new ScreenSession() { ScreenName = screenName, StartTime = getStringTimeStamp() });
                    return;
                }

                for (int i = _client.Screens.Count - 1; i >= 0; i--)
                {
                    if (_client.Screens[i].ScreenName == screenName && string.IsNullOrEmpty(_client.Screens[i].EndTime))
                    {
                        _client.Screens[i].EndTime = getStringTimeStamp();
                        return;
                    }
                }
            }
        }

        public void AddBtnClick(string screen, string action)
        {
            lock (_lock)
            {
                _client.Actions.Add(new ScreenAction() { ScreenName = screen, ActionName = action, TimeStamp = getStringTimeStamp() });
            }
        }

        /// <summary>
        /// A snapshot: later events and changes to the snapshot's metadata do not reach each
        /// other.
        /// </summary>
        public Session GetSessionAndroidPRIRALIA()
        {
            lock (_lock)
            {
                var metaData = _client.ClientMetaData;
                var client = new SessionClient()
                {
                    ClientMetaData = new SessionClientMetaData()
                    {
                        Username = metaData.Username,
                        Grid = metaData.Grid,
                        LoginTime = metaData.LoginTime,
                        LogOutTime = metaData.LogOutTime
                    },
                    Screens = _client.Screens.ConvertAll(s => new ScreenSession() { ScreenName = s.ScreenName, StartTime = s.StartTime, EndTime = s.EndTime }),
                    Actions = new List<ScreenAction>(_client.Actions)
                };
                return new Session() { ServerMetaData = ServerMetaData, ClientSession = client };
            }
        }

        /// <summary>
        /// The PRIRALIA form of a session: plain JSON with the platform, the app version and
        /// "yyyy-MM-dd HH:mm:ss" UTC times. Empty when there is no session to send.
        /// </summary>
        public static string ConvertToSessionPriraliaJSON(Session session, string platform, string appVersion)
        {
            if (session == null || session.ClientSession == null || session.ClientSession.ClientMetaData == null)
                return string.Empty;

            var client = session.ClientSession;
            var priralia = new sessionPriralia()
            {
                Platform = platform,
                AppVersion = appVersion,
                Username = client.ClientMetaData.Username,
                Grid = client.ClientMetaData.Grid,
                // Read-back times keep their wall clock, which is UTC already.
                LoginTime = client.ClientMetaData.LoginTime.ToString(TIME_STAMP_FORMAT, CultureInfo.InvariantCulture),
                LogOutTime = client.ClientMetaData.LogOutTime.ToString(TIME_STAMP_FORMAT, CultureInfo.InvariantCulture),
                ServerMetaData = session.ServerMetaData,
                Screens = client.Screens ?? new List<ScreenSession>(),
                Actions = client.Actions ?? new List<ScreenAction>()
            };

            var serializer = new DataContractJsonSerializer(typeof(sessionPriralia));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, priralia);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static string getStringTimeStamp()
        {
            return DateTime.UtcNow.ToString(TIME_STAMP_FORMAT, CultureInfo.InvariantCulture);
        }

        #endregion

        #region helper classes

        [DataContract]
        internal class sessionPriralia
        {
            [DataMember(Name = "Platform", Order = 0)]
            public string Platform { get; set; }

            [DataMember(Name = "AppVersion", Order = 1)]
            public string AppVersion { get; set; }

            [DataMember(Name = "Username", Order = 2)]
            public string Username { get; set; }

            [DataMember(Name = "Grid", Order = 3)]
            public string Grid { get; set; }

            [DataMember(Name = "LoginTime", Order = 4)]
            public string LoginTime { get; set; }

            [DataMember(Name = "LogOutTime", Order = 5)]
            public string LogOutTime { get; set; }

            [DataMember(Name = "ServerMetaData", Order = 6)]
            public SessionServerMetaData ServerMetaData { get; set; }

            [DataMember(Name = "Screens", Order = 7)]
            public List<ScreenSession> Screens { get; set; }

            [DataMember(Name = "Actions", Order = 8)]
            public List<ScreenAction> Actions { get; set; }
        }

        #endregion
    }
}
