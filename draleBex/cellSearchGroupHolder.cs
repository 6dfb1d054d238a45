/*
 * Binds one group node of the shared tree to a row of the search list and refreshes its unit
 * counts when the service reports a change for it. The constructor sets up the row once:
 * initControls registers every view with a ControlsManager on the app's layout grid, and the
 * following steps color the backgrounds, set fonts and sizes, and put in the status icons.
 * SetData, called per bind, shows the name, collapse icon and counts and stores the node's ID. The
 * ID gates both clicks, which are passed on as group events, and UpdatedSearch events, which
 * re-read the node from pelrivanTreeManager.TreeDict. Dispose drops the UpdatedSearch handler.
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
    /// View holder for one group row of the search list: the group's name with the search text
    /// highlighted, its collapse state and the counts of its active, off, idle and disconnected
    /// units.
    /// </summary>
    public class cellSearchGroupHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Has an empty delegate attached from the start so it can be raised without a null check;
        /// listeners find the holder in the event args, not in the sender, which is null.
        /// </summary>
        public event EventHandler<viewSearchAdpterEventArgs> Clicked = delegate { };
        /// <summary>
        /// Holds the row's views keyed by resource ID; initFunctions, initFonts and initBitmaps
        /// find controls only if initControls registered them.
        /// </summary>
        ControlsManager _controlManager;
        View _view;

        /// <summary>
        /// Font tags given to the text views in initControls and resolved to typefaces in
        /// initFonts.
        /// </summary>
        const string tagName_Bold = "bold";
        const string tagName_Regular = "regular";

        /// <summary>
        /// Empty until SetData runs; clicks and count updates are ignored while it stays empty.
        /// </summary>
        string _id = string.Empty;

        /// <summary>
        /// The order of the init calls matters: every later step reads controls that initControls
        /// has added.
        /// </summary>
        public cellSearchGroupHolder(View itemView) : base(itemView)
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _view = itemView;

            initControls();
            initFunctions();
            initFonts();
            initBitmaps();

            ItemView.Click += ItemView_Click;
            // This handler stays attached until Dispose, so the holder keeps getting every search
            // update until then.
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
            // All search-row holders see every update; only the holder currently bound to that ID
            // redraws. An unbound holder has an empty _id and ignores every event with a non-empty
            // ID.
            if (_id == e.ID)
            {
                treeNode item = null;
                // When the ID has left the tree, the counts already shown stay as they are.
                if (pelrivanTreeManager.TreeDict.TryGetValue(_id, out item))
                {
                    // TreeDict holds treeNode values; this cast recovers the collapsableNode whose
                    // AssetsCount SetCounts shows.
                    SetCounts(item as collapsableNode);
                }
            }
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // Ignores clicks that arrive before the first SetData.
            if (!string.IsNullOrEmpty(_id))
            {
                // Tagged as a group row, so a listener shared with fleet rows can tell the two
                // apart.
                Clicked(null, new viewSearchAdpterEventArgs(_id, eCellSearchType.group, this));
            }
        }

        /// <summary>
        /// Called for each bind; a reused holder replaces the former node's name, icon, ID and
        /// counts here.
        /// </summary>
        public void SetData(collapsableNode node)
        {
            // Spannable keeps the highlight that getHighlightedSubString puts on
            // viewSearch.CurrentQuery inside the group's name.
            ItemView.FindViewById<TextView>(Resource.Id.cellGroup_Header).SetText(sTypeface.getHighlightedSubString(node.Name, viewSearch.CurrentQuery), TextView.BufferType.Spannable);

            // Switching the ID here redirects the UpdatedSearch filter to the newly bound node.
            _id = node.GetID();

            // A collapsed group offers to expand, an expanded one to collapse.
            ItemView.FindViewById<ImageView>(Resource.Id.cellGroup_collapseCell).SetImageBitmap(node.IsCollapsed ? sBitmap.img_expand_cell : sBitmap.img_collapse_cell);

            // Uses the node passed in; only later refreshes go through the tree lookup.
            SetCounts(node);
        }

        /// <summary>
        /// Shows the four AssetsCount fields, each converted to its decimal text.
        /// </summary>
        void SetCounts(collapsableNode node)
        {
            ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtOnUnitsCounts).Text = node.AssetsCount.ActiveCount.ToString();
            ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtOffUnitsCount).Text = node.AssetsCount.OffCount.ToString();
            ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtIdleUnitsCount).Text = node.AssetsCount.IdleCount.ToString();
            ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtDisconnectedUnitsCount).Text = node.AssetsCount.DisconnectedCount.ToString();
        }

        #region inital
        /// <summary>
        /// Registers each view with its sLayout slot; the header is tagged bold, the four counts
        /// regular.
        /// </summary>
        void initControls()
        {
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_Layout), sLayout.cellGroup_Layout);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_liveBackground), sLayout.cellGroup_liveBackground);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_paddingRounded), sLayout.cellGroup_paddingRounded);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_paddingBackground), sLayout.cellGroup_paddingBackground);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_verticalFleetTreeLine), sLayout.cellGroup_verticalFleetTreeLine);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_collapseCell), sLayout.cellGroup_collapseCell);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_Header), sLayout.cellGroup_Header, tagName_Bold);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_onUnitsIcon), sLayout.cellGroup_onUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_txtOnUnitsCounts), sLayout.cellGroup_txtOnUnitsCounts, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_offUnitsIcon), sLayout.cellGroup_offUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_txtOffUnitsCount), sLayout.cellGroup_txtOffUnitsCount, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_idleUnitsIcon), sLayout.cellGroup_idleUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_txtIdleUnitsCount), sLayout.cellGroup_txtIdleUnitsCount, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_disconnectedUnitsIcon), sLayout.cellGroup_disconnectedUnitsIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellGroup_txtDisconnectedUnitsCount), sLayout.cellGroup_txtDisconnectedUnitsCount, tagName_Regular);
        }

        /// <summary>
        /// Grey row background, white live area and dark-green padding corner, both corners rounded
        /// to half a grid span's width; the vertical fleet line gets the tree-line color.
        /// </summary>
        void initFunctions()
        {
            _controlManager[Resource.Id.cellGroup_Layout].SetBackgroundColor(sColor.talnotec_backgoundGrey);
            var roundedShape = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            roundedShape.SetCornerRadius(_controlManager.widthBySpan(0.5));
            _controlManager[Resource.Id.cellGroup_liveBackground].Background = roundedShape;
            var paddedCornerShape = clsSystem.getRectangleBackground(sColor.talnotec_darkGreen, sColor.talnotec_darkGreen);
            paddedCornerShape.SetCornerRadius(_controlManager.widthBySpan(0.5));
            _controlManager[Resource.Id.cellGroup_paddingRounded].Background = paddedCornerShape;
            _controlManager[Resource.Id.cellGroup_paddingBackground].SetBackgroundColor(sColor.my_white);
            _controlManager[Resource.Id.cellGroup_verticalFleetTreeLine].SetBackgroundColor(sColor.talnotec_treeLine);
        }

        /// <summary>
        /// Sizes are set in pixels (ComplexUnitType.Px), so the sTypeface value is used without
        /// density or font scaling.
        /// </summary>
        void initFonts()
        {
            _controlManager.SetFont(tagName_Bold, sTypeface.FontBold);
            _controlManager.SetFont(tagName_Regular, sTypeface.FontRegular);

            _controlManager.TextView(Resource.Id.cellGroup_Header).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellGroup_txtOnUnitsCounts).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellGroup_txtOffUnitsCount).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellGroup_txtIdleUnitsCount).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellGroup_txtDisconnectedUnitsCount).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
        }

        /// <summary>
        /// The status icons never change after construction; SetData and SetCounts only update
        /// text.
        /// </summary>
        void initBitmaps()
        {
            _controlManager.ImageView(Resource.Id.cellGroup_onUnitsIcon).SetImageBitmap(sBitmap.img_search_on_icon);
            _controlManager.ImageView(Resource.Id.cellGroup_offUnitsIcon).SetImageBitmap(sBitmap.img_search_off_icon);
            _controlManager.ImageView(Resource.Id.cellGroup_idleUnitsIcon).SetImageBitmap(sBitmap.img_search_idle_icon);
            _controlManager.ImageView(Resource.Id.cellGroup_disconnectedUnitsIcon).SetImageBitmap(sBitmap.img_search_disconnected_icon);
        }
        #endregion
    }
}
