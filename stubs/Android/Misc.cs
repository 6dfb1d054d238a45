// Stand-in for Mono.Android: Android.Util, Android.Text (+Method, Style), Android.Animation (LayoutTransition),
// Android.Net (connectivity from the device's network setting), Android.Locations, and the namespaces the
// code imports without using (Android.Media, Android.Telephony, Android.Webkit).
using System;
using System.Collections.Generic;

namespace Android.Util
{
    public interface IAttributeSet { int AttributeCount { get; } }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public enum DisplayMetricsDensity { Low = 120, Medium = 160, Tv = 213, High = 240, Xhigh = 320, Xxhigh = 480, Xxxhigh = 640 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
        public float Xdpi { get; set; }
        public float Ydpi { get; set; }
    }

    public sealed class Size : Java.Lang.Object
    {
        public Size(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
        public override string ToString() { return Width + "x" + Height; }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Px: return value;
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                // Pt, In and Mm come back unchanged here. Android scales them by Xdpi: value *
                // Xdpi / 72, value * Xdpi and value * Xdpi / 25.4.
                default: return value;
            }
        }
    }

    public static class Log
    {
        /// <summary>
        /// Writes to the host's standard error and always returns 0. Android's Log methods return
        /// the number of bytes written.
        /// </summary>
        public static int Debug(string tag, string msg) { Console.Error.WriteLine("D/" + tag + ": " + msg); return 0; }
        public static int Info(string tag, string msg) { Console.Error.WriteLine("I/" + tag + ": " + msg); return 0; }
        public static int Warn(string tag, string msg) { Console.Error.WriteLine("W/" + tag + ": " + msg); return 0; }
        public static int Error(string tag, string msg) { Console.Error.WriteLine("E/" + tag + ": " + msg); return 0; }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public Java.Lang.ICharSequence Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public interface IEditable : Java.Lang.ICharSequence { }
    public interface ISpannable : Java.Lang.ICharSequence { }

    [Flags] public enum InputTypes { ClassText = 1, TextVariationPassword = 128, ClassNumber = 2 }
    [Flags] public enum SpanTypes { ExclusiveExclusive = 33, InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveInclusive = 34 }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) { return string.IsNullOrEmpty(str); }

        public sealed class TruncateAt : Java.Lang.Object
        {
            TruncateAt(string name) { _text = name; }
            public static TruncateAt End { get; } = new TruncateAt("END");
            public static TruncateAt Start { get; } = new TruncateAt("START");
            public static TruncateAt Middle { get; } = new TruncateAt("MIDDLE");
            public static TruncateAt Marquee { get; } = new TruncateAt("MARQUEE");
        }
    }

    /// <summary>Text with styling spans; the spans are kept, the text is what shows.</summary>
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly List<Tuple<Java.Lang.Object, int, int>> _spans = new List<Tuple<Java.Lang.Object, int, int>>();
        public SpannableString(string source) { _text = source ?? ""; }
        public SpannableString(Java.Lang.ICharSequence source) { _text = source?.ToString() ?? ""; }
        public int Length() { return _text.Length; }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // The span flags are ignored. A bad range throws .NET's IndexOutOfRangeException,
            // where Android raises an IndexOutOfBoundsException.
            if (start < 0 || end > _text.Length || start > end) throw new IndexOutOfRangeException("setSpan (" + start + " ... " + end + ") ends beyond length " + _text.Length);
            _spans.Add(Tuple.Create(what, start, end));
        }
        public int SpanCount { get { return _spans.Count; } }
    }

    public class SpannableStringBuilder : SpannableString, IEditable
    {
        public SpannableStringBuilder(string source) : base(source) { }
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color) { ForegroundColor = color; }
        public Android.Graphics.Color ForegroundColor { get; }
    }

    public class BackgroundColorSpan : Java.Lang.Object
    {
        public BackgroundColorSpan(Android.Graphics.Color color) { BackgroundColor = color; }
        public Android.Graphics.Color BackgroundColor { get; }
    }

    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { Style = style; }
        public Android.Graphics.TypefaceStyle Style { get; }
    }

    public class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(string family) { Family = family; }
        public string Family { get; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod _instance = new LinkMovementMethod();
        public static IMovementMethod Instance { get { return _instance; } }
    }
}

namespace Android.Animation
{
    public enum LayoutTransitionType { ChangeAppearing = 0, ChangeDisappearing = 1, Appearing = 2, Disappearing = 3, Changing = 4 }

    public class LayoutTransition : Java.Lang.Object
    {
        readonly HashSet<LayoutTransitionType> _enabled = new HashSet<LayoutTransitionType> { LayoutTransitionType.Appearing, LayoutTransitionType.Disappearing, LayoutTransitionType.ChangeAppearing, LayoutTransitionType.ChangeDisappearing };
        public void EnableTransitionType(LayoutTransitionType transitionType) { _enabled.Add(transitionType); }
        public void DisableTransitionType(LayoutTransitionType transitionType) { _enabled.Remove(transitionType); }
        /// <summary>
        /// Only records which types are on; no animation ever runs in this stub.
        /// </summary>
        public bool IsTransitionTypeEnabled(LayoutTransitionType transitionType) { return _enabled.Contains(transitionType); }
    }
}

namespace Android.Net
{
    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class Uri : Java.Lang.Object
    {
        Uri(string s) { _text = s; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type) { Type = type; }
        public ConnectivityType Type { get; }
        /// <summary>
        /// Always true here. A disconnected device shows only as ActiveNetworkInfo being null,
        /// never as a NetworkInfo that is not connected.
        /// </summary>
        public bool IsConnected { get { return true; } }
        public string TypeName { get { return Type == ConnectivityType.Wifi ? "WIFI" : "MOBILE"; } }
    }

    /// <summary>Reports the device's network setting (AndroidStandIn.Device.Network).</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        internal static readonly ConnectivityManager Instance = new ConnectivityManager();

        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                // The setting is read case-insensitively, so "WiFi" counts as wifi. An unset or
                // other value gives null, as Android does with no active network.
                switch ((AndroidStandIn.Device.Network ?? "none").ToLowerInvariant())
                {
                    case "wifi": return new NetworkInfo(ConnectivityType.Wifi);
                    case "mobile": return new NetworkInfo(ConnectivityType.Mobile);
                    default: return null;
                }
            }
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }
        public long Time { get; set; }
    }
}

namespace Android.Media { internal static class NamespacePlaceholder { } }
namespace Android.Telephony { internal static class NamespacePlaceholder { } }
namespace Android.Webkit { internal static class NamespacePlaceholder { } }
