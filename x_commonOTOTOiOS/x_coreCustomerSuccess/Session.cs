using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace x_coreCustomerSuccess
{
    /// <summary>
    /// One usage session of the app: what the server said of the user's organization and what
    /// the client recorded. Every member is declared with its own type, so the session reads back
    /// with or without the known types it was written with.
    /// </summary>
    [DataContract]
    public class Session
    {
        [DataMember(Name = "ServerMetaData")]
        public SessionServerMetaData ServerMetaData { get; set; }

        [DataMember(Name = "ClientSession")]
        public SessionClient ClientSession { get; set; }
    }

    /// <summary>
    /// The client side of a session: who, on what screen grid, and the screens and buttons used.
    /// </summary>
    [DataContract]
    public class SessionClient
    {
        [DataMember(Name = "ClientMetaData")]
        public SessionClientMetaData ClientMetaData { get; set; } = new SessionClientMetaData();

        [DataMember(Name = "Screens")]
        public List<ScreenSession> Screens { get; set; } = new List<ScreenSession>();

        [DataMember(Name = "Actions")]
        public List<ScreenAction> Actions { get; set; } = new List<ScreenAction>();
    }

    /// <summary>
    /// Times are UTC. They start at the session's creation, so a session that is never logged
    /// out still has a valid (zero length) span.
    /// </summary>
    [DataContract]
    public class SessionClientMetaData
    {
        [DataMember(Name = "Username")]
        public string Username { get; set; } = string.Empty;

        /// <summary>
        /// "W x H" of the layout grid, or "Unknown".
        /// </summary>
        [DataMember(Name = "Grid")]
        public string Grid { get; set; } = string.Empty;

        [DataMember(Name = "LoginTime")]
        public DateTime LoginTime { get; set; } = DateTime.UtcNow;

        [DataMember(Name = "LogOutTime")]
        public DateTime LogOutTime { get; set; } = DateTime.UtcNow;
    }

    /// <summary>
    /// One visit of a screen; the times are getStringTimeStamp() strings and EndTime stays empty
    /// while the screen is open.
    /// </summary>
    [DataContract]
    public class ScreenSession
    {
        [DataMember(Name = "ScreenName")]
        public string ScreenName { get; set; } = string.Empty;

        [DataMember(Name = "StartTime")]
        public string StartTime { get; set; } = string.Empty;

        [DataMember(Name = "EndTime")]
        public string EndTime { get; set; } = string.Empty;
    }

    /// <summary>
    /// One button press on a screen.
    /// </summary>
    [DataContract]
    public class ScreenAction
    {
        [DataMember(Name = "ScreenName")]
        public string ScreenName { get; set; } = string.Empty;

        [DataMember(Name = "ActionName")]
        public string ActionName { get; set; } = string.Empty;

        [DataMember(Name = "TimeStamp")]
        public string TimeStamp { get; set; } = string.Empty;
    }
}
