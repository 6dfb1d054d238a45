// Stand-in for Mono.Android: Android.OS (Bundle, Handler, Looper, Build, Environment, IBinder).
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public Bundle() { }
        public void PutString(string key, string value) { Values[key] = value; }
        public void PutBoolean(string key, bool value) { Values[key] = value; }
        public void PutInt(string key, int value) { Values[key] = value; }
        public string GetString(string key) { return Values.TryGetValue(key, out var v) ? v as string : null; }
        public bool GetBoolean(string key, bool defaultValue = false) { return Values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue; }
        public int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public bool ContainsKey(string key) { return Values.ContainsKey(key); }
    }

    /// <summary>The message loop of a thread; only the main thread has one on the device stand-in.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper _current;
        static Looper _main;
        Looper() { }

        public static Looper MainLooper { get { return _main; } }
        public static Looper MyLooper() { return _current; }

        internal static void Prepare()
        {
            // Each call makes the calling thread's looper the main looper. On Android,
            // Looper.prepare only sets the calling thread's looper and throws if called twice on
            // it.
            _current = new Looper();
            _main = _current;
        }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }
        public Handler(Looper looper) { Looper = looper; }
        public Looper Looper { get; }

        public bool Post(Action action) { AndroidStandIn.MainThread.Post(action, 0, this); return true; }
        public bool PostDelayed(Action action, long delayMillis) { AndroidStandIn.MainThread.Post(action, delayMillis, this); return true; }
        public void RemoveCallbacks(Action action) { AndroidStandIn.MainThread.RemoveCallbacks(this, action); }
        /// <summary>
        /// The token is ignored and every post of this handler is dropped. On Android a non-null
        /// token removes only the messages carrying it.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { AndroidStandIn.MainThread.RemoveCallbacks(this); }
    }

    public interface IBinder { }

    internal sealed class Binder : Java.Lang.Object, IBinder { }

    public enum BuildVersionCodes { JellyBean = 16, Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

    public static class Build
    {
        /// <summary>The device serial: a stable id kept in the device data folder.</summary>
        public static string Serial
        {
            get
            {
                var file = System.IO.Path.Combine(AndroidStandIn.Device.DataFolder, "serial.txt");
                if (!System.IO.File.Exists(file))
                    System.IO.File.WriteAllText(file, Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant());
                return System.IO.File.ReadAllText(file).Trim();
            }
        }
        public static string Manufacturer { get { return "StandIn"; } }
        public static string Model { get { return "Device"; } }

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.P; } }
            public static string Release { get { return "9"; } }
        }
    }

    public static class Environment
    {
        /// <summary>External storage lives in the device data folder.</summary>
        public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File(AndroidStandIn.Device.ExternalStorageFolder); } }
    }
}
