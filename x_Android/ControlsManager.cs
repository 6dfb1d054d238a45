/*
 * Keeps a registry of views keyed by their Id and runs bulk operations over it. Views are
 * registered through the Add overloads; some only store the view, others first compute
 * RelativeLayout parameters from the GridManager given to the constructor, using a center point, a
 * square span or an image aspect ratio. Once views are registered, they can be fetched by Id with
 * a type check, or changed as a group by an Id list or by a tag string: font, text size, enabled
 * state, visibility, layout and animation. Only registered views are ever touched, and the
 * registry never adds views to a parent layout itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Support.Design.Widget;
using Android.Runtime;
using x_Android.ExtentionMethods;

namespace x_Android
{
    public class ControlsManager
    {
        /// <summary>
        /// Only the first six members are distinct values; every later name is an alias equal to
        /// one of them. So, for example, FILL behaves exactly like topLeftCorner and wrapContent
        /// exactly like center wherever an option is compared.
        /// </summary>
        public enum eLayoutOptions
        {
            center = 0,
            topLeftCorner,
            sizeByColumnSpan,
            sizeByRowSpan,
            topLeftSizeByRowSpan,
            topLeftSizeByColumnSpan,

            // Names the app uses, each placed like the option it stands for.
            FILL = topLeftCorner, eLocation = topLeftCorner, fixedSize = topLeftCorner, matchParent = topLeftCorner,
            span = topLeftCorner, ConstWidth = topLeftCorner, ConstHeight = topLeftCorner, eBottomRight = topLeftCorner,
            HorizontalCenter = center, wrapContent = center,
            HEIGHT_BASED_ON_AXIS_X = sizeByRowSpan, square = sizeByRowSpan, eSquare = sizeByRowSpan, eCenter = sizeByRowSpan,
            spanSquare = sizeByRowSpan, ConstAll = sizeByRowSpan, matchHeight_onlyWidth = sizeByRowSpan, fitLeftByRatio = sizeByRowSpan,
            fitRightByRatio = sizeByColumnSpan
        }
        /// <summary>
        /// Keyed by View.Id; a second view with an Id already present is not stored.
        /// </summary>
        Dictionary<int, View> _controls;
        /// <summary>
        /// Null when the parameterless constructor is used; the grid-based Add overloads then
        /// return null without registering the control.
        /// </summary>
        GridManager _gridManager;

        public int GridWidth { get { return _gridManager.Width; } }
        public int GridHeight { get { return _gridManager.Height; } }
        public Dictionary<int, View> Controls
        {
            get { return _controls; }
        }

        public View this[int controlID]
        {
            get { return this.GetContol(controlID); }
        }

        /// <summary>
        /// Uses the dictionary indexer, so an Id that was never registered throws
        /// KeyNotFoundException rather than returning null.
        /// </summary>
        public View GetContol(int controlId)
        {
            return _controls[controlId];
        }
        /// <summary>
        /// The typed getters return null only when the view exists but has another type. Because
        /// they test with "is", subclasses match too: TextView(id) also returns an EditText or a
        /// Button stored under that Id.
        /// </summary>
        public EditText EditText(int controlID)
        {
            if (!(GetContol(controlID) is EditText)) return null;
            return (EditText)GetContol(controlID);
        }
        public TextView TextView(int controlID)
        {
            if (!(GetContol(controlID) is TextView)) return null;
            return (TextView)GetContol(controlID);
        }
        public Switch Switch(int controlID)
        {
            if (!(GetContol(controlID) is Switch)) return null;
            return (Switch)GetContol(controlID);
        }
        public Button Button(int controlID)
        {
            if (!(GetContol(controlID) is Button)) return null;
            return (Button)GetContol(controlID);
        }
        public ImageButton ImageButton(int controlID)
        {
            if (!(GetContol(controlID) is ImageButton)) return null;
            return (ImageButton)GetContol(controlID);
        }
        public ImageView ImageView(int controlID)
        {
            if (!(GetContol(controlID) is ImageView)) return null;
            return (ImageView)GetContol(controlID);
        }
        public ListView ListView(int controlID)
        {
            if (!(GetContol(controlID) is ListView)) return null;
            return (ListView)GetContol(controlID);
        }
        public RecyclerView RecycleView(int controlID)
        {
            if (!(GetContol(controlID) is RecyclerView)) return null;
            return (RecyclerView)GetContol(controlID);
        }
        public Android.Support.V4.Widget.NestedScrollView NestedScrollView(int controlID)
        {
            if (!(GetContol(controlID) is Android.Support.V4.Widget.NestedScrollView)) return null;
            return (Android.Support.V4.Widget.NestedScrollView)GetContol(controlID);
        }
        public ToggleButton ToggleButton(int controlID)
        {
            if (!(GetContol(controlID) is ToggleButton)) return null;
            return (ToggleButton)GetContol(controlID);
        }
        public ViewPager ViewPager(int controlID)
        {
            if (!(GetContol(controlID) is ViewPager)) return null;
            return (ViewPager)GetContol(controlID);
        }
        public TextSwitcher TextSwitcher(int controlID)
        {
            if (!(GetContol(controlID) is TextSwitcher)) return null;
            return (TextSwitcher)GetContol(controlID);
        }
        public AppBarLayout AppBarLayout(int controlID)
        {
            if (!(GetContol(controlID) is AppBarLayout)) return null;
            return (AppBarLayout)GetContol(controlID);
        }
        public FrameLayout FrameLayout(int controlID)
        {
            if (!(GetContol(controlID) is FrameLayout)) return null;
            return (FrameLayout)GetContol(controlID);
        }
        public RelativeLayout RelativeLayout(int controlID)
        {
            if (!(GetContol(controlID) is RelativeLayout)) return null;
            return (RelativeLayout)GetContol(controlID);
        }

        public ControlsManager()
        {
            _controls = new Dictionary<int, View>();
        }
        public ControlsManager(GridManager gridManager) : this()
        {
            this._gridManager = gridManager;
        }
        /// <summary>
        /// Casts the grid's double result to int by truncation, so 12.8 pixels becomes 12.
        /// </summary>
        public int heightBySpan(double columnSpan)
        {
            return (int)_gridManager.heightBySpan(columnSpan);
        }
        public int widthBySpan(double rowSpan)
        {
            return (int)_gridManager.widthBySpan(rowSpan);
        }
        public void Clear()
        {
            this._controls.Clear();
        }
        /// <summary>
        /// Views whose Id was never assigned all carry Android's default Id of -1, so only the
        /// first such view is kept. The argument is returned either way, so callers can keep
        /// chaining.
        /// </summary>
        public View Add(View control)
        {
            //if i add an existing control - ignore. 
            // just change it's properties as needed
            if (!_controls.ContainsKey(control.Id))
            {
                _controls.Add(control.Id, control);
            }
            return control;
        }
        /// <summary>
        /// The layout is applied to the view even when its Id is already registered, so this
        /// overload can also re-layout a known view.
        /// </summary>
        public View Add(View control, RelativeLayout.LayoutParams layoutParams)
        {
            control.LayoutParameters = layoutParams;
            return Add(control);
        }
        public View Add(View control, RelativeLayout.LayoutParams layoutParams, string tag)
        {
            control.Tag = tag;
            return Add(control, layoutParams);
        }
        public View Add(View control, string tag)
        {
            control.Tag = tag;
            return Add(control);
        }
        /// <summary>
        /// Only center is handled separately, and its aliases HorizontalCenter and wrapContent go
        /// the same way. Every other option, including sizeByColumnSpan and all their aliases,
        /// takes the plain getLayoutParams path.
        /// </summary>
        public View Add(double x, double y, double xSpan, double ySpan, eLayoutOptions layoutByOption, View control)
        {
            if (_gridManager == null) return null;

            if (layoutByOption == eLayoutOptions.center)
            {
                control.LayoutParameters = _gridManager.getLayoutParamsByCenter(x, y, xSpan, ySpan);
            }
            else
            {
                control.LayoutParameters = _gridManager.getLayoutParams(x, y, xSpan, ySpan);
            }
            this.Add(control);
            return control;
        }
        /// <summary>
        /// The tag is assigned before the grid check, so with no GridManager the view is tagged but
        /// neither laid out nor registered.
        /// </summary>
        public View Add(double x, double y, double xSpan, double ySpan, eLayoutOptions layoutByOption, View control, string tag)
        {
            control.Tag = tag;
            return this.Add(x, y, xSpan, ySpan, layoutByOption, control);
        }
        /// <summary>
        /// Unlike the four-span overload, the option is passed on to the grid, which decides how
        /// the single span becomes width and height.
        /// </summary>
        public View Add(double x, double y, double span, eLayoutOptions layoutByOption, View control)
        {
            if (_gridManager == null) return null;

            control.LayoutParameters = _gridManager.getLayoutParamsSquare(x, y, span, layoutByOption);

            Add(control);
            return control;
        }
        public View Add(double x, double y, double span, eLayoutOptions layoutByOption, View control, string tag)
        {
            control.Tag = tag;
            return Add(x, y, span, layoutByOption, control);
        }
        /// <summary>
        /// Sizes the view by its image's aspect ratio: a 400 by 200 image gives a ratio of 2.0. A
        /// zero height returns null before the division, leaving the control unchanged and
        /// unregistered.
        /// </summary>
        public View Add(double xCenter, double yCenter, double gridSpan, double imgWidth, double imgHeight, View control)
        {
            if (_gridManager == null) return null;
            if (imgHeight == 0) return null;

            var ratio = imgWidth / imgHeight;

            control.LayoutParameters = _gridManager.getLayoutParamsImage(xCenter, yCenter, gridSpan, ratio);

            Add(control);
            return control;
        }
        public View Add(double xCenter, double yCenter, double gridSpan, double imgWidth, double imgHeight, View control, string tag)
        {
            control.Tag = tag;
            return Add(xCenter, yCenter, gridSpan, imgWidth, imgHeight, control);
        }
        /// <summary>
        /// Compares each stored tag, cast to string, with byTag by value, and returns a new list in
        /// dictionary order.
        /// </summary>
        public List<View> GetControls(string byTag)
        {
            var ret = new List<View>();
            foreach (var item in _controls.Where(x => (string)x.Value.Tag == byTag))
            {
                ret.Add(item.Value);
            }
            return ret;
        }
        /// <summary>
        /// The size is set in raw pixels (ComplexUnitType.Px), not scaled pixels, so it does not
        /// follow the user's font-size setting.
        /// </summary>
        public void SetFontSizeByTag(string byTag, float fontSize)
        {
            var controls = GetControls(byTag);
            foreach (View c in controls)
            {
                if (c.Tag.ToString() != byTag) continue;

                if (c is TextView) ((TextView)c).SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
                else if (c is Android.Widget.Button) ((Android.Widget.Button)c).SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
            }
        }
        /// <summary>
        /// Matches the exact runtime type only: typeof(TextView) skips EditText and Button. Any
        /// match that is not a TextView becomes a null entry in the result.
        /// </summary>
        public List<TextView> GetControls(Type byType)
        {
            var ret = new List<TextView>();
            foreach (var item in _controls.Where(x => x.Value.GetType().Equals(byType)))
            {
                ret.Add(item.Value as TextView);
            }
            return ret;
        }

        public void SetFont(View control, Typeface font)
        {
            control.InvokeTypeFace(font);

        }
        /// <summary>
        /// Views whose type has no public SetTypeface method are skipped silently by the extension.
        /// </summary>
        public void SetFont(string byTag, Typeface font)
        {
            foreach (var item in _controls.Where(x => (string)x.Value.Tag == byTag))
            {
                item.Value.InvokeTypeFace(font);
            }
        }
        public void SetFont(Typeface font, int[] controlIDs)
        {
            foreach (var item in _controls.Where(x => controlIDs.Contains(x.Key)))
            {
                item.Value.InvokeTypeFace(font);
            }
        }
        /// <summary>
        /// Throws KeyNotFoundException for an unregistered Id, unlike the Id-list methods, which
        /// simply ignore such Ids.
        /// </summary>
        public void SetLayoutForView(int viewId, RelativeLayout.LayoutParams layout)
        {
            _controls[viewId].LayoutParameters = layout;
        }
        /// <summary>
        /// Ids in controlIDs that are not registered are ignored, since only dictionary entries are
        /// filtered.
        /// </summary>
        public void EnableDisableControls(bool shouldEnable, int[] controlIDs)
        {
            foreach (var item in _controls.Where(x => controlIDs.Contains(x.Key)))
            {
                item.Value.Enabled = shouldEnable;
            }
        }
        public void EnableDisableControls(bool shouldEnable, string byTag)
        {
            foreach (var item in _controls.Where(x => (string)x.Value.Tag == byTag))
            {
                item.Value.Enabled = shouldEnable;
            }
        }
        /// <summary>
        /// Hiding uses Gone rather than Invisible, so hidden views also give up their space in the
        /// layout.
        /// </summary>
        public void ShowHideControls(bool shouldShow, int[] controlIDs)
        {
            var showValue = shouldShow ? ViewStates.Visible : ViewStates.Gone;
            foreach (var item in _controls.Where(x => controlIDs.Contains(x.Key)))
            {
                item.Value.Visibility = showValue;
            }
        }
        public void ShowHideControls(bool shouldShow, string byTag)
        {
            var showValue = shouldShow ? ViewStates.Visible : ViewStates.Gone;
            foreach (var item in _controls.Where(x => (string)x.Value.Tag == byTag))
            {
                item.Value.Visibility = showValue;
            }
        }
        /// <summary>
        /// All matched views share the one Animation instance, so they run in step with each other.
        /// </summary>
        public void StartAnimation(Animation anim, params int[] controlIDs)
        {
            foreach (var item in _controls.Where(x => controlIDs.Contains(x.Key)))
            {
                item.Value.StartAnimation(anim);
            }
        }
        public void StartAnimation(Animation anim, string byTag)
        {
            foreach (var item in _controls.Where(x => (string)x.Value.Tag == byTag))
            {
                item.Value.StartAnimation(anim);
            }
        }
    }
}

namespace x_Android.ExtentionMethods
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Looks up a public method named SetTypeface by reflection and, if found, calls it with
        /// the font and TypefaceStyle.Normal, so it expects the two-argument form. Types with no
        /// such method are left unchanged.
        /// </summary>
        public static void InvokeTypeFace(this View objectToCheck, Typeface font)
        {
            var method = objectToCheck.GetType().GetMethod("SetTypeface");
            if (method != null)
            {
                method.Invoke(objectToCheck, new object[] { font, TypefaceStyle.Normal });
            }
        }
    }
}
