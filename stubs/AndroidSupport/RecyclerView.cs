// Stand-in for the Android Support library v7 RecyclerView (Android.Support.V7.Widget.RecyclerView with its
// Adapter, ViewHolder and LayoutManager, and LinearLayoutManager): holders are created and bound for the rows
// that fit in the list's height, recycled by view type, rebound on Notify*, and scrolled by ScrollToPosition.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;
    using ViewGroup = Android.Views.ViewGroup;

    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        Adapter _adapter;
        LayoutManager _layout;
        bool _layoutPosted;
        readonly List<ViewHolder> _shown = new List<ViewHolder>();
        readonly Dictionary<int, Stack<ViewHolder>> _pool = new Dictionary<int, Stack<ViewHolder>>();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool NestedScrollingEnabled { get; set; } = true;

        public void SetLayoutManager(LayoutManager layout)
        {
            if (_layout != null) _layout.Owner = null;
            _layout = layout;
            // Nothing stops a layout manager being given to a second list here: Owner simply
            // moves, and the first list keeps using it. The support library throws when the layout
            // manager is already attached to another RecyclerView.
            if (layout != null) layout.Owner = this;
            RequestRecyclerLayout();
        }

        public void SetAdapter(Adapter adapter)
        {
            var old = _adapter;
            if (old != null)
            {
                old.Observers.Remove(this);
                old.OnDetachedFromRecyclerView(this);
            }
            // A new adapter starts from the top with no holders of the old one.
            foreach (var h in _shown) { RemoveView(h.ItemView); h.LayoutPosition = NoPosition; }
            _shown.Clear();
            _pool.Clear();
            _adapter = adapter;
            if (adapter != null) adapter.Observers.Add(this);
            if (_layout != null) _layout.ResetAnchor();
            RequestRecyclerLayout();
        }

        public Adapter GetAdapter() { return _adapter; }

        public void ScrollToPosition(int position) { _layout?.ScrollToPosition(position); }

        /// <summary>Rows are (re)laid out at the next layout pass on the UI thread, as on a phone.</summary>
        internal void RequestRecyclerLayout()
        {
            if (_layoutPosted) return;
            _layoutPosted = true;
            AndroidStandIn.MainThread.Post(() => { _layoutPosted = false; LayoutRows(); });
        }

        internal IList<ViewHolder> Shown { get { return _shown; } }

        internal void ItemsInserted(int start, int count)
        {
            foreach (var h in _shown) if (h.LayoutPosition >= start) h.LayoutPosition += count;
            _layout?.ItemsInserted(start, count);
            RequestRecyclerLayout();
        }

        internal void ItemsRemoved(int start, int count)
        {
            foreach (var h in _shown)
            {
                if (h.LayoutPosition >= start + count) h.LayoutPosition -= count;
                else if (h.LayoutPosition >= start) { h.LayoutPosition = NoPosition; h.Valid = false; }
            }
            _layout?.ItemsRemoved(start, count);
            RequestRecyclerLayout();
        }

        internal void DataSetChanged()
        {
            foreach (var h in _shown) h.Valid = false;
            RequestRecyclerLayout();
        }

        /// <summary>One layout pass: the rows from the layout manager's anchor down to the list's height get a bound holder each.</summary>
        void LayoutRows()
        {
            if (_layout == null) return;
            int oldFirst = _shown.Count > 0 ? _shown[0].LayoutPosition : NoPosition;
            int oldLast = _shown.Count > 0 ? _shown[_shown.Count - 1].LayoutPosition : NoPosition;
            var oldHeights = _shown.Where(h => h.LayoutPosition != NoPosition).ToDictionary(h => h.LayoutPosition, h => _layout.Extent(h.ItemView));

            var scrap = new List<ViewHolder>(_shown);
            foreach (var h in _shown) RemoveView(h.ItemView);
            _shown.Clear();

            int count = _adapter == null ? 0 : _adapter.ItemCount;
            if (count > 0)
            {
                int space = _layout.Space(this);
                var rows = new LinkedList<ViewHolder>();
                int used = 0;
                int target = Math.Max(0, Math.Min(count - 1, _layout.AnchorPosition));
                if (_layout.AnchorAtEnd)
                {
                    // The anchor row sits at the bottom edge; rows above it fill the space.
                    for (int p = target; p >= 0 && (used < space || p == target); p--) { var h = Obtain(p, scrap); rows.AddFirst(h); used += _layout.Extent(h.ItemView); }
                    for (int p = target + 1; p < count && used < space; p++) { var h = Obtain(p, scrap); rows.AddLast(h); used += _layout.Extent(h.ItemView); }
                }
                else
                {
                    for (int p = target; p < count && (used < space || p == target); p++) { var h = Obtain(p, scrap); rows.AddLast(h); used += _layout.Extent(h.ItemView); }
                    // At the end of the list the rows before the anchor fill what is left, as a list cannot scroll past its end.
                    for (int p = target - 1; p >= 0 && used < space; p--) { var h = Obtain(p, scrap); rows.AddFirst(h); used += _layout.Extent(h.ItemView); }
                }
                foreach (var h in rows) { _shown.Add(h); AddView(h.ItemView); }
                _layout.AnchorPosition = _shown[0].LayoutPosition;
                _layout.AnchorAtEnd = false;
            }
            foreach (var h in scrap) Recycle(h);

            int first = _shown.Count > 0 ? _shown[0].LayoutPosition : NoPosition;
            int last = _shown.Count > 0 ? _shown[_shown.Count - 1].LayoutPosition : NoPosition;
            if (first != oldFirst || last != oldLast)
            {
                // As RecyclerView.dispatchOnScrolled: a change of the visible rows is reported as a scroll (scroll values stay 0).
                if (NestedScrollingEnabled && oldFirst != NoPosition && first != NoPosition && first != oldFirst)
                {
                    int dy = 0;
                    for (int p = Math.Min(first, oldFirst); p < Math.Max(first, oldFirst); p++)
                        dy += oldHeights.TryGetValue(p, out var hgt) ? hgt : (_shown.FirstOrDefault(x => x.LayoutPosition == p) is ViewHolder s ? _layout.Extent(s.ItemView) : 0);
                    AndroidStandIn.SupportStandIn.NestedScroll(this, first > oldFirst ? dy : -dy);
                }
                OnScrollChanged(ScrollX, ScrollY, ScrollX, ScrollY);
            }
        }

        ViewHolder Obtain(int position, List<ViewHolder> scrap)
        {
            int type = _adapter.GetItemViewType(position);
            var holder = scrap.FirstOrDefault(h => h.LayoutPosition == position && h.ItemViewType == type);
            if (holder != null)
            {
                scrap.Remove(holder);
                if (!holder.Valid) Bind(holder, position);
                return holder;
            }
            if (_pool.TryGetValue(type, out var stack) && stack.Count > 0) holder = stack.Pop();
            else
            {
                holder = _adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
            }
            Bind(holder, position);
            return holder;
        }

        void Bind(ViewHolder holder, int position)
        {
            holder.LayoutPosition = position;
            _adapter.OnBindViewHolder(holder, position);
            holder.Valid = true;
        }

        void Recycle(ViewHolder holder)
        {
            holder.LayoutPosition = NoPosition;
            holder.Valid = false;
            if (!_pool.TryGetValue(holder.ItemViewType, out var stack)) _pool[holder.ItemViewType] = stack = new Stack<ViewHolder>();
            if (stack.Count < 5) stack.Push(holder);
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new List<RecyclerView>();

            protected Adapter() { }

            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) { return 0; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView) { }

            public void NotifyDataSetChanged() { foreach (var r in Observers.ToList()) r.DataSetChanged(); }
            public void NotifyItemRangeInserted(int positionStart, int itemCount) { foreach (var r in Observers.ToList()) r.ItemsInserted(positionStart, itemCount); }
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) { foreach (var r in Observers.ToList()) r.ItemsRemoved(positionStart, itemCount); }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            internal bool Valid;

            protected ViewHolder(View itemView)
            {
                if (itemView == null) throw new ArgumentException("itemView may not be null");
                ItemView = itemView;
            }

            public View ItemView { get; }
            public int ItemViewType { get; internal set; }
            public int LayoutPosition { get; internal set; } = NoPosition;

            /// <summary>The row's position in the adapter, or NoPosition while it is not bound to one.</summary>
            public int AdapterPosition { get { return Valid ? LayoutPosition : NoPosition; } }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Owner;
            internal int AnchorPosition;
            internal bool AnchorAtEnd;

            /// <summary>
            /// This defaults to false in this stub, also for LinearLayoutManager, whose support
            /// library version has auto-measure on by default.
            /// </summary>
            public bool AutoMeasureEnabled { get; set; }

            internal void ResetAnchor() { AnchorPosition = 0; AnchorAtEnd = false; }

            // The first row shown stays the first row shown when rows are inserted or removed before it.
            internal void ItemsInserted(int start, int count) { if (start <= AnchorPosition) AnchorPosition += count; }
            internal void ItemsRemoved(int start, int count)
            {
                if (AnchorPosition >= start + count) AnchorPosition -= count;
                else if (AnchorPosition >= start) AnchorPosition = start;
            }

            /// <summary>The size of a row along the scroll direction.</summary>
            internal abstract int Extent(View row);
            /// <summary>The room for rows along the scroll direction.</summary>
            internal abstract int Space(RecyclerView list);

            public virtual void ScrollToPosition(int position)
            {
                if (Owner == null) { AnchorPosition = position; return; }
                var shown = Owner.Shown;
                int first = shown.Count > 0 ? shown[0].LayoutPosition : 0;
                int last = shown.Count > 0 ? shown[shown.Count - 1].LayoutPosition : -1;
                if (shown.Count == 0 || position < first) { AnchorPosition = position; AnchorAtEnd = false; }
                else if (position > last) { AnchorPosition = position; AnchorAtEnd = true; }
                else return;
                Owner.RequestRecyclerLayout();
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) { }

        /// <summary>
        /// Any value is accepted, and everything but Vertical is measured as horizontal; the
        /// support library throws for a value other than Horizontal or Vertical.
        /// </summary>
        public int Orientation { get; set; } = Vertical;

        public int FindFirstVisibleItemPosition()
        {
            var shown = Owner?.Shown;
            return shown == null || shown.Count == 0 ? RecyclerView.NoPosition : shown[0].LayoutPosition;
        }

        public int FindLastVisibleItemPosition()
        {
            var shown = Owner?.Shown;
            return shown == null || shown.Count == 0 ? RecyclerView.NoPosition : shown[shown.Count - 1].LayoutPosition;
        }

        internal override int Extent(View row)
        {
            // A row that matches its parent along the scroll direction is as long as the list's room, as RecyclerView measures it.
            var lp = row.LayoutParameters;
            if (lp != null && (Orientation == Vertical ? lp.Height : lp.Width) == ViewGroup.LayoutParams.MatchParent && Owner != null)
            {
                int space = Space(Owner);
                if (space != int.MaxValue) return space;
            }
            return Orientation == Vertical ? AndroidStandIn.SupportStandIn.Height(row) : AndroidStandIn.SupportStandIn.Width(row);
        }

        internal override int Space(RecyclerView list)
        {
            return AndroidStandIn.SupportStandIn.ListSpace(list, Orientation == Vertical, AutoMeasureEnabled);
        }
    }
}
