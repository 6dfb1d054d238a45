// Stand-in for the phone itself: the device state (data folder, network, location, screen, permissions,
// push token) and what the system shows over the app (dialogs, notifications, brief messages).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AndroidStandIn
{
    public static class Device
    {
        static string _dataFolder;
        static PermissionSet _granted;
        static string _pushToken;

        /// <summary>The device data folder (DEVICE_DATA, default ./device-data); a new folder is a newly installed app.</summary>
        public static string DataFolder
        {
            get
            {
                if (_dataFolder == null)
                    DataFolder = System.Environment.GetEnvironmentVariable("DEVICE_DATA") ?? "device-data";
                return _dataFolder;
            }
            set
            {
                _dataFolder = Path.GetFullPath(value);
                Directory.CreateDirectory(_dataFolder);
                _granted = null;
                _pushToken = null;
            }
        }

        /// <summary>External storage root, under the data folder.</summary>
        public static string ExternalStorageFolder
        {
            get { var p = Path.Combine(DataFolder, "sdcard"); Directory.CreateDirectory(p); return p; }
        }

        /// <summary>"wifi", "mobile" or "none" (DEVICE_NETWORK).</summary>
        public static string Network = System.Environment.GetEnvironmentVariable("DEVICE_NETWORK") ?? "wifi";

        /// <summary>Last known location {lat, lng}, or null (DEVICE_LOCATION "lat,lng").</summary>
        public static double[] Location = ParseLocation(System.Environment.GetEnvironmentVariable("DEVICE_LOCATION"));

        public static int ScreenWidth = ParseScreen(0, 1080);
        public static int ScreenHeight = ParseScreen(1, 1920);
        public static float Density = float.TryParse(System.Environment.GetEnvironmentVariable("DEVICE_DENSITY"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 3f;

        /// <summary>Permissions the user allowed; kept in permissions.txt of the data folder.</summary>
        public static ISet<string> GrantedPermissions
        {
            get { return _granted ?? (_granted = new PermissionSet(Path.Combine(DataFolder, "permissions.txt"))); }
        }

        /// <summary>The push token: DEVICE_PUSH_TOKEN, else the one kept in the data folder, else a new one (kept).</summary>
        public static string PushToken
        {
            get
            {
                if (_pushToken != null) return _pushToken;
                var env = System.Environment.GetEnvironmentVariable("DEVICE_PUSH_TOKEN");
                if (!string.IsNullOrEmpty(env)) return _pushToken = env;
                var file = Path.Combine(DataFolder, "push-token.txt");
                if (File.Exists(file)) return _pushToken = File.ReadAllText(file).Trim();
                _pushToken = Guid.NewGuid().ToString("N");
                File.WriteAllText(file, _pushToken);
                return _pushToken;
            }
            set
            {
                _pushToken = value;
                File.WriteAllText(Path.Combine(DataFolder, "push-token.txt"), value ?? "");
            }
        }

        /// <summary>Dialogs open over the app, last is on top.</summary>
        public static readonly List<Android.App.Dialog> Dialogs = new List<Android.App.Dialog>();

        /// <summary>The message of every dialog shown since the app started, oldest first; a brief one may be gone before a screen is read.</summary>
        public static readonly List<string> DialogMessagesShown = new List<string>();

        /// <summary>Notifications posted by the app, by id (a new one with the same id replaces the old).</summary>
        public static readonly SortedDictionary<int, Android.App.Notification> Notifications = new SortedDictionary<int, Android.App.Notification>();

        /// <summary>Brief messages (toasts) with the time they stop showing.</summary>
        public static readonly List<KeyValuePair<string, DateTime>> BriefMessages = new List<KeyValuePair<string, DateTime>>();

        /// <summary>A system screen started by an implicit intent (e.g. wireless settings), or null.</summary>
        public static string SystemScreen;

        /// <summary>Set when the app ended: by Runtime.Exit, or an exception nobody handled.</summary>
        public static bool AppEnded { get; internal set; }
        public static int ExitCode { get; internal set; }
        public static Exception Crash { get; internal set; }

        /// <summary>Raised (on the thread that ended it) when the app ends.</summary>
        public static event Action Ended;

        public static void ExitApp(int status)
        {
            ExitCode = status;
            EndApp();
        }

        internal static void CrashApp(Exception e)
        {
            Crash = e;
            ExitCode = 1;
            Console.Error.WriteLine("FATAL EXCEPTION: " + e);
            EndApp();
        }

        static void EndApp()
        {
            if (AppEnded) return;
            AppEnded = true;
            ActivityManager.EndAll();
            Ended?.Invoke();
        }

        /// <summary>Clears what a previous app run left in memory (not the data folder).</summary>
        public static void ResetRunState()
        {
            lock (Dialogs) { Dialogs.Clear(); DialogMessagesShown.Clear(); }
            lock (Notifications) Notifications.Clear();
            lock (BriefMessages) BriefMessages.Clear();
            SystemScreen = null;
            AppEnded = false;
            ExitCode = 0;
            Crash = null;
            Ended = null;
            _pushToken = null;
            Android.Runtime.AndroidEnvironment.Reset();
        }

        public static void ShowBriefMessage(string text, int ms)
        {
            lock (BriefMessages) BriefMessages.Add(new KeyValuePair<string, DateTime>(text, DateTime.UtcNow.AddMilliseconds(ms)));
        }

        static double[] ParseLocation(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            var p = s.Split(',');
            return new[] { double.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture) };
        }

        static int ParseScreen(int i, int dflt)
        {
            var s = System.Environment.GetEnvironmentVariable("DEVICE_SCREEN");
            if (string.IsNullOrWhiteSpace(s)) return dflt;
            var p = s.ToLowerInvariant().Split('x');
            return int.Parse(p[i]);
        }

        /// <summary>A set of permission names written through to a file.</summary>
        sealed class PermissionSet : HashSet<string>, ISet<string>
        {
            readonly string _file;
            public PermissionSet(string file) : base(File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim() != "") : Enumerable.Empty<string>()) { _file = file; }
            void Save() { File.WriteAllLines(_file, this.OrderBy(x => x)); }
            bool ISet<string>.Add(string item) { var r = base.Add(item); Save(); return r; }
            void ICollection<string>.Add(string item) { base.Add(item); Save(); }
            bool ICollection<string>.Remove(string item) { var r = base.Remove(item); Save(); return r; }
            void ICollection<string>.Clear() { base.Clear(); Save(); }
        }
    }
}
