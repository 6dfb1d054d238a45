// Stand-in for the Android Support library v4 views (Android.Support.V4.View, Android.Support.V4.Widget):
// ViewPager with its PagerAdapter, and NestedScrollView.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Support.V4.View
{
    using ViewGroup = Android.Views.ViewGroup;

    /// <summary>Supplies the pages of a ViewPager.</summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        public abstract int Count { get; }
        public virtual int GetItemPosition(Java.Lang.Object @object) { return PositionUnchanged; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) { return null; }

        internal abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        internal abstract void FinishUpdate(ViewGroup container);
    }

    /// <summary>Shows one page of its adapter at a time; the current page and one on each side are instantiated.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter _adapter;
        int _current;
        bool _populatePosted;
        readonly Dictionary<int, Java.Lang.Object> _items = new Dictionary<int, Java.Lang.Object>();

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
                _items.Clear();
                _current = 0;
                SchedulePopulate();
            }
        }

        public int CurrentItem { get { return _current; } set { SetCurrentItem(value, true); } }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count <= 0) return;
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            bool changed = item != _current;
            _current = item;
            if (changed) PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            SchedulePopulate();
        }

        /// <summary>Pages are made at the next layout pass, as on a phone.</summary>
        void SchedulePopulate()
        {
            if (_populatePosted) return;
            _populatePosted = true;
            AndroidStandIn.MainThread.Post(() => { _populatePosted = false; Populate(); });
        }

        /// <summary>A pager that is gone (or inside a gone view) is not laid out, so it makes no pages until it is shown.</summary>
        public override Android.Views.ViewStates Visibility
        {
            get { return base.Visibility; }
            set
            {
                base.Visibility = value;
                if (value != Android.Views.ViewStates.Gone && _adapter != null) SchedulePopulate();
            }
        }

        void Populate()
        {
            if (_adapter == null) return;
            for (Android.Views.View v = this; v != null; v = v.Parent as Android.Views.View)
                if (v.Visibility == Android.Views.ViewStates.Gone) return;
            int count = _adapter.Count;
            for (int i = Math.Max(0, _current - 1); i <= Math.Min(count - 1, _current + 1); i++)
                if (!_items.ContainsKey(i)) _items[i] = _adapter.InstantiateItem(this, i);
            _adapter.FinishUpdate(this);
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>A vertical scroll container that takes part in nested scrolling.</summary>
    public class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
