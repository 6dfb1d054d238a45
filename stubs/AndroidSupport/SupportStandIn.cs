// Stand-in helpers shared by the Support/Maps stand-ins (not an Android API): resource names for the screen print,
// row sizes for RecyclerView, and the nested scroll a list passes to its CoordinatorLayout.
using System;
using Android.Views;

namespace AndroidStandIn
{
    internal static class SupportStandIn
    {
        public static string IdName(int id) { return ResourceTable.NameOf(id) ?? id.ToString(); }

        public static string DrawableName(int id) { return ResourceTable.NameOf(id) ?? id.ToString(); }

        /// <summary>A row's height: its explicit height, else the height of its content (wrap), else one grid span of the screen.</summary>
        public static int Height(View v) { int h = Content(v, false, true); return h > 0 ? h : Device.ScreenHeight / 12; }
        public static int Width(View v) { int w = Content(v, true, true); return w > 0 ? w : Device.ScreenWidth / 12; }

        static int Content(View v, bool horizontal, bool row = false)
        {
            if (v.Visibility == ViewStates.Gone) return 0;
            var lp = v.LayoutParameters;
            int size = lp == null ? ViewGroup.LayoutParams.WrapContent : (horizontal ? lp.Width : lp.Height);
            if (size >= 0) return size;
            // Inside a content-sized row, a child that matches its parent adds nothing of its own.
            if (size == ViewGroup.LayoutParams.MatchParent && !row) return 0;
            if (!(v is ViewGroup g)) return 0;
            bool stacked = g is Android.Widget.LinearLayout ll && (ll.Orientation == Android.Widget.Orientation.Vertical) != horizontal;
            int total = 0;
            for (int i = 0; i < g.ChildCount; i++)
            {
                var c = g.GetChildAt(i);
                if (c.Visibility == ViewStates.Gone) continue;
                int extent = Content(c, horizontal);
                if (c.LayoutParameters is ViewGroup.MarginLayoutParams m)
                    extent += horizontal ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin;
                total = stacked ? total + extent : Math.Max(total, extent);
            }
            return total + (horizontal ? v.PaddingLeft + v.PaddingRight : v.PaddingTop + v.PaddingBottom);
        }

        /// <summary>The room a list has for rows: its laid-out size, unbounded when it wraps its content with auto-measure.</summary>
        public static int ListSpace(View list, bool vertical, bool autoMeasure)
        {
            var lp = list.LayoutParameters;
            int size = lp == null ? ViewGroup.LayoutParams.MatchParent : (vertical ? lp.Height : lp.Width);
            if (size == ViewGroup.LayoutParams.WrapContent && autoMeasure) return int.MaxValue;
            int room = vertical ? list.Height - list.PaddingTop - list.PaddingBottom : list.Width - list.PaddingLeft - list.PaddingRight;
            return room > 0 ? room : (vertical ? Device.ScreenHeight : Device.ScreenWidth);
        }

        /// <summary>Whether v is inside (or is) the given view.</summary>
        public static bool IsInside(View v, View ancestor)
        {
            for (var x = v; x != null; x = x.Parent as View) if (x == ancestor) return true;
            return false;
        }

        /// <summary>A nested scroll of dy pixels: the closest CoordinatorLayout above the list passes it to its app bars.</summary>
        public static void NestedScroll(View list, int dy)
        {
            for (var p = list.Parent as View; p != null; p = p.Parent as View)
            {
                if (p is Android.Support.Design.Widget.CoordinatorLayout c) { c.DispatchNestedScroll(list, dy); return; }
            }
        }

        /// <summary>The size of the view a map shows in (the screen when it has none).</summary>
        public static void ViewSize(View v, out int width, out int height)
        {
            width = v?.Width ?? 0;
            height = v?.Height ?? 0;
            if (width <= 0) width = Device.ScreenWidth;
            if (height <= 0) height = Device.ScreenHeight;
        }
    }
}
