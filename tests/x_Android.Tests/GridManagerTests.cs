/*
 * Pins how GridManager turns one-based grid positions and spans into RelativeLayout margins and
 * sizes. It uses one fixed 12 x 12 grid and the device's default screen.
 */
using Android.Widget;
using x_Android;
using Xunit;
using static x_Android.ControlsManager;

namespace x_Android.Tests
{
    // A 12 x 12 grid on 1080 x 1740 px: a span is 90 px wide and 145 px high.
    public class GridManagerTests
    {
        static readonly GridManager Grid = new GridManager(12, 12, 1080, 1740);

        static void AssertBox(RelativeLayout.LayoutParams p, int left, int top, int width, int height)
        {
            Assert.NotNull(p);
            Assert.Equal(new[] { left, top, width, height }, new[] { p.LeftMargin, p.TopMargin, p.Width, p.Height });
        }

        [Fact]
        public void TopLeftPlacementIsOneBased()
        {
            // In the top-left form, left is (x - 1) * 90 and top is (y - 1) * 145. For (2.5, 3, 1,
            // 0.5) that gives 135, 290, 90, and 72.5 cut to 72.
            AssertBox(Grid.getLayoutParams(1, 1, 2, 3), 0, 0, 180, 435);
            AssertBox(Grid.getLayoutParams(2.5, 3, 1, 0.5), 135, 290, 90, 72);
        }

        [Fact]
        public void CentredPlacementSubtractsHalfTheSize()
        {
            // The point (7, 7) sits at 540, 870 px, and subtracting half of 180 x 290 gives 450,
            // 725.
            AssertBox(Grid.getLayoutParamsByCenter(7, 7, 2, 2), 450, 725, 180, 290);
        }

        /// <summary>
        /// Every listed option takes the side from the width span, 2 * 90 = 180, centred at 540,
        /// 870, which gives left 450 and top 780. fitRightByRatio takes the side from the height
        /// span instead, 290, which gives 395, 725.
        /// </summary>
        [Fact]
        public void EverySquareOptionOfTheAppIsCentred()
        {
            // by width
            foreach (var option in new[] { eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, eLayoutOptions.square, eLayoutOptions.eSquare, eLayoutOptions.eCenter,
                eLayoutOptions.spanSquare, eLayoutOptions.ConstAll, eLayoutOptions.matchHeight_onlyWidth, eLayoutOptions.fitLeftByRatio })
                AssertBox(Grid.getLayoutParamsSquare(7, 7, 2, option), 450, 780, 180, 180);
            // by height
            AssertBox(Grid.getLayoutParamsSquare(7, 7, 2, eLayoutOptions.fitRightByRatio), 395, 725, 290, 290);
        }

        [Fact]
        public void TopLeftSquareStartsAtThePoint()
        {
            // topLeftSizeByRowSpan gives 90 px sides and topLeftSizeByColumnSpan 145 px sides,
            // both with the corner at (90, 290).
            AssertBox(Grid.getLayoutParamsSquare(2, 3, 1, eLayoutOptions.topLeftSizeByRowSpan), 90, 290, 90, 90);
            AssertBox(Grid.getLayoutParamsSquare(2, 3, 1, eLayoutOptions.topLeftSizeByColumnSpan), 90, 290, 145, 145);
        }

        [Fact]
        public void ImageKeepsItsRatio()
        {
            // wide: the span sets the width; tall: the span sets the height
            AssertBox(Grid.getLayoutParamsImage(7, 7, 4, 2.0), 360, 780, 360, 180);
            // With ratio 2.0 the box is wide: width 4 * 90 = 360, height 180, centred to 360, 780.
            // With 0.5 it is tall: height 290, width 145, left 540 - 72.5 rounded to 468.
            AssertBox(Grid.getLayoutParamsImage(7, 7, 2, 0.5), 468, 725, 145, 290);
        }

        [Fact]
        public void SpansConvertToPixels()
        {
            Assert.Equal(45, Grid.widthBySpan(0.5));
            Assert.Equal(290, Grid.heightBySpan(2));
        }

        [Fact]
        public void DefaultGridAndDpFollowTheScreen()
        {
            // the whole screen less 60 dp at the bottom; 160 dpi is density 1
            var grid = new GridManager();
            // The default grid reads the device's screen size and density, so the expected values
            // are built from those same numbers.
            Assert.Equal(AndroidStandIn.Device.ScreenWidth, grid.Width);
            Assert.Equal(AndroidStandIn.Device.ScreenHeight - (int)(AndroidStandIn.Device.Density * 60), grid.Height);
            Assert.Equal((int)(AndroidStandIn.Device.Density * 10), GridManager.dpToPixel(10));
        }
    }
}
