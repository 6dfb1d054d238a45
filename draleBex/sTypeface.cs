using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Java.Lang;

namespace draleBex
{
    /// <summary>
    /// The app's three fonts, loaded once from the assets, and its text sizes. Each SizeHeightNNN
    /// is 0.NN of a grid row of clsSystem.LayoutGrid in pixels (SizeHeight040 is 0.40 of a row),
    /// read from the grid every time so it follows the grid stored on the first run.
    /// </summary>
    public static class sTypeface
    {
        static Typeface _fontBold;
        public static Typeface FontBold
        {
            get
            {
                if (_fontBold == null)
                {
                    _fontBold = Typeface.CreateFromAsset(clsApplication.AppContext.Assets, "font_bold.ttf");
                }
                return _fontBold;
            }
        }

        static Typeface _fontRegular;
        public static Typeface FontRegular
        {
            get
            {
                if (_fontRegular == null)
                {
                    _fontRegular = Typeface.CreateFromAsset(clsApplication.AppContext.Assets, "font_regular.ttf");
                }
                return _fontRegular;
            }
        }

        static Typeface _light;
        public static Typeface Light
        {
            get
            {
                if (_light == null)
                {
                    _light = Typeface.CreateFromAsset(clsApplication.AppContext.Assets, "font_light.ttf");
                }
                return _light;
            }
        }

        public static float SizeHeight015 { get { return clsSystem.LayoutGrid.heightBySpan(0.15); } }
        public static float SizeHeight020 { get { return clsSystem.LayoutGrid.heightBySpan(0.20); } }
        public static float SizeHeight025 { get { return clsSystem.LayoutGrid.heightBySpan(0.25); } }
        public static float SizeHeight027 { get { return clsSystem.LayoutGrid.heightBySpan(0.27); } }
        public static float SizeHeight030 { get { return clsSystem.LayoutGrid.heightBySpan(0.30); } }
        public static float SizeHeight034 { get { return clsSystem.LayoutGrid.heightBySpan(0.34); } }
        public static float SizeHeight040 { get { return clsSystem.LayoutGrid.heightBySpan(0.40); } }
        public static float SizeHeight070 { get { return clsSystem.LayoutGrid.heightBySpan(0.70); } }

        /// <summary>
        /// The text with the first case-insensitive occurrence of the query in bold. The query is
        /// already lower case (viewSearch.CurrentQuery); an empty or absent query leaves the text
        /// plain.
        /// </summary>
        public static ICharSequence getHighlightedSubString(string text, string lowerCaseQuery)
        {
            SpannableString spannable = new SpannableString(text);
            if (string.IsNullOrEmpty(lowerCaseQuery))
            {
                return spannable;
            }

            int start = text.ToLower().IndexOf(lowerCaseQuery, System.StringComparison.Ordinal);
            if (start >= 0)
            {
                spannable.SetSpan(new StyleSpan(TypefaceStyle.Bold), start, start + lowerCaseQuery.Length, SpanTypes.ExclusiveExclusive);
            }
            return spannable;
        }
    }
}
