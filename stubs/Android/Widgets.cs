// Stand-in for Mono.Android: Android.Widget (text views, buttons, images, toggles, layouts, lists, toast).
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum AutoSizeTextType { None = 0, Uniform = 1 }

    public class TextView : View
    {
        string _text = "";
        Java.Lang.ICharSequence _formatted;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        /// <summary>The text shown; setting it raises TextChanged as on Android.</summary>
        public string Text
        {
            get { return _text; }
            set { SetTextCore(value ?? "", null); }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return _formatted ?? new Java.Lang.String(_text); }
            set { SetTextCore(value?.ToString() ?? "", value); }
        }

        void SetTextCore(string text, Java.Lang.ICharSequence formatted)
        {
            var before = _text;
            _text = text;
            _formatted = formatted;
            TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(new Java.Lang.String(text), 0, before.Length, text.Length));
            AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs(null));
        }

        public void SetText(string text) { Text = text; }
        public void SetText(Java.Lang.ICharSequence text) { TextFormatted = text; }
        /// <summary>
        /// The buffer type is ignored in this stub, unlike Android, which stores the text as a
        /// spannable or editable buffer when asked.
        /// </summary>
        public void SetText(string text, BufferType type) { Text = text; }
        public void SetText(Java.Lang.ICharSequence text, BufferType type) { TextFormatted = text; }
        public void SetText(int resid) { Text = Context.Resources.GetString(resid); }

        public string Hint { get; set; }
        public float TextSize { get; set; } = 14;
        public Color CurrentTextColor { get; private set; }
        public GravityFlags Gravity { get; set; }
        public Typeface Typeface { get; set; }
        public TypefaceStyle TypefaceStyle { get; private set; }
        public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public bool IncludeFontPadding { get; private set; } = true;
        public AutoSizeTextType AutoSizeTextType { get; private set; }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            // Every unit other than Px is scaled by Density here, unlike Android, which scales Sp
            // by the scaled density and treats Pt, In and Mm by their own factors.
            TextSize = unit == ComplexUnitType.Px ? size : size * AndroidStandIn.Device.Density;
        }

        public void SetTextColor(Color color) { CurrentTextColor = color; }

        /// <summary>The one public SetTypeface (x_Android's ViewExtensions finds it by name through reflection).</summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf; TypefaceStyle = style; }

        public void SetIncludeFontPadding(bool includepad) { IncludeFontPadding = includepad; }
        /// <summary>
        /// Empty in this stub, unlike Android, where the single-line setters limit the view to one
        /// line.
        /// </summary>
        public void SetSingleLine() { }
        public void SetSingleLine(bool singleLine) { }
        /// <summary>
        /// Empty in this stub, unlike Android, which limits the number of lines shown.
        /// </summary>
        public void SetMaxLines(int maxLines) { }
        /// <summary>
        /// Empty in this stub, unlike Android, which fixes the view's height to this many lines.
        /// </summary>
        public void SetLines(int lines) { }
        public void SetAutoSizeTextTypeWithDefaults(AutoSizeTextType autoSizeTextType) { AutoSizeTextType = autoSizeTextType; }
        /// <summary>
        /// The minimum, maximum, step and unit are ignored in this stub, unlike Android, which
        /// keeps auto-sized text within that range.
        /// </summary>
        public void SetAutoSizeTextTypeUniformWithConfiguration(int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit) { AutoSizeTextType = AutoSizeTextType.Uniform; }

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
        /// <summary>
        /// Nothing in this class raises EditorAction, unlike Android, where the IME action key
        /// raises it.
        /// </summary>
        public event EventHandler<EditorActionEventArgs> EditorAction;

        protected internal override void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var text = attrs.GetString("text");
            if (text != null) _text = text;
            var hint = attrs.GetString("hint");
            if (hint != null) Hint = hint;
            int size = attrs.GetDimension("textSize", -1);
            if (size >= 0) TextSize = size;
            var color = attrs.Get("textColor");
            if (color != null && color.StartsWith("#")) CurrentTextColor = Color.ParseColor(color);
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public Android.Text.InputTypes InputType { get; set; }
        /// <summary>
        /// Empty in this stub, unlike Android, which moves the cursor to the given index.
        /// </summary>
        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
    }

    public abstract class CompoundButton : Button
    {
        bool _checked;
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public virtual bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public void Toggle() { Checked = !Checked; }
        protected internal override void OnClick() { Toggle(); }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        protected internal override void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Get("checked") == "true") _checked = true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { SyncText(); }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { SyncText(); }
        public ToggleButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { SyncText(); }

        string _textOn = "ON", _textOff = "OFF";
        public string TextOn { get { return _textOn; } set { _textOn = value; SyncText(); } }
        public string TextOff { get { return _textOff; } set { _textOff = value; SyncText(); } }

        /// <summary>A toggle shows TextOn or TextOff by its state.</summary>
        public override bool Checked
        {
            get { return base.Checked; }
            set { base.Checked = value; SyncText(); }
        }

        void SyncText() { Text = Checked ? _textOn : _textOff; }

        protected internal override void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            _textOn = attrs.GetString("textOn") ?? _textOn;
            _textOff = attrs.GetString("textOff") ?? _textOff;
            SyncText();
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        /// <summary>The drawable name of the image shown (for the screen print), or null.</summary>
        public string ImageName { get; private set; }

        public void SetImageBitmap(Bitmap bm)
        {
            Drawable = bm == null ? null : new BitmapDrawable(Context?.Resources, bm);
            ImageName = bm?.Name;
        }

        public void SetImageResource(int resId)
        {
            var bm = BitmapFactory.DecodeResource(Context?.Resources, resId);
            Drawable = bm == null ? null : new BitmapDrawable(Context?.Resources, bm);
            ImageName = resId == 0 ? null : AndroidStandIn.ResourceTable.NameOf(resId);
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            ImageName = (drawable as BitmapDrawable)?.Bitmap?.Name;
        }

        /// <summary>
        /// Null until SetScaleType is called in this stub, unlike Android, where an ImageView
        /// starts with FitCenter.
        /// </summary>
        public ScaleType CurrentScaleType { get; private set; }
        public void SetScaleType(ScaleType scaleType) { CurrentScaleType = scaleType; }

        protected internal override void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var src = attrs.GetResourceId("src");
            if (src != 0) SetImageResource(src);
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { _text = name; }
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected FrameLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent); }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected LinearLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent); }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }

        protected internal override void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Get("orientation") == "vertical") Orientation = Orientation.Vertical;
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RelativeLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            /// <summary>
            /// Empty in this stub, unlike Android, which records the rule and positions the child
            /// by it.
            /// </summary>
            public void AddRule(LayoutRules verb) { }
            /// <summary>
            /// Empty in this stub, unlike Android, which records the rule relative to the subject
            /// view's id.
            /// </summary>
            public void AddRule(LayoutRules verb, int subject) { }
        }
    }

    public enum LayoutRules { AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool FullScroll(FocusSearchDirection direction) { ScrollTo(0, direction == FocusSearchDirection.Down ? ContentExtent(false) : 0); return true; }
        internal int ContentExtent(bool horizontal)
        {
            var child = GetChildAt(0);
            if (child == null) return 0;
            return Math.Max(0, horizontal ? child.Width - Width : child.Height - Height);
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Scrolls to the start or the end of the content; ScrollChange fires when the position changes.</summary>
        public bool FullScroll(FocusSearchDirection direction)
        {
            var child = GetChildAt(0);
            int extent = child == null ? 0 : Math.Max(0, child.Width - Width);
            ScrollTo(direction == FocusSearchDirection.Right ? extent : 0, 0);
            return true;
        }
    }

    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TextSwitcher : FrameLayout
    {
        public TextSwitcher(Context context) : base(context) { }
        public TextSwitcher(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Query { get; private set; } = "";
        public string QueryHint { get; set; }
        /// <summary>
        /// The submit flag is ignored in this stub, unlike Android, which submits the query when it
        /// is true.
        /// </summary>
        public void SetQuery(string query, bool submit) { Query = query ?? ""; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    /// <summary>A brief message: the device shows it for 2 s (Short) or 3.5 s (Long).</summary>
    public class Toast : Java.Lang.Object
    {
        readonly string _text;
        readonly ToastLength _duration;
        Toast(string text, ToastLength duration) { _text = text; _duration = duration; }

        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text, duration); }
        public static Toast MakeText(Context context, int resId, ToastLength duration) { return new Toast(context.Resources.GetString(resId), duration); }

        public void Show() { AndroidStandIn.Device.ShowBriefMessage(_text, _duration == ToastLength.Long ? 3500 : 2000); }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
}
