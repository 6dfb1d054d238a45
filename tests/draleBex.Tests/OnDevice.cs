using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Device;
using Server;

// The app's state is static, as in one Android process: tests that run it take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace draleBex.Tests
{
    /// <summary>The server stand-in for the whole test run; the app reaches it through DRALEBEX_SERVER.</summary>
    public static class TestServer
    {
        static StandInServer _server;

        public static StandInServer Instance
        {
            get
            {
                if (_server == null)
                    _server = new StandInServer(ServerData.Load(Path.Combine(AppContext.BaseDirectory, "data.json"))).Start();
                Environment.SetEnvironmentVariable("DRALEBEX_SERVER", _server.BaseAddress);
                return _server;
            }
        }
    }

    /// <summary>The app on the device stand-in, newly installed (a new data folder), talking to the test server.</summary>
    public sealed class OnDevice : IDisposable
    {
        public readonly Phone Phone;
        public readonly string DataFolder;
        public StandInServer Server { get { return TestServer.Instance; } }

        public OnDevice(string dataFolder = null)
        {
            var server = TestServer.Instance;
            DataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "draleBex-device-" + Guid.NewGuid().ToString("N"));
            // A phone of its own: wifi, no last known location.
            AndroidStandIn.Device.Network = "wifi";
            AndroidStandIn.Device.Location = null;
            Phone = new Phone(DataFolder);
            NewProcess();
            Phone.Start();
        }

        /// <summary>The static state of the four parts as a fresh process has it, taken before any test runs.</summary>
        static readonly List<(FieldInfo field, object value)> _fresh = new List<(FieldInfo, object)>();

        [ModuleInitializer]
        internal static void TakeFreshState()
        {
            foreach (var name in new[] { "draleBex", "x_Android", "x_commonOTOTOiOS", "x_commonDatabaseLayerAndroidSQLite" })
                foreach (var type in Assembly.Load(name).GetTypes())
                    if (!type.ContainsGenericParameters)
                        foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (!field.IsLiteral && !field.IsInitOnly)
                                _fresh.Add((field, Copy(field.GetValue(null))));
        }

        static object Copy(object value)
        {
            return value == null || value is string || value is Delegate || value.GetType().IsValueType
                ? value
                : typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
        }

        /// <summary>
        /// Each start is a new process: the timers and connections of the previous run are closed and
        /// the static state of the four parts is put back as a fresh process has it.
        /// </summary>
        static void NewProcess()
        {
            foreach (var (field, value) in _fresh)
            {
                var now = field.GetValue(null);
                if (now != value && now is IDisposable disposable)
                    disposable.Dispose();
                field.SetValue(null, Copy(value));
            }
            // clsApplication's folders are taken from the device's storage when the process starts.
            var talnotec = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Talnotec");
            typeof(clsApplication).GetField("TALNOTEC_FOLDER", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, talnotec);
            typeof(clsApplication).GetField("DB_FOLDER", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(talnotec, "PRIRALIA"));
        }

        /// <summary>Runs device commands; a command the device refuses fails the test.</summary>
        public string Do(params string[] commands)
        {
            string output = "";
            foreach (var command in commands)
            {
                output = Phone.Run(command);
                if (output.StartsWith("error:"))
                    throw new InvalidOperationException(command + " -> " + output + "\n" + Phone.Screen());
            }
            return output;
        }

        /// <summary>Lets the device run until the screen shows the text; returns the screen.</summary>
        public string WaitFor(string text, int timeoutMs = 15000)
        {
            return WaitFor(screen => screen.Contains(text), text, timeoutMs);
        }

        /// <summary>Lets the device run until the screen passes the check; what names it when it never does.</summary>
        public string WaitFor(Func<string, bool> check, string what, int timeoutMs = 15000)
        {
            var watch = Stopwatch.StartNew();
            string screen;
            while (!check(screen = Phone.Screen()))
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    throw new TimeoutException("never showed " + what + ":\n" + screen + Phone.Crash);
                Phone.Wait(100);
            }
            return screen;
        }

        /// <summary>
        /// Lets the device run until a dialog whose message holds that text has been shown, even one already
        /// closed again; that showing is then taken, so the next wait needs a new one.
        /// </summary>
        public void WaitForDialog(string message, int timeoutMs = 15000)
        {
            WaitFor(screen =>
            {
                lock (AndroidStandIn.Device.Dialogs)
                {
                    int shown = AndroidStandIn.Device.DialogMessagesShown.FindIndex(m => m != null && m.Contains(message));
                    AndroidStandIn.Device.DialogMessagesShown.RemoveRange(0, shown + 1);
                    return shown >= 0;
                }
            }, "dialog: \"" + message + "\"", timeoutMs);
        }

        /// <summary>First run: permissions explained and allowed, then the sign-in screen.</summary>
        public OnDevice ToSignIn()
        {
            WaitFor("activity: viewPermissions");
            Do("tap \"Got it\"");
            WaitFor("[Allow]");
            Do("dialog Allow");
            WaitFor("activity: viewLogin");
            return this;
        }

        /// <summary>Signs in from the sign-in screen and waits for the main frame.</summary>
        public string SignIn(string user = "demo", string password = "demo1234")
        {
            Do("type viewLogin_editTextUsername " + user, "type viewLogin_editTextPassword " + password, "tap viewLogin_btnLogin");
            return WaitFor("activity: viewMainFrame");
        }

        public static OnDevice SignedIn(string user = "demo", string password = "demo1234")
        {
            var device = new OnDevice().ToSignIn();
            device.SignIn(user, password);
            return device;
        }

        public void Dispose()
        {
            Phone.Dispose();
        }
    }
}
