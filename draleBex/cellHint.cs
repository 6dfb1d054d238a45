/*
 * Shows a hint row whose arrangement depends on whether an icon was supplied. cellHint stores the
 * hint text, an optional icon and two colors. GetHolder inflates cellHintLayout and builds a
 * cellHintHolder, passing Icon != null as the full-separator flag. With the flag set, the holder
 * shows the container, keeps a minimum row height and gives the image explicit margins. Without
 * it, the image is registered with zero arguments and the container is gone. BindDataForHolder
 * writes the text, icon and colors into views the holder looked up through its ControlsManager.
 */
using System;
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
    public class cellHint : AbstractCellData
    {
        public string HintText { get; set; }
        public Bitmap Icon { get; set; }
        public Color DividerColor { get; set; }
        public Color BackgroundColor { get; set; }

        public Fragment ParentFragment { get; set; }

        /// <summary>
        /// cellColor becomes BackgroundColor. icon may be null, which selects the compact
        /// arrangement in GetHolder.
        /// </summary>
        public cellHint(Fragment parentFragment, string hintText, Bitmap icon, Color cellColor, Color dividerColor)
        {
            HintText = hintText;
            Icon = icon;
            BackgroundColor = cellColor;
            DividerColor = dividerColor;
            ParentFragment = parentFragment;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            var holderObj = holder as cellHintHolder;

            if (holderObj == null)
            {
                return;
            }

            holderObj.Header.Text = HintText;
            holderObj.Icon.SetImageBitmap(Icon);
            // Both colors are reapplied on every bind, so a reused holder does not keep another
            // hint's colors.
            holderObj.CellLayout.SetBackgroundColor(BackgroundColor);
            holderObj.Divider.SetBackgroundColor(DividerColor);
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellHintLayout, parent, false);

            // The arrangement is fixed when the holder is created. Binding never changes it, so a
            // holder keeps the variant chosen by the cell that built it.
            var isFullSeperator = (Icon != null);
            return new cellHintHolder(ParentFragment, row, OnClick, gridLayout, isFullSeperator);
        }

        public override void Dispose()
        {
            Icon?.Dispose();
            System.GC.Collect();
        }
    }

    public class cellHintHolder : AbstractCellHolder
    {
        bool _showFullSeperator;
        public Fragment _ParentFragmetn;

        public TextView Header { get; private set; }

        public ImageView Icon { get; private set; }
        public TextView Divider { get; set; }
        public View CellLayout { get; set; }

        Action<int> Listener { get; set; }

        public override ControlsManager _controlManager { get; set; }

        public cellHintHolder(Fragment parentFragment, View itemView, Action<int> listener, GridManager gridLayout, bool showFullSeperator) : base(itemView, listener, gridLayout)
        {
            _controlManager = new ControlsManager(gridLayout);

            _ParentFragmetn = parentFragment;

            _showFullSeperator = showFullSeperator;
            Listener = listener;
            // addControls must come before setFonts, which fonts every registered control. It must
            // also come before assingProperties, which looks the views up through the
            // ControlsManager.
            addControls();
            setFonts();
            assingProperties();
        }

        void addControls()
        {
            //cellLayout
            _controlManager.Add(1, 1, 12, 1.5, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_base));
            // Right after the base view is registered, its height is replaced with WrapContent so
            // the row can grow with its content.
            _controlManager[Resource.Id.cellHintLayout_base].LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;


            //horizontal_line
            _controlManager.Add(0, 0, 0, 0, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_line_horizontal));

            //container
            _controlManager.Add(1, 1, 12, 0.42, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_container));

            // In the full variant, heightBySpan(1.5) becomes the row's minimum height despite
            // WrapContent, and the container is shown. The image is placed 0.3 span from the top
            // and 0.5 span from the left.
            if (_showFullSeperator)
            {
                _controlManager[Resource.Id.cellHintLayout_base].SetMinimumHeight(_controlManager.heightBySpan(1.5));
                _controlManager.Add(1.5, 1, 10, 0.01, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_thumb_line_top));
                _controlManager.Add(3.7, 1.57, 9, 1, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_label));
                _controlManager.TextView(Resource.Id.cellHintLayout_container).Visibility = ViewStates.Visible;
                _controlManager.Add(1.3, 1.5, 2, 123, 118, ItemView.FindViewById(Resource.Id.cellHintLayout_imageView));
                // The cast expects the image view's parent to be a RelativeLayout. Assigning the
                // params back makes the view pick up the new margins.
                var cellHintLayout_imageViewParams = (_controlManager[Resource.Id.cellHintLayout_imageView].LayoutParameters as RelativeLayout.LayoutParams);
                cellHintLayout_imageViewParams.TopMargin = _controlManager.heightBySpan(0.3);
                cellHintLayout_imageViewParams.LeftMargin = _controlManager.widthBySpan(0.5);
                _controlManager[Resource.Id.cellHintLayout_imageView].LayoutParameters = cellHintLayout_imageViewParams;
            }
            else
            {
                //thumb_line
                _controlManager.Add(3.7, 1, 10, 0.01, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_thumb_line_top));

                //header
                _controlManager.Add(3.7, 1.15, 9, 1, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_label));

                // Gone rather than Invisible, so the container takes no space in the compact row.
                _controlManager.TextView(Resource.Id.cellHintLayout_container).Visibility = ViewStates.Gone;
                //icon
                _controlManager.Add(0, 0, 0, 0, eLayoutOptions.matchParent, ItemView.FindViewById(Resource.Id.cellHintLayout_imageView));
            }

            // In both variants the label wraps its text and keeps 0.15 span of space below it.
            _controlManager[Resource.Id.cellHintLayout_label].LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;
            var cellHintLayout_headerParams = (_controlManager[Resource.Id.cellHintLayout_label].LayoutParameters as RelativeLayout.LayoutParams);
            cellHintLayout_headerParams.BottomMargin = _controlManager.heightBySpan(0.15);
            _controlManager[Resource.Id.cellHintLayout_label].LayoutParameters = cellHintLayout_headerParams;
        }

        void setFonts()
        {
            var fontRegular = Typeface.CreateFromAsset(_ParentFragmetn.Resources.Assets, "font_regular.ttf");

            // Every registered control is passed to SetFont with the regular font, so this row
            // needs no tags.
            foreach (var item in _controlManager.Controls)
            {
                _controlManager.SetFont(item.Value, fontRegular);
            }
        }

        void assingProperties()
        {
            // Views come from the ControlsManager rather than FindViewById. The divider is the top
            // thumb line, looked up as a TextView.
            Header = _controlManager.TextView(Resource.Id.cellHintLayout_label);
            Icon = _controlManager.ImageView(Resource.Id.cellHintLayout_imageView);
            Divider = _controlManager.TextView(Resource.Id.cellHintLayout_thumb_line_top);
            CellLayout = _controlManager[Resource.Id.cellHintLayout_base];
        }
    }
}
