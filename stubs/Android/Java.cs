// Stand-in for Mono.Android: Java.Lang, Java.Util and Java.IO types the app calls (no JVM behind them).
using System;

namespace Java.Lang
{
    public interface ICharSequence { }

    /// <summary>Peer base: on the device stand-in there is no Java object, Handle is a plain counter.</summary>
    public class Object : IDisposable
    {
        static long _next;
        internal string _text;
        public IntPtr Handle { get; private set; }

        public Object() { Handle = new IntPtr(System.Threading.Interlocked.Increment(ref _next)); }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle == IntPtr.Zero ? new IntPtr(System.Threading.Interlocked.Increment(ref _next)) : handle; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        /// <summary>
        /// Empty in this stub, so disposing releases nothing. On Android, Dispose on a
        /// Java.Lang.Object frees the JNI reference to its Java peer.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        public override string ToString() { return _text ?? base.ToString(); }

        public static implicit operator Object(string value) { return value == null ? null : new String(value); }
        public static explicit operator string(Object value) { return value?.ToString(); }
    }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) { _text = value ?? ""; }
    }

    /// <summary>Java runtime; Exit ends the app on the device, not the host process.</summary>
    public class Runtime : Object
    {
        static readonly Runtime _runtime = new Runtime();
        public static Runtime GetRuntime() { return _runtime; }
        public void Exit(int status) { AndroidStandIn.Device.ExitApp(status); }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        readonly System.Globalization.CultureInfo _culture;
        Locale(System.Globalization.CultureInfo culture) { _culture = culture; }
        /// <summary>
        /// Taken from the host's current .NET culture, with the invariant culture read as en-US.
        /// Android gives the device's default locale instead.
        /// </summary>
        public static Locale Default { get { return new Locale(System.Globalization.CultureInfo.CurrentCulture.Name == "" ? new System.Globalization.CultureInfo("en-US") : System.Globalization.CultureInfo.CurrentCulture); } }
        public string ISO3Language { get { return _culture.ThreeLetterISOLanguageName; } }
        public string Language { get { return _culture.TwoLetterISOLanguageName; } }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(Path); } }
    }
}

namespace Java.Lang
{
    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}
