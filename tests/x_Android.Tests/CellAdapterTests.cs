/*
 * Checks CellAdapter with a minimal cell type. Row builds a TextView holder, and when bound it
 * writes its Text and records the bound view in ItemView, so the test can tell which row was bound
 * at a position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using x_AndroidViews;
using Xunit;

namespace x_Android.Tests
{
    public class CellAdapterTests
    {
        class Holder : AbstractCellHolder
        {
            /// <summary>
            /// Holder adds nothing to AbstractCellHolder and exists only to make it constructible.
            /// </summary>
            public Holder(View itemView, Action<int> listener, GridManager grid) : base(itemView, listener, grid) { }
        }

        class Row : AbstractCellData
        {
            public string Text;
            public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
            {
                return new Holder(new TextView(parent.Context), OnClick, gridLayout);
            }
            public override void BindDataForHolder(RecyclerView.ViewHolder holder)
            {
                // Recording ItemView shows that binding position 1 reached the second row and no
                // other.
                ItemView = holder.ItemView;
                ((TextView)holder.ItemView).Text = Text;
            }
            public override void Dispose() { }
        }

        [Fact]
        public void EachRowBuildsAndBindsItsOwnHolder()
        {
            var rows = new List<AbstractCellData> { new Row { Text = "a" }, new Row { Text = "b" } };
            var adapter = new CellAdapter(rows, new GridManager(12, 12, 1080, 1740));
            var parent = new RelativeLayout(new Activity());

            Assert.Equal(2, adapter.ItemCount);
            var holder = adapter.OnCreateViewHolder(parent, adapter.GetItemViewType(1));
            adapter.OnBindViewHolder(holder, 1);
            Assert.Equal("b", ((TextView)holder.ItemView).Text);
            Assert.Same(holder.ItemView, rows[1].ItemView);
            // Row 0 was never bound, so its ItemView stays null.
            Assert.Null(rows[0].ItemView);
        }

        [Fact]
        public void HolderCallsItsListenerOnTap()
        {
            int? tapped = null;
            var view = new TextView(new Activity());
            // This holder belongs to no adapter, and its grid is null. The listener must receive
            // whatever AdapterPosition reports.
            var holder = new Holder(view, position => tapped = position, null);
            view.PerformClick();
            Assert.Equal(holder.AdapterPosition, tapped);
        }
    }
}
