/*
 * Checks ControlsManager, which keeps views by id with an optional tag and acts on them by tag or
 * by id. The constructor registers two bold views, one light view and an untagged image on a fresh
 * instance for every test. The grid is 12 x 12 on 1080 x 1740 px, so a span is 90 px wide and 145
 * px high.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using x_Android;
using Xunit;
using static x_Android.ControlsManager;

namespace x_Android.Tests
{
    public class ControlsManagerTests
    {
        readonly ControlsManager _cm = new ControlsManager(new GridManager(12, 12, 1080, 1740));
        readonly TextView _label, _title;
        readonly Button _button;
        readonly ImageView _image;

        public ControlsManagerTests()
        {
            var context = new Activity();
            _label = new TextView(context) { Id = 1 };
            _title = new TextView(context) { Id = 2 };
            _button = new Button(context) { Id = 3 };
            _image = new ImageView(context) { Id = 4 };
            _cm.Add(_label, "bold");
            _cm.Add(_title, "light");
            _cm.Add(_button, "bold");
            _cm.Add(_image);
        }

        [Fact]
        public void TypedGettersMatchTheViewType()
        {
            Assert.Same(_button, _cm.Button(3));
            // A Button is a TextView, so the TextView getter returns it. The typed getters give
            // null for a view of another type, but an unknown id throws KeyNotFoundException.
            Assert.Same(_button, _cm.TextView(3));
            Assert.Null(_cm.Button(1));
            Assert.Null(_cm.ImageView(1));
            Assert.Same(_image, _cm[4]);
            Assert.Throws<KeyNotFoundException>(() => _cm.TextView(99));
        }

        [Fact]
        public void ShowHideAndEnableByTagAndById()
        {
            _cm.ShowHideControls(false, "bold");
            Assert.Equal(new[] { ViewStates.Gone, ViewStates.Visible, ViewStates.Gone, ViewStates.Visible },
                new[] { _label.Visibility, _title.Visibility, _button.Visibility, _image.Visibility });
            // Showing by id changes only id 3, so the label, hidden by tag, stays Gone.
            _cm.ShowHideControls(true, new[] { 3 });
            Assert.Equal(ViewStates.Visible, _button.Visibility);
            Assert.Equal(ViewStates.Gone, _label.Visibility);

            _cm.EnableDisableControls(false, "light");
            // Id 99 is not registered and is passed over here without an exception, unlike with
            // the typed getters.
            _cm.EnableDisableControls(false, new[] { 4, 99 });
            Assert.Equal(new[] { true, false, true, false }, new[] { _label.Enabled, _title.Enabled, _button.Enabled, _image.Enabled });
        }

        [Fact]
        public void FontsAndSizesByTag()
        {
            _cm.SetFont("bold", Typeface.Default);
            _cm.SetFontSizeByTag("bold", 40);
            Assert.Same(Typeface.Default, _label.Typeface);
            Assert.Same(Typeface.Default, _button.Typeface);
            Assert.Null(_title.Typeface);
            // Only the bold views change. The light title keeps text size 14 and no typeface.
            Assert.Equal(new[] { 40f, 14f, 40f }, new[] { _label.TextSize, _title.TextSize, _button.TextSize });
        }

        [Fact]
        public void AnimationStartsOnTheGivenIds()
        {
            var anim = new AlphaAnimation(0, 1);
            // The button, id 3, is not listed, so it gets no animation.
            _cm.StartAnimation(anim, 1, 4);
            Assert.Same(anim, _label.Animation);
            Assert.Same(anim, _image.Animation);
            Assert.Null(_button.Animation);
        }

        [Fact]
        public void AppOptionsPlaceLikeTheirMeaning()
        {
            // top-left box, centred box, and a square centred by width
            var lp = (RelativeLayout.LayoutParams)_cm.Add(2, 2, 2, 1, eLayoutOptions.FILL, _label).LayoutParameters;
            // FILL places from the one-based top-left corner: left (2 - 1) * 90 = 90, top (2 - 1)
            // * 145 = 145, and a size of 2 * 90 by 1 * 145.
            Assert.Equal(new[] { 90, 145, 180, 145 }, new[] { lp.LeftMargin, lp.TopMargin, lp.Width, lp.Height });
            lp = (RelativeLayout.LayoutParams)_cm.Add(7, 7, 2, 1, eLayoutOptions.HorizontalCenter, _label).LayoutParameters;
            // HorizontalCenter centres the box on the point (540, 870): left 540 - 90 = 450, top
            // 870 - 72.5 rounded to 798.
            Assert.Equal(new[] { 450, 798, 180, 145 }, new[] { lp.LeftMargin, lp.TopMargin, lp.Width, lp.Height });
            lp = (RelativeLayout.LayoutParams)_cm.Add(7, 7, 1, eLayoutOptions.square, _image).LayoutParameters;
            // square takes both sides from the width span, 90 px, so left is 540 - 45 = 495 and
            // top is 870 - 45 = 825.
            Assert.Equal(new[] { 495, 825, 90, 90 }, new[] { lp.LeftMargin, lp.TopMargin, lp.Width, lp.Height });
        }
    }
}
