// Stand-in for Mono.Android: Android.Graphics and Android.Graphics.Drawables. Nothing is drawn: Canvas
// and Paint take the calls, a Bitmap keeps its size (and the drawable name it was decoded from).
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint _argb;
        public Color(int argb) { _argb = (uint)argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { _argb = ((uint)(a & 255) << 24) | ((uint)(r & 255) << 16) | ((uint)(g & 255) << 8) | (uint)(b & 255); }

        public byte A { get { return (byte)(_argb >> 24); } }
        public byte R { get { return (byte)(_argb >> 16); } }
        public byte G { get { return (byte)(_argb >> 8); } }
        public byte B { get { return (byte)_argb; } }
        public int ToArgb() { return (int)_argb; }

        public static Color Transparent { get { return new Color(0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Black { get { return new Color(0, 0, 0); } }

        /// <summary>Parses "#RRGGBB" or "#AARRGGBB" (and the short forms), as Android does.</summary>
        public static Color ParseColor(string colorString)
        {
            // Android's parseColor also accepts color names such as "red" and throws Java's
            // IllegalArgumentException. This stub rejects anything that does not start with '#'
            // and throws .NET's ArgumentException.
            if (colorString == null || colorString.Length < 2 || colorString[0] != '#') throw new ArgumentException("Unknown color");
            var hex = colorString.Substring(1);
            // The 3- and 4-digit forms are expanded, so "#F0A" becomes "#FF00AA". Android's
            // parseColor instead rejects any length other than 6 or 8 hex digits with "Unknown
            // color".
            if (hex.Length == 3 || hex.Length == 4)
            {
                var x = "";
                foreach (var c in hex) x += new string(c, 2);
                hex = x;
            }
            uint v = uint.Parse(hex, NumberStyles.HexNumber);
            if (hex.Length == 6) v |= 0xFF000000;
            else if (hex.Length != 8) throw new ArgumentException("Unknown color");
            return new Color((int)v);
        }

        public static implicit operator int(Color c) { return (int)c._argb; }
        public override string ToString() { return "#" + _argb.ToString("X8"); }
        public override bool Equals(object obj) { return obj is Color c && c._argb == _argb; }
        public override int GetHashCode() { return (int)_argb; }
        public static bool operator ==(Color a, Color b) { return a._argb == b._argb; }
        public static bool operator !=(Color a, Color b) { return a._argb != b._argb; }
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string name) { Name = name; }
        public string Name { get; }

        public static Typeface Default { get; } = new Typeface("sans-serif");

        /// <summary>A typeface from the app's assets; a missing file gives the default typeface, no exception.</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            return mgr != null && mgr.Exists(path) ? new Typeface(path) : Default;
        }

        /// <summary>
        /// The style is ignored and the family comes back unchanged, unlike Android, which returns
        /// a bold, italic or bold-italic variant.
        /// </summary>
        public static Typeface Create(Typeface family, TypefaceStyle style) { return family ?? Default; }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height, string name) { Width = width; Height = height; Name = name; }
        public int Width { get; }
        public int Height { get; }
        /// <summary>The drawable resource it was decoded from, or null for a created bitmap.</summary>
        public string Name { get; }
        public bool IsRecycled { get; private set; }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0) throw new ArgumentException("width and height must be > 0");
            return new Bitmap(width, height, null);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (dstWidth <= 0 || dstHeight <= 0) throw new ArgumentException("width and height must be > 0");
            return new Bitmap(dstWidth, dstHeight, src.Name);
        }

        /// <summary>
        /// Only the flag changes and the bitmap still works afterwards. Android frees the pixels,
        /// and drawing a recycled bitmap throws there.
        /// </summary>
        public void Recycle() { IsRecycled = true; }

        public sealed class Config : Java.Lang.Object
        {
            Config(string name) { _text = name; }
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public static Config Rgb565 { get; } = new Config("RGB_565");
        }
    }

    public static class BitmapFactory
    {
        /// <summary>Decodes Resources/drawable/NAME.png (or mipmap) of the app: the size comes from the PNG header. Null when there is no such file.</summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            var name = AndroidStandIn.ResourceTable.NameOf(id);
            if (name == null) return null;
            var kind = AndroidStandIn.ResourceTable.KindOf(id);
            var file = AndroidStandIn.ResourceFiles.Find(kind == "Mipmap" ? "mipmap" : "drawable", name, ".png", ".jpg", ".9.png");
            if (file == null) return null;
            var size = ReadImageSize(file);
            if (size == null) return null;
            return new Bitmap(size.Item1, size.Item2, name);
        }

        static Tuple<int, int> ReadImageSize(string file)
        {
            var b = File.ReadAllBytes(file);
            // PNG: signature, then the IHDR chunk with width and height big-endian at 16 and 20.
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return Tuple.Create(BigEndian(b, 16), BigEndian(b, 20));
            // JPEG: walk the segments to a start-of-frame.
            if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length && b[i] == 0xFF)
                {
                    int marker = b[i + 1];
                    int len = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return Tuple.Create((b[i + 7] << 8) | b[i + 8], (b[i + 5] << 8) | b[i + 6]);
                    i += 2 + len;
                }
            }
            return null;
        }

        static int BigEndian(byte[] b, int o) { return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3]; }
    }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        /// <summary>
        /// The flags are ignored, so new Paint(PaintFlags.AntiAlias) leaves AntiAlias false,
        /// whereas Android turns anti-aliasing on.
        /// </summary>
        public Paint(PaintFlags flags) { }
        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public Style CurrentStyle { get; private set; }
        public void SetARGB(int a, int r, int g, int b) { Color = new Color(r, g, b, a); }
        public void SetStyle(Style style) { CurrentStyle = style; }

        public sealed class Style : Java.Lang.Object
        {
            Style(string name) { _text = name; }
            public static Style Fill { get; } = new Style("FILL");
            public static Style Stroke { get; } = new Style("STROKE");
            public static Style FillAndStroke { get; } = new Style("FILL_AND_STROKE");
        }
    }

    [Flags] public enum PaintFlags { AntiAlias = 1 }

    /// <summary>Takes drawing calls onto a bitmap and draws nothing.</summary>
    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap _bitmap;
        public Canvas() { }
        public Canvas(Bitmap bitmap) { _bitmap = bitmap; }
        public int Width { get { return _bitmap?.Width ?? 0; } }
        public int Height { get { return _bitmap?.Height ?? 0; } }
        public void DrawArc(float left, float top, float right, float bottom, float startAngle, float sweepAngle, bool useCenter, Paint paint) { }
        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawColor(Color color) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public float Left, Top, Right, Bottom;
    }

    public class Path : Java.Lang.Object
    {
        public Path() { }
        public void Reset() { }
        public void MoveTo(float x, float y) { }
        public void LineTo(float x, float y) { }
        public void Close() { }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }

    public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

    public class GradientDrawable : Drawable
    {
        public GradientDrawable() { }
        public ShapeType Shape { get; private set; }
        public int Color { get; private set; }
        public float CornerRadius { get; private set; }
        public void SetShape(ShapeType shape) { Shape = shape; }
        public void SetColor(int argb) { Color = argb; }
        public void SetStroke(int width, Android.Graphics.Color color) { }
        public void SetCornerRadius(float radius) { CornerRadius = radius; }
    }

    public class TransitionDrawable : Drawable
    {
        readonly Drawable[] _layers;
        public TransitionDrawable(Drawable[] layers) { _layers = layers; }
        public void StartTransition(int durationMillis) { }
        public void ReverseTransition(int duration) { }
        public void ResetTransition() { }
    }
}
