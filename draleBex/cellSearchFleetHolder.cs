/*
 * Binds one fleet node of the shared tree to a row of the search list and keeps its unit counts
 * current while the row lives. The constructor lays out, colors and fills the row's fixed controls
 * once through a ControlsManager on the app's layout grid. It then subscribes to the row's click
 * and to webAPIManager.UpdatedSearch. SetData is called on each bind and records the node's ID.
 * The click handler forwards that ID to Clicked listeners, and the update handler compares it with
 * each event's ID before re-reading the node from pelrivanTreeManager.TreeDict. Dispose removes
 * the UpdatedSearch handler.
 */
using System;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_commonOTOTOiOS;

namespace draleBex
{
    /// <summary>
    /// View holder for one fleet row of the search list: the fleet's name with the search text
    /// highlighted, its collapse state and the counts of its active, off, idle and disconnected
    /// units.
    /// </summary>
    public class cellSearchFleetHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check when nothing is
        /// attached; the sender is null and the holder itself travels in the event args.
        /// </summary>
        public event EventHandler<viewSearchAdpterEventArgs> Clicked = delegate { };
        /// <summary>
        /// Lookups by resource ID through this manager work only for views registered in
        /// initControls.
        /// </summary>
        ControlsManager _controlManager;
        View _view;

        /// <summary>
        /// Font tags: every control added with a tag gets that tag's typeface in initFonts.
        /// </summary>
        const string tagName_Bold = "bold";
        const string tagName_Regular = "regular";

        /// <summary>
        /// Empty until SetData runs; clicks and count updates are ignored while it stays empty.
        /// </summary>
        string _id = string.Empty;

        /// <summary>
        /// The init steps run in this order because initFunctions, initFonts and initBitmaps look
        /// controls up in _controlManager, which initControls fills first.
        /// </summary>
        public cellSearchFleetHolder(View itemView) : base(itemView)
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _view = itemView;

            initControls();
            initFunctions();
            initFonts();
            initBitmaps();

            ItemView.Click += ItemView_Click;
            // The subscription stays until Dispose removes it, so an undisposed holder keeps
            // receiving updates for whatever ID it was last bound to.
            webAPIManager.UpdatedSearch += WebAPIManager_UpdatedSearch;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            webAPIManager.UpdatedSearch -= WebAPIManager_UpdatedSearch;
        }

        /// <summary>
        /// UpdateSearch replaces the node's AssetsCount before raising the event, so the counts
        /// are read again from the tree.
        /// </summary>
        void WebAPIManager_UpdatedSearch(object sender, UpdateSearchEventArgs e)
        {
            // Every fleet and group holder receives every update; only the one bound to the
            // updated node's ID refreshes. Before SetData, _id is empty and matches only an empty
            // event ID.
            if (_id == e.ID)
            {
                treeNode item = null;
                // A node that is no longer in the tree leaves the shown counts unchanged.
                if (pelrivanTreeManager.TreeDict.TryGetValue(_id, out item))
                {
                    // The tree stores treeNode, so the entry is cast back to collapsableNode to
                    // reach its AssetsCount.
                    SetCounts(item as collapsableNode);
                }
            }
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // A click that arrives before any SetData call is dropped.
            if (!string.IsNullOrEmpty(_id))
            {
                // The ID plus the row type fleet let one listener serve fleet and group rows
                // alike.
                Clicked(null, new viewSearchAdpterEventArgs(_id, eCellSearchType.fleet, this));
            }
        }

        /// <summary>
        /// Runs on each bind, so a recycled holder overwrites the previous node's name, icon, ID
        /// and counts.
        /// </summary>
        public void SetData(collapsableNode node)
        {
            // The text is stored as a Spannable, so the marks getHighlightedSubString sets around
            // the current query survive in the TextView.
            ItemView.FindViewById<TextView>(Resource.Id.cellFleet_Header).SetText(sTypeface.getHighlightedSubString(node.Name, viewSearch.CurrentQuery), TextView.BufferType.Spannable);

            // Updated before any later UpdatedSearch can arrive, so refreshes after this bind
            // target the new node, not the one shown before.
            _id = node.GetID();

            // A collapsed fleet offers to expand, an expanded one to collapse.
            ItemView.FindViewById<ImageView>(Resource.Id.cellFleet_collapseCell).SetImageBitmap(node.IsCollapsed ? sBitmap.img_expand_cell : sBitmap.img_collapse_cell);

            // The first display uses the bound node's own counts; later refreshes read the node
            // again from the tree.
            SetCounts(node);
        }

        /// <summary>
        /// Writes the four AssetsCount fields into their TextViews, each as a plain number.
        /// </summary>
        void SetCounts(collapsableNode node)
        {
            ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtOnUnitsCounts).Text = node.AssetsCount.ActiveCount.ToString();
            ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtOffUnitsCount).Text = node.AssetsCount.OffCount.ToString();
            ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtIdleUnitsCount).Text = node.AssetsCount.IdleCount.ToString();
            ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtDisconnectedUnitsCount).Text = node.AssetsCount.DisconnectedCount.ToString();
        }

        #region inital
        /// <summary>
        /// Each Add registers the view under its resource ID with its slot from sLayout; text views
        /// also get a font tag.
        /// </summary>
        void initControls()
        {
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_Layout), sLayout.cellFleet_Layout);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_liveBackground), sLayout.cellFleet_liveBackground);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_paddingRounded), sLayout.cellFleet_paddingRounded);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_paddingBackground), sLayout.cellFleet_paddingBackground);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_verticalTreeLine), sLayout.cellFleet_verticalTreeLine);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_collapseCell), sLayout.cellFleet_collapseCell);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_Header), sLayout.cellFleet_Header, tagName_Bold);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_onUnitsIcon), sLayout.cellFleet_onUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_txtOnUnitsCounts), sLayout.cellFleet_txtOnUnitsCounts, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_offUnitsIcon), sLayout.cellFleet_offUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_txtOffUnitsCount), sLayout.cellFleet_txtOffUnitsCount, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_idleUnitsIcon), sLayout.cellFleet_idleUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_txtIdleUnitsCount), sLayout.cellFleet_txtIdleUnitsCount, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_disconnectedUnitsIcon), sLayout.cellFleet_disconnectedUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellFleet_txtDisconnectedUnitsCount), sLayout.cellFleet_txtDisconnectedUnitsCount, tagName_Regular);
        }

        /// <summary>
        /// The live background and the padding corner are rounded rectangles whose corner radius is
        /// half a grid span's width (widthBySpan(0.5)).
        /// </summary>
        void initFunctions()
        {
            _controlManager[Resource.Id.cellFleet_Layout].SetBackgroundColor(sColor.talnotec_backgoundGrey);
            var roundedShape = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            roundedShape.SetCornerRadius(_controlManager.widthBySpan(0.5));
            _controlManager[Resource.Id.cellFleet_liveBackground].Background = roundedShape;
            var paddedCornerShape = clsSystem.getRectangleBackground(sColor.talnotec_darkGreen, sColor.talnotec_darkGreen);
            paddedCornerShape.SetCornerRadius(_controlManager.widthBySpan(0.5));
            _controlManager[Resource.Id.cellFleet_paddingRounded].Background = paddedCornerShape;
            _controlManager[Resource.Id.cellFleet_paddingBackground].SetBackgroundColor(sColor.my_white);
            _controlManager[Resource.Id.cellFleet_verticalTreeLine].SetBackgroundColor(sColor.talnotec_treeLine);
        }

        /// <summary>
        /// ComplexUnitType.Px makes SetTextSize take the sTypeface size as raw pixels, with no
        /// scaling for density or font settings.
        /// </summary>
        void initFonts()
        {
            _controlManager.SetFont(tagName_Bold, sTypeface.FontBold);
            _controlManager.SetFont(tagName_Regular, sTypeface.FontRegular);

            _controlManager.TextView(Resource.Id.cellFleet_Header).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellFleet_txtOnUnitsCounts).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellFleet_txtOffUnitsCount).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellFleet_txtIdleUnitsCount).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellFleet_txtDisconnectedUnitsCount).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
        }

        /// <summary>
        /// The four status icons are the same on every fleet row; only the counts beside them
        /// change with data.
        /// </summary>
        void initBitmaps()
        {
            _controlManager.ImageView(Resource.Id.cellFleet_onUnitsIcon).SetImageBitmap(sBitmap.img_search_on_icon);
            _controlManager.ImageView(Resource.Id.cellFleet_offUnitsIcon).SetImageBitmap(sBitmap.img_search_off_icon);
            _controlManager.ImageView(Resource.Id.cellFleet_idleUnitsIcon).SetImageBitmap(sBitmap.img_search_idle_icon);
            _controlManager.ImageView(Resource.Id.cellFleet_disconnectedUnitsIcon).SetImageBitmap(sBitmap.img_search_disconnected_icon);
        }
        #endregion
    }
}
