// Stand-in for Mono.Android: Android.Views (View, ViewGroup, layout params, input events, Window,
// LayoutInflater) and Android.Views.InputMethods. Views keep their state; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613 }

    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }

    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }

    [Flags]
    public enum WindowManagerFlags : uint { KeepScreenOn = 128, Fullscreen = 1024, TranslucentStatus = 67108864, DrawsSystemBarBackgrounds = 0x80000000 }

    [Flags]
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Mask = 255 }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x = 0, float y = 0) { Action = action; _x = x; _y = y; }
        readonly float _x, _y;
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked { get { return Action & MotionEventActions.Mask; } }
        public float GetX() { return _x; }
        public float GetY() { return _y; }
    }

    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

    public enum Keycode { Unknown = 0, Back = 4, DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23, Enter = 66, Del = 67, Search = 84 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface IViewParent { }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        /// <summary>
        /// The theme resource id is ignored here; on Android this wrapper applies that theme to
        /// everything built from it.
        /// </summary>
        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext) { }
        protected ContextThemeWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class View : Java.Lang.Object
    {
        ViewGroup.LayoutParams _layoutParams;
        ViewStates _visibility;
        IOnClickListener _clickListener;
        IOnKeyListener _keyListener;
        int _scrollX, _scrollY;

        public View(Context context) { Context = context; Enabled = true; }
        /// <summary>
        /// The attribute set is ignored here, and XML attributes take effect only through
        /// ApplyAttributes, which the inflater calls later; an Android View constructor reads the
        /// attributes itself.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { Enabled = true; }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public Java.Lang.Object Tag { get; set; }
        public virtual bool Enabled { get; set; }
        public bool Clickable { get; set; }
        /// <summary>
        /// True by default here, so any view can take the focus; a plain Android View is not
        /// focusable unless code or its XML makes it so.
        /// </summary>
        public bool Focusable { get; set; } = true;
        Drawable _background;
        /// <summary>Setting a drawable decoded from a resource also records its name for the screen print.</summary>
        public Drawable Background { get { return _background; } set { _background = value; BackgroundName = (value as BitmapDrawable)?.Bitmap?.Name; } }
        public IViewParent Parent { get; internal set; }
        public float Alpha { get; set; } = 1;
        public float Rotation { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int MinimumHeight { get; private set; }
        public Android.Views.Animations.Animation Animation { get; private set; }

        /// <summary>The drawable resource name shown as background (device stand-in bookkeeping for the screen print).</summary>
        public string BackgroundName { get; set; }

        public virtual ViewStates Visibility
        {
            get { return _visibility; }
            set { _visibility = value; }
        }

        /// <summary>The same object comes back, so changes made on it stay.</summary>
        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get { return _layoutParams; }
            set { _layoutParams = value; }
        }

        /// <summary>Size after layout: explicit sizes as given, match/wrap take the parent's room (the window is the screen).</summary>
        public virtual int Width { get { return Measure(true); } }
        /// <summary>
        /// On Android Width and Height read 0 until a layout pass has run; here they are worked out
        /// again on every read from the layout params and the parent chain, so they never lag
        /// behind a change.
        /// </summary>
        public virtual int Height { get { return Measure(false); } }
        /// <summary>
        /// The same value as Width here; on Android the measured size comes from onMeasure and can
        /// differ from the final laid-out width.
        /// </summary>
        public int MeasuredWidth { get { return Width; } }
        public int MeasuredHeight { get { return Height; } }
        public int Right { get { return Left + Width; } }
        /// <summary>
        /// Only the margin here, so siblings never push a view along; on Android Left and Top are
        /// the position within the parent that layout assigns, which also counts the parent's
        /// padding and the siblings before it.
        /// </summary>
        public int Left { get { return (_layoutParams as ViewGroup.MarginLayoutParams)?.LeftMargin ?? 0; } }
        public int Top { get { return (_layoutParams as ViewGroup.MarginLayoutParams)?.TopMargin ?? 0; } }
        public int Bottom { get { return Top + Height; } }

        int Measure(bool horizontal)
        {
            if (this is Window.DecorViewLayout) return horizontal ? AndroidStandIn.Device.ScreenWidth : AndroidStandIn.Device.ScreenHeight;
            var parent = Parent as View;
            var lp = _layoutParams;
            int size = lp == null ? ViewGroup.LayoutParams.MatchParent : (horizontal ? lp.Width : lp.Height);
            if (size >= 0) return size;
            if (parent == null) return 0;
            // The content of a horizontal scroll view is as wide as its children reach.
            if (horizontal && size == ViewGroup.LayoutParams.WrapContent && parent is Android.Widget.HorizontalScrollView && this is ViewGroup content)
                return Enumerable.Range(0, content.ChildCount).Select(i => content.GetChildAt(i).Right).DefaultIfEmpty(0).Max();
            var room = horizontal ? parent.Width - parent.PaddingLeft - parent.PaddingRight : parent.Height - parent.PaddingTop - parent.PaddingBottom;
            if (lp is ViewGroup.MarginLayoutParams m) room -= horizontal ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin;
            return Math.Max(0, room);
        }

        public bool HasFocus { get { return IsFocused; } }
        public bool IsFocused { get { return AndroidStandIn.Focus.Current(Root) == this; } }
        public bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.Parent as View)
                {
                    if (v.Visibility != ViewStates.Visible) return false;
                    if (v is Window.DecorViewLayout) return true;
                }
                return false;
            }
        }
        public Android.OS.IBinder WindowToken { get { return Root is Window.DecorViewLayout d ? d.Token : null; } }
        public View RootView { get { return Root; } }

        internal View Root
        {
            get
            {
                View v = this;
                while (v.Parent is View p) v = p;
                return v;
            }
        }

        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); BackgroundName = null; }
        public void SetBackgroundResource(int resid)
        {
            Background = resid == 0 ? null : new BitmapDrawable(Context?.Resources, BitmapFactory.DecodeResource(Context?.Resources, resid));
            BackgroundName = resid == 0 ? null : AndroidStandIn.ResourceTable.NameOf(resid);
        }
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetMinimumHeight(int minHeight) { MinimumHeight = minHeight; }
        /// <summary>
        /// Both do nothing here; on Android they schedule a new layout pass and a redraw.
        /// </summary>
        public void RequestLayout() { }
        public void Invalidate() { }

        protected virtual void OnDraw(Canvas canvas) { }

        /// <summary>Runs the animation on the UI thread: ApplyTransformation up to its end, then AnimationEnd.</summary>
        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            animation?.Run(this);
        }

        public void ClearAnimation()
        {
            var a = Animation;
            Animation = null;
            a?.Cancel();
        }

        public bool Post(Action action) { AndroidStandIn.MainThread.Post(action, 0, this); return true; }
        public bool PostDelayed(Action action, long delayMillis) { AndroidStandIn.MainThread.Post(action, delayMillis, this); return true; }
        public bool RemoveCallbacks(Action action) { AndroidStandIn.MainThread.RemoveCallbacks(this, action); return true; }

        public View FindViewById(int id) { return FindViewTraversal(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewTraversal(id); }

        internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }

        public bool RequestFocus()
        {
            if (!Focusable || Visibility != ViewStates.Visible) return false;
            AndroidStandIn.Focus.Set(Root, this);
            return true;
        }

        public void ClearFocus()
        {
            if (IsFocused) AndroidStandIn.Focus.Set(Root, null);
        }

        internal void OnFocusChanged(bool hasFocus)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));
        }

        public int ScrollX { get { return _scrollX; } }
        public int ScrollY { get { return _scrollY; } }

        public void ScrollTo(int x, int y)
        {
            if (x == _scrollX && y == _scrollY) return;
            int ox = _scrollX, oy = _scrollY;
            _scrollX = x; _scrollY = y;
            OnScrollChanged(x, y, ox, oy);
        }

        /// <summary>Raises ScrollChange, as Android's onScrollChanged does.</summary>
        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, l, t, oldl, oldt));
        }

        /// <summary>Lets a stand-in list report a scroll of its content (device stand-in helper).</summary>
        public void DispatchScrollChanged(int l, int t, int oldl, int oldt) { OnScrollChanged(l, t, oldl, oldt); }

        public void SetOnClickListener(IOnClickListener l) { _clickListener = l; if (l != null) Clickable = true; }
        public void SetOnKeyListener(IOnKeyListener l) { _keyListener = l; }

        EventHandler _click;
        /// <summary>As on Xamarin, subscribing sets a click listener, which makes the view clickable.</summary>
        public event EventHandler Click { add { _click += value; Clickable = true; } remove { _click -= value; } }
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        /// <summary>A click, as when the user taps the view: the sender is the view.</summary>
        public virtual bool PerformClick()
        {
            // A disabled view returns false without calling any listener here; Android's
            // performClick calls the click listener whatever the enabled state, since only touch
            // handling checks it.
            if (!Enabled) return false;
            OnClick();
            _clickListener?.OnClick(this);
            var handler = _click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null || _clickListener != null;
        }

        /// <summary>What a click does to the view itself before the listeners (a toggle flips).</summary>
        protected internal virtual void OnClick() { }

        public bool PerformLongClick()
        {
            var h = LongClick;
            if (h == null) return false;
            var e = new LongClickEventArgs(true);
            h(this, e);
            return e.Handled;
        }

        /// <summary>Delivers a touch event; without a Touch handler an up on an enabled view is a click.</summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            var handler = Touch;
            if (handler != null)
            {
                var args = new TouchEventArgs(true, e);
                handler(this, args);
                if (args.Handled) return true;
            }
            if (!Enabled) return false;
            // Any up on an enabled view clicks it here, even when Clickable is false and no down
            // came before; Android's onTouchEvent clicks only clickable views after a press.
            if ((e.Action & MotionEventActions.Mask) == MotionEventActions.Up) PerformClick();
            return true;
        }

        /// <summary>Delivers a key event to the key listener, then the KeyPress handlers.</summary>
        public bool DispatchKeyEvent(KeyEvent e)
        {
            if (_keyListener != null && _keyListener.OnKey(this, e.KeyCode, e)) return true;
            var handler = KeyPress;
            if (handler != null)
            {
                var args = new KeyEventArgs(true, e.KeyCode, e);
                handler(this, args);
                if (args.Handled) return true;
            }
            return false;
        }

        /// <summary>Extra state for the device's screen print (e.g. a map's type, camera and markers); null for plain views.</summary>
        public virtual string DescribeState() { return null; }

        /// <summary>Applies the layout XML attributes this view knows (the inflater calls it after construction).</summary>
        protected internal virtual void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            var id = attrs.GetResourceId("id");
            if (id != 0) Id = id;
            var tag = attrs.GetString("tag");
            if (tag != null) Tag = tag;
            var vis = attrs.Get("visibility");
            if (vis != null) Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            var enabled = attrs.Get("enabled");
            if (enabled != null) Enabled = enabled != "false";
            var bg = attrs.Get("background");
            if (bg != null)
            {
                if (bg.StartsWith("@drawable/") || bg.StartsWith("@mipmap/")) SetBackgroundResource(attrs.GetResourceId("background"));
                else if (bg.StartsWith("#")) SetBackgroundColor(Color.ParseColor(bg));
            }
            var clickable = attrs.Get("clickable");
            if (clickable != null) Clickable = clickable == "true";
            var focusable = attrs.Get("focusable");
            if (focusable != null) Focusable = focusable == "true";
            int p = attrs.GetDimension("padding", -1);
            if (p >= 0) SetPadding(p, p, p, p);
            else SetPadding(attrs.GetDimension("paddingLeft", 0), attrs.GetDimension("paddingTop", 0), attrs.GetDimension("paddingRight", 0), attrs.GetDimension("paddingBottom", 0));
        }

        public interface IOnClickListener { void OnClick(View v); }
        public interface IOnKeyListener { bool OnKey(View v, [Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e); }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(View v, int x, int y, int oldX, int oldY) { V = v; ScrollX = x; ScrollY = y; OldScrollX = oldX; OldScrollY = oldY; }
            public View V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Null unless the layout sets android:animateLayoutChanges="true" or code sets one.</summary>
        public Android.Animation.LayoutTransition LayoutTransition { get; set; }
        public Android.Views.Animations.LayoutAnimationController LayoutAnimation { get; set; }

        public int ChildCount { get { return _children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < _children.Count ? _children[index] : null; }
        public int IndexOfChild(View child) { return _children.IndexOf(child); }

        public void AddView(View child) { AddView(child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams()); }
        public void AddView(View child, int index) { AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams()); }
        public void AddView(View child, LayoutParams @params) { AddView(child, -1, @params); }
        public void AddView(View child, int width, int height) { AddView(child, -1, new LayoutParams(width, height)); }

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params;
            child.Parent = this;
            if (index < 0 || index > _children.Count) _children.Add(child); else _children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view)) Detach(view);
        }

        public void RemoveViewAt(int index) { RemoveView(_children[index]); }

        public virtual void RemoveAllViews()
        {
            foreach (var c in _children.ToArray()) RemoveView(c);
        }

        void Detach(View view)
        {
            if (view.IsFocused) view.ClearFocus();
            view.Parent = null;
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }

        /// <summary>The layout params a child inflated into this group gets from its XML attributes.</summary>
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new MarginLayoutParams(Context, attrs); }

        protected internal override void ApplyAttributes(AndroidStandIn.AttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Get("animateLayoutChanges") == "true") LayoutTransition = new Android.Animation.LayoutTransition();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in _children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public LayoutParams(Context c, IAttributeSet attrs)
            {
                var a = attrs as AndroidStandIn.AttributeSet;
                // A missing layout_width or layout_height falls back to WrapContent here;
                // Android's inflater throws when either attribute is missing.
                Width = a?.GetLayoutSize("layout_width") ?? WrapContent;
                Height = a?.GetLayoutSize("layout_height") ?? WrapContent;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m) SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                if (attrs is AndroidStandIn.AttributeSet a)
                {
                    int m = a.GetDimension("layout_margin", -1);
                    if (m >= 0) SetMargins(m, m, m, m);
                    else SetMargins(a.GetDimension("layout_marginLeft", 0), a.GetDimension("layout_marginTop", 0), a.GetDimension("layout_marginRight", 0), a.GetDimension("layout_marginBottom", 0));
                }
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public class Window : Java.Lang.Object
    {
        readonly DecorViewLayout _decor;

        public Window(Context context) { Context = context; _decor = new DecorViewLayout(context); }
        public Context Context { get; }
        public View DecorView { get { return _decor; } }
        public WindowManagerFlags Flags { get; private set; }
        public Color StatusBarColor { get; private set; }

        /// <summary>
        /// This always returns true and changes nothing; on Android it can return false for an
        /// unsupported feature and throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) { return true; }
        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
        public void ClearFlags(WindowManagerFlags flags) { Flags &= ~flags; }
        public void SetStatusBarColor(Color color) { StatusBarColor = color; }
        /// <summary>
        /// The mode is dropped here; on Android it sets how the window resizes or pans for the
        /// keyboard and whether the keyboard shows.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }

        internal void SetContentView(int layoutResID, Context context)
        {
            _decor.RemoveAllViews();
            AndroidStandIn.Inflater.Inflate(context, layoutResID, _decor, true);
        }

        internal void SetContentView(View view)
        {
            _decor.RemoveAllViews();
            _decor.AddView(view, view.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        /// <summary>The window's root: the size of the screen.</summary>
        internal sealed class DecorViewLayout : ViewGroup
        {
            internal readonly Android.OS.IBinder Token = new Android.OS.Binder();
            public DecorViewLayout(Context context) : base(context) { }
        }
    }

    [Flags] public enum SoftInput { AdjustResize = 16, AdjustPan = 32, StateHidden = 2, StateAlwaysHidden = 3 }

    /// <summary>Builds view trees from the app's layout XML (Resources/layout/NAME.xml).</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }
        public static LayoutInflater FromContext(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return AndroidStandIn.Inflater.Inflate(Context, resource, root, attachToRoot);
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();
        /// <summary>
        /// No keyboard is hidden or shown here, and the result only says whether a token or view
        /// was passed; Android's InputMethodManager hides or shows the soft keyboard and reports
        /// whether the request went through.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return windowToken != null; }
        public bool ShowSoftInput(Android.Views.View view, ShowFlags flags) { return view != null; }
    }
}

namespace AndroidStandIn
{
    /// <summary>Which view has the focus in each window.</summary>
    public static class Focus
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Android.Views.View, Android.Views.View[]> _focused = new System.Runtime.CompilerServices.ConditionalWeakTable<Android.Views.View, Android.Views.View[]>();

        public static Android.Views.View Current(Android.Views.View root)
        {
            return _focused.TryGetValue(root, out var f) ? f[0] : null;
        }

        internal static void Set(Android.Views.View root, Android.Views.View view)
        {
            var box = _focused.GetValue(root, _ => new Android.Views.View[1]);
            var old = box[0];
            if (old == view) return;
            box[0] = view;
            old?.OnFocusChanged(false);
            view?.OnFocusChanged(true);
        }
    }
}
