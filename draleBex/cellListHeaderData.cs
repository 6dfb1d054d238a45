/*
 * Shows a list header row with an icon and a bold title. cellListHeaderData keeps the bitmap and
 * the text. GetHolder inflates cellListHeaderLayout into a cellListHeaderHolder, and
 * BindDataForHolder copies both values into the views that holder cached. The holder positions its
 * views through a ControlsManager, then sizes the title from the grid height.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using x_Android;
using x_AndroidViews;
using static x_Android.ControlsManager;

namespace draleBex
{

    public class cellListHeaderData : AbstractCellData
    {
        Bitmap _icon;
        string _header;

        Fragment _ParentFragmetn;


        public cellListHeaderData(Fragment parentFragmetn, Android.Graphics.Bitmap icon, string header)
        {
            _ParentFragmetn = parentFragmetn; 
            _icon = icon;
            _header = header;
        }
        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            // Records the row view before the type check, so it is updated even for a holder of
            // another type.
            this.ItemView = holder.ItemView;

            var holderObj = holder as cellListHeaderHolder;

            if (holderObj == null)
            {
                return;
            }

            holderObj.Icon.SetImageBitmap(_icon);
            holderObj.Header.Text = _header;

        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var row = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.cellListHeaderLayout, parent, false);

            // The click callback is dropped, and the holder gets a null listener.
            return new cellListHeaderHolder(_ParentFragmetn, row, null, gridLayout);
        }

        public override void Dispose()
        {
            // Disposes the header icon, then requests an immediate garbage collection.
            _icon.Dispose();
            System.GC.Collect();
        }
    }

    public class cellListHeaderHolder : AbstractCellHolder
    {
        Fragment _ParentFragmetn;
        View _view;

        public ImageView Icon { get; set; }
        public TextView Header { get; set; }

        public override ControlsManager _controlManager { get; set; }

        public cellListHeaderHolder(Fragment parentFragmetn, View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            _ParentFragmetn = parentFragmetn;
            _controlManager = new ControlsManager(gridLayout);

            _view = itemView;
            addControls();
            // setMembers must run before setFonts, which dereferences Header.
            setMembers();
            setFonts();
        }

        void addControls()
        {
            //base_view
            _controlManager.Add(1, 1, 12, 2, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellHeaderLayout_base_base));

            //container_top
            _controlManager.Add(1, 1, 12, 0.18, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellHeaderLayout_container_top));

            //Icon
            _controlManager.Add(7, 1.87, 1.2, eLayoutOptions.matchHeight_onlyWidth, _view.FindViewById(Resource.Id.cellHeaderLayout_icon));

            //Title
            _controlManager.Add(7, 2.50, 11, 0.35, eLayoutOptions.wrapContent, _view.FindViewById(Resource.Id.cellHeaderLayout_header));

            //head line
            _controlManager.Add(1.5, 2.97, 11, 0.03, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellHeaderLayout_border_bottom));
        }

        void setFonts()
        {
            var fontBold = Typeface.CreateFromAsset(_ParentFragmetn.Resources.Assets, "font_bold.ttf");
            // Only the header gets a font. It is found by resource id, since no control here was
            // registered with a tag.
            _controlManager.SetFont(_controlManager[Resource.Id.cellHeaderLayout_header], fontBold);

            // The size is 0.29 span of grid height, applied in raw pixels. Font padding is removed
            // so the line height follows that size.
            float labelHeight = _controlManager.heightBySpan(0.29);
            Header.SetIncludeFontPadding(false);
            Header.SetTextSize(Android.Util.ComplexUnitType.Px, labelHeight);
        }

        void setMembers()
        {
            Icon = _view.FindViewById<ImageView>(Resource.Id.cellHeaderLayout_icon);
            Header = _view.FindViewById<TextView>(Resource.Id.cellHeaderLayout_header);
        }
    }
}
