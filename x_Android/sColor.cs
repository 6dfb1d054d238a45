/*
 * Serves the app's named colors as static read-only properties. Each getter calls Color.ParseColor
 * on its hex string at every read, so nothing is cached and each access builds a new Color value.
 * Six-digit codes parse as fully opaque, and the case of the hex digits does not matter to the
 * parser. As a result, some differently named properties return the same color, and a change to
 * one leaves its twin unchanged. The class holds no state, so reads from any thread give the same
 * values.
 */
using Android.Graphics;

namespace x_Android
{
    public static class sColor
    {
        /// <summary>
        /// #ffffff is opaque white; ParseColor also takes an eight-digit #AARRGGBB form if a
        /// translucent value is needed.
        /// </summary>
        public static Color my_white
        {
            get { return Color.ParseColor("#ffffff"); }
        }

        public static Color my_red
        {
            get { return Color.ParseColor("#c74646"); }
        }

        public static Color my_firstRed
        {
            get { return Color.ParseColor("#D87E7E"); }
        }

        public static Color my_secondRed
        {
            get { return Color.ParseColor("#DE997C"); }
        }

        public static Color my_thirdRed
        {
            get { return Color.ParseColor("#E2B479"); }
        }

        /// <summary>
        /// #d87e7e is the same color as my_firstRed's #D87E7E, because ParseColor ignores letter
        /// case in hex digits.
        /// </summary>
        public static Color my_lightRed
        {
            get { return Color.ParseColor("#d87e7e"); }
        }

        public static Color talnotec_red
        {
            get { return Color.ParseColor("#FF1D25"); }
        }

        public static Color my_yellow
        {
            get { return Color.ParseColor("#B2FA66"); }
        }

        /// <summary>
        /// This is the same value as the yellow property just below, written in lowercase.
        /// </summary>
        public static Color my_lightYellow
        {
            get { return Color.ParseColor("#efeb75"); }
        }

        public static Color talnotec_yellow
        {
            get { return Color.ParseColor("#EFEB75"); }
        }

        public static Color talnotec_orange
        {
            get { return Color.ParseColor("#FFCC99"); }
        }

        public static Color my_green
        {
            get { return Color.ParseColor("#0da864"); }
        }

        /// <summary>
        /// #56c293 differs from my_firstGreen's #56C193 by one step in the green channel only, so
        /// the two colors are close but not equal.
        /// </summary>
        public static Color my_lightGreen
        {
            get { return Color.ParseColor("#56c293"); }
        }

        public static Color my_midGreen
        {
            get { return Color.ParseColor("#3dd4b3"); }
        }

        public static Color my_firstGreen
        {
            get { return Color.ParseColor("#56C193"); }
        }
        public static Color my_secondGreen
        {
            get { return Color.ParseColor("#7CCD8B"); }
        }
        public static Color my_thirdGreen
        {
            get { return Color.ParseColor("#A2D684"); }
        }
        public static Color my_backgroundGreen
        {
            get { return Color.ParseColor("#22686C"); }
        }
        public static Color my_deepGreen
        {
            get { return Color.ParseColor("#004643"); }
        }
        public static Color talnotec_green
        {
            get { return Color.ParseColor("#87BC52"); }
        }
        public static Color talnotec_lightGreen
        {
            get { return Color.ParseColor("#D7FDB6"); }
        }
        public static Color talnotec_darkGreen
        {
            get { return Color.ParseColor("#1F5D60"); }
        }
        public static Color talnotec_veryLightGreen
        {
            get { return Color.ParseColor("#F0FEE2"); }
        }
        public static Color talnotec_mapTripLineGreen
        {
            get { return Color.ParseColor("#799EA0"); }
        }

        public static Color my_start
        {
            get { return Color.ParseColor("#a5d1c3"); }
        }

        public static Color my_end
        {
            get { return Color.ParseColor("#5fb2bf"); }
        }

        public static Color my_blueGreen
        {
            get { return Color.ParseColor("#4C7D80"); }
        }

        public static Color talnotec_purple
        {
            get { return Color.ParseColor("#CCCCFF"); }
        }

        public static Color my_grey
        {
            get { return Color.ParseColor("#cccccc"); }
        }

        public static Color my_greyText
        {
            get { return Color.ParseColor("#002e34"); }
        }

        /// <summary>
        /// #F2F2F2 also backs the light grey property further down; editing either one does not
        /// change the other.
        /// </summary>
        public static Color my_backgroundGrey
        {
            get { return Color.ParseColor("#F2F2F2"); }
        }

        public static Color talnotec_darkGrey
        {
            get { return Color.ParseColor("#B3B3B3"); }
        }

        public static Color talnotec_lightGrey
        {
            get { return Color.ParseColor("#F2F2F2"); }
        }

        public static Color talnotec_backgoundGrey
        {
            get { return Color.ParseColor("#F9F9F9"); }
        }

        public static Color talnotec_unitGrey
        {
            get { return Color.ParseColor("#DBE5E5"); }
        }

        public static Color talnotec_cellGroupGrey
        {
            get { return Color.ParseColor("#A5BEBF"); }
        }

        /// <summary>
        /// Six zero digits parse as opaque black; a fully transparent black would need the
        /// eight-digit #00000000.
        /// </summary>
        public static Color my_black
        {
            get { return Color.ParseColor("#000000"); }
        }

        /// <summary>
        /// This shares its value with miviza_black, and talnotec_treeLine shares #B3B3B3 with
        /// talnotec_darkGrey.
        /// </summary>
        public static Color talnotec_black
        {
            get { return Color.ParseColor("#4D4D4D"); }
        }

        public static Color talnotec_treeLine
        {
            get { return Color.ParseColor("#B3B3B3"); }
        }
        public static Color miviza_red
        {
            get { return Color.ParseColor("#E01B28"); }
        }

        public static Color miviza_black
        {
            get { return Color.ParseColor("#4D4D4D"); }
        }

        /// <summary>
        /// #B8B8B8 is close to, but not equal to, the #B3B3B3 used by the dark grey and tree-line
        /// properties.
        /// </summary>
        public static Color miviza_grey
        {
            get { return Color.ParseColor("#B8B8B8"); }
        }
        /// <summary>
        /// #666666 has three equal channels, so it is a neutral grey that sits between the #4D4D4D
        /// blacks and the #B3B3B3 greys.
        /// </summary>
        public static Color talnotec_melowBlack
        {
            get { return Color.ParseColor("#666666"); }
        }

        /// <summary>
        /// #F5FAF1 has all three channels near the top of the range, with green the highest, so it
        /// is an off-white.
        /// </summary>
        public static Color talnotec_melowGreen
        {
            get { return Color.ParseColor("#F5FAF1"); }
        }
    }
}
