/*
 * Displays one alert row in a RecyclerView list. cellAlertData holds an icon bitmap plus date,
 * title, info and address strings. GetHolder inflates cellAlertLayout into a cellAlertHolder,
 * which lays out its child views through a ControlsManager built from the given GridManager, sets
 * fonts by tag and caches the views as properties. BindDataForHolder then copies the stored values
 * into those properties. The data object keeps its bitmap and disposes it in Dispose.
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
    public class cellAlertData : AbstractCellData
    {
        Bitmap _icon;
        string _date;
        string _info;
        string _address;
        /// <summary>
        /// Its assets supply the font files, and it is handed on to every holder this object
        /// creates.
        /// </summary>
        public Fragment _ParentFragmetn;

        public string Title { get; set; }

        public cellAlertData(Fragment parentFragmetn, Android.Graphics.Bitmap icon, string date, string title, string info, string address = "")
        {
            _icon = icon;
            _date = date;
            Title = title;
            _info = info;
            _address = address;
            _ParentFragmetn = parentFragmetn;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            // Records which row view last bound this item. It runs before the type check, so it is
            // updated even when the holder belongs to another cell type.
            this.ItemView = holder.ItemView;
            var holderObj = holder as cellAlertHolder;

            // A holder of another cell type is left untouched instead of throwing.
            if (holderObj == null)
            {
                return;
            }

            holderObj.Icon.SetImageBitmap(_icon);
            holderObj.Date.Text = _date;
            holderObj.Title.Text = Title;
            holderObj.Info.Text = _info;
            holderObj.Address.Text = _address;

        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellAlertLayout, parent, false);

            // No click callback is passed, so the base holder receives a null listener for rows of
            // this type.
            return new cellAlertHolder(_ParentFragmetn, row, null, gridLayout);
        }

        public override void Dispose()
        {
            // Disposes the bitmap this object was given, then requests an immediate garbage
            // collection.
            _icon.Dispose();
            System.GC.Collect();
        }
    }

    public class cellAlertHolder : AbstractCellHolder
    {
        Fragment _ParentFragmetn;
        View _view;

        public ImageView Icon { get; set; }
        public TextView Date { get; set; }
        public TextView Title { get; set; }
        public TextView Info { get; set; }
        public TextView Address{ get; set; }

        public override ControlsManager _controlManager { get; set; }

        public cellAlertHolder(Fragment parentFragmetn, View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            _controlManager = new ControlsManager(gridLayout);

            _ParentFragmetn = parentFragmetn;
            _view = itemView;
            // addControls must run before setFonts, because SetFont applies the fonts to the
            // controls registered under the "bold" and "regular" tags.
            addControls();
            setFonts();
            setProperties();
        }

        /// <summary>
        /// Registers each row view with the ControlsManager, which resolves the numeric arguments
        /// against the holder's GridManager. The trailing string is the font tag that setFonts
        /// uses. The icon goes through another overload that takes two trailing integers instead of
        /// a layout option.
        /// </summary>
        void addControls()
        {
            //base_view
            _controlManager.Add(1, 1, 12, 1.7, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellAlertLayout_base_base));

            //Icon
            _controlManager.Add(2.35, 1.35, 0.5, 26, 22, _view.FindViewById(Resource.Id.cellAlertLayout_icon));

            //Title
            _controlManager.Add(2.9, 1.20, 9.5, 0.50, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellAlertLayout_title), "bold");

            //Info
            _controlManager.Add(2.9, 1.60, 9.5, 0.30, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellAlertLayout_info), "regular");

            //Address
            _controlManager.Add(2.9, 1.89, 9.5, 0.35, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellAlertLayout_address), "regular");

            //Date
            _controlManager.Add(2.9, 2.25, 9.5, 0.30, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellAlertLayout_date), "regular");

            //head line
            _controlManager.Add(2.5, 2.67, 11, 0.03, eLayoutOptions.matchParent, _view.FindViewById(Resource.Id.cellAlertLayout_divider));
        }

        void setFonts()
        {
            // Both font files are loaded from the parent fragment's assets each time a holder is
            // built.
            var fontRegular = Typeface.CreateFromAsset(_ParentFragmetn.Resources.Assets, "font_regular.ttf");
            var fontBold = Typeface.CreateFromAsset(_ParentFragmetn.Resources.Assets, "font_bold.ttf");

            _controlManager.SetFont("bold", fontBold);
            _controlManager.SetFont("regular", fontRegular);
        }

        void setProperties()
        {
            Icon = _view.FindViewById<ImageView>(Resource.Id.cellAlertLayout_icon);
            Date = _view.FindViewById<TextView>(Resource.Id.cellAlertLayout_date);
            Title = _view.FindViewById<TextView>(Resource.Id.cellAlertLayout_title);
            Info = _view.FindViewById<TextView>(Resource.Id.cellAlertLayout_info);
            Address = _view.FindViewById<TextView>(Resource.Id.cellAlertLayout_address);

            // Without font padding, each line's height follows the pixel size set below. Address
            // keeps its default padding.
            Title.SetIncludeFontPadding(false);
            Info.SetIncludeFontPadding(false);
            Date.SetIncludeFontPadding(false);

            // Sizes are raw pixel values from sTypeface, so they do not follow the user's
            // font-scale setting.
            Title.SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            Info.SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight027);
            Address.SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight027);
            Date.SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight025);
        }
    }
}
