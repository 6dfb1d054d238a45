// Stand-in for the Android Support Design and Percent libraries (Android.Support.Design.Widget: AppBarLayout
// with its Behavior and DragCallback, CoordinatorLayout with its LayoutParams, CollapsingToolbarLayout;
// Android.Support.Percent.PercentRelativeLayout).
using System;
using Android.Content;
using Android.Util;

namespace Android.Support.Design.Widget
{
    using View = Android.Views.View;
    using ViewGroup = Android.Views.ViewGroup;

    /// <summary>A layout whose children can react to each other's scrolling: a list scrolling under an AppBarLayout moves the bar.</summary>
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }
        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }

        public abstract class Behavior : Java.Lang.Object
        {
            protected Behavior() { }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }

            public CoordinatorLayout.Behavior Behavior { get; set; }
        }

        /// <summary>A nested scroll of dy pixels by a descendant that is not inside an app bar: the app bars take it first.</summary>
        internal void DispatchNestedScroll(View target, int dy)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i) is AppBarLayout bar && !AndroidStandIn.SupportStandIn.IsInside(target, bar))
                    bar.ScrollBy(dy);
            }
        }
    }

    /// <summary>A vertical bar that collapses (scrolls off) as the content under it in a CoordinatorLayout scrolls.</summary>
    public class AppBarLayout : Android.Widget.LinearLayout
    {
        int _offset;

        public AppBarLayout(Context context) : base(context) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class OffsetChangedEventArgs : EventArgs
        {
            public OffsetChangedEventArgs(AppBarLayout appBarLayout, int verticalOffset) { AppBarLayout = appBarLayout; VerticalOffset = verticalOffset; }
            public AppBarLayout AppBarLayout { get; }
            public int VerticalOffset { get; }
        }

        public event EventHandler<OffsetChangedEventArgs> OffsetChanged;

        /// <summary>How far the bar can scroll off: its height.</summary>
        public int TotalScrollRange { get { return Math.Max(0, AndroidStandIn.SupportStandIn.Height(this)); } }

        /// <summary>Content scrolled by dy (positive: up): the bar's offset follows within [-TotalScrollRange, 0].</summary>
        internal void ScrollBy(int dy)
        {
            int offset = Math.Max(-TotalScrollRange, Math.Min(0, _offset - dy));
            if (offset == _offset) return;
            _offset = offset;
            OffsetChanged?.Invoke(this, new OffsetChangedEventArgs(this, offset));
        }

        public new class Behavior : CoordinatorLayout.Behavior
        {
            DragCallback _dragCallback;

            public Behavior() { }

            /// <summary>Kept; it would decide whether a drag starting on the bar itself may move it (the device does no drags).</summary>
            public void SetDragCallback(DragCallback callback) { _dragCallback = callback; }

            public abstract class DragCallback : Java.Lang.Object
            {
                protected DragCallback() { }
                public abstract bool CanDrag(Java.Lang.Object appBarLayout);
            }
        }
    }

    public class CollapsingToolbarLayout : Android.Widget.FrameLayout
    {
        public CollapsingToolbarLayout(Context context) : base(context) { }
        public CollapsingToolbarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Support.Percent
{
    public class PercentRelativeLayout : Android.Widget.RelativeLayout
    {
        public PercentRelativeLayout(Context context) : base(context) { }
        public PercentRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
