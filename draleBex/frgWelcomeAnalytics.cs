/*
 * Shows the welcome analytics screen: a score built from the thirty-day gauge summary, a rating
 * word and a looping animation chosen by the score. OnCreateView inflates the layout, then calls
 * addControls, setFontsAndSizes, setColors, registerControls and setScoreSummary in that order.
 * addControls creates the ControlsManager that every later step uses. setScoreSummary reads shared
 * state from clsSystem and starts either the clapping or the phone-poking animation. Those
 * animation views are registered only at that point. adjustAnimAttributes gives every animation
 * the same endless back-and-forth repeat.
 */
using System;
using Android.OS;
using Android.Animation;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using x_Android;

namespace draleBex
{
    public class frgWelcomeAnalytics : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Milliseconds for each clapping swing. The clap-lines fade is timed to end with it.
        /// </summary>
        const int CLAPPING_DURATION = 150;
        /// <summary>
        /// Milliseconds for each movement of the pointing hand, in either direction.
        /// </summary>
        const int POKING_PHONE_DURATION = 300;

        ControlsManager _controlManager;
        View _view;

        public frgWelcomeAnalytics()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.frgWelcomeAnalytics, container, false);

            // Must come first, since it creates _controlManager, which every following call uses.
            addControls();

            setFontsAndSizes();
            setColors();
            registerControls();

            setScoreSummary();

            return _view;
        }

        private void registerControls()
        {
        }

        void setScoreSummary()
        {
            // The welcome label is cleared each time the view is created.
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_welcomeLabel).Text = "";
            // Integer division truncates the average. For example, 80, 70 and 76 sum to 226, which
            // gives 75 and the clapping branch, while 74, 75 and 75 sum to 224, which gives 74 and
            // the poking branch.
            int averageGauge = (clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel + clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel + clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel) / 3;
            // The text is the localized score string, a space, the average and a percent sign.
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreResult).Text = GetString(Resource.String.frgWelcomeAnalytics_yourScore) + " " + averageGauge.ToString() + "%";

            if (averageGauge >= 75)
            {
                startClapping();
            }
            else
            {
                startPokingPhone();
            }

            // The rating word comes from clsSystem.CurrentWelcomeScore, independently of the
            // average above. For unknown or any other value, the label keeps the text the layout
            // gave it.
            switch (clsSystem.CurrentWelcomeScore)
            {
                case eWelcomeScore.awesome:
                    _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = GetString(Resource.String.frgWelcomeAnalytics_welldone);
                    break;
                case eWelcomeScore.veryGood:
                    _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = GetString(Resource.String.frgWelcomeAnalytics_verygood);
                    break;
                case eWelcomeScore.needImprovement:
                    _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = GetString(Resource.String.frgWelcomeAnalytics_needImprovement);
                    break;
                case eWelcomeScore.reallyPoor:
                    _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = GetString(Resource.String.frgWelcomeAnalytics_poor);
                    break;
                case eWelcomeScore.unknown:
                    break;
                default:
                    break;
            }
        }

        void startPokingPhone()
        {
            // Registered only now, after setFontsAndSizes has run, under a "clapping" tag that no
            // SetFont call in this class uses.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_phone), sLayout.frgWelcomeAnalytics_phone, "clapping");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_pointingHand), sLayout.frgWelcomeAnalytics_pointingHand, "clapping");

            // Moves the hand half a width span left and 0.2 height span down, then back, 300 ms
            // each way.
            TranslateAnimation translateAnim = new TranslateAnimation(0f, -1 * _controlManager.widthBySpan(0.5), 0f, _controlManager.heightBySpan(0.2));
            adjustAnimAttributes(translateAnim, POKING_PHONE_DURATION);

            _controlManager[Resource.Id.frgWelcomeAnalytics_pointingHand].StartAnimation(translateAnim);
        }

        void startClapping()
        {
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_leftHand), sLayout.frgWelcomeAnalytics_leftHand, "clapping");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_rightHand), sLayout.frgWelcomeAnalytics_rightHand, "clapping");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_clapLines), sLayout.frgWelcomeAnalytics_clapLines, "clapping");

            // Rotates from 0 to 2 degrees about the point 70% across and 70% down the view itself.
            RotateAnimation imgRightAnim = new RotateAnimation(0f, 2, RotateAnimation.RelativeToSelf, 0.7f, RotateAnimation.RelativeToSelf, 0.7f);
            adjustAnimAttributes(imgRightAnim, CLAPPING_DURATION);

            // The mirror of the rotation above: -2 degrees about the point 30% across and 70%
            // down.
            RotateAnimation imgLeftAnim = new RotateAnimation(0f, -2, RotateAnimation.RelativeToSelf, 0.3f, RotateAnimation.RelativeToSelf, 0.7f);
            adjustAnimAttributes(imgLeftAnim, CLAPPING_DURATION);

            // The four-float constructor takes pixel deltas, so these translations move the hands
            // by fractions of a pixel.
            TranslateAnimation imgLeftAnimTranslate = new TranslateAnimation(1f, 1.2f, 1f, 1.05f);
            adjustAnimAttributes(imgLeftAnimTranslate, CLAPPING_DURATION);

            TranslateAnimation imgRightAnimTranslate = new TranslateAnimation(1f, 0.98f, 1f, 1f);
            adjustAnimAttributes(imgRightAnimTranslate, CLAPPING_DURATION);

            // With no pivot given, scaling is about the view's top-left corner: one animation
            // shrinks to 92%, the other grows to 110%.
            ScaleAnimation imgRightAnimScale = new ScaleAnimation(1f, 0.92f, 1f, 0.92f);
            adjustAnimAttributes(imgRightAnimScale, CLAPPING_DURATION);
            ScaleAnimation imgLeftAnimScale = new ScaleAnimation(1f, 1.1f, 1f, 1.1f);
            adjustAnimAttributes(imgLeftAnimScale, CLAPPING_DURATION);


            AlphaAnimation imgClapLinesAnimAlpha = new AlphaAnimation(1f, 0f);
            // Passing 0 leaves the duration to be set below. The fade starts after 20 ms and lasts
            // 130 ms, so it ends at 150 ms, matching CLAPPING_DURATION.
            adjustAnimAttributes(imgClapLinesAnimAlpha, 0);
            imgClapLinesAnimAlpha.Duration = 130;
            imgClapLinesAnimAlpha.StartOffset = 20;

            // AnimationSet(true) shares one interpolator among its children. The left hand
            // combines the -2 degree rotation, the 92% scale and the 0.98 px translate. The right
            // hand gets the 2 degree rotation, the 110% scale and the 1.2/1.05 px translate.
            AnimationSet setLeftHand = new AnimationSet(true);
            setLeftHand.AddAnimation(imgLeftAnim);
            setLeftHand.AddAnimation(imgRightAnimScale);
            setLeftHand.AddAnimation(imgRightAnimTranslate);

            AnimationSet setRightHand = new AnimationSet(true);
            setRightHand.AddAnimation(imgRightAnim);
            setRightHand.AddAnimation(imgLeftAnimScale);
            setRightHand.AddAnimation(imgLeftAnimTranslate);


            _controlManager.ImageView(Resource.Id.frgWelcomeAnalytics_leftHand).StartAnimation(setLeftHand);
            _controlManager.ImageView(Resource.Id.frgWelcomeAnalytics_rightHand).StartAnimation(setRightHand);
            _controlManager.ImageView(Resource.Id.frgWelcomeAnalytics_clapLines).StartAnimation(imgClapLinesAnimAlpha);
        }

        void adjustAnimAttributes(Animation anim, int duration)
        {
            // A duration of 0 keeps whatever duration the animation already has.
            if (duration != 0)
            {
                anim.Duration = duration;
            }
            // RepeatCount -1 is Animation.INFINITE, and Reverse plays every other cycle backwards,
            // so each animation swings back and forth without end.
            anim.RepeatMode = RepeatMode.Reverse;
            anim.RepeatCount = -1;
        }

        void addControls()
        {
            // Uses the shared clsSystem.LayoutGrid, whereas the list cells get a GridManager
            // passed to each holder.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            // Each view is registered with its sLayout entry. Text views also get the font tag
            // that setFontsAndSizes applies.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_welcomeLabel), sLayout.frgWelcomeAnalytics_welcomeLabel, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_unitName), sLayout.frgWelcomeAnalytics_unitName, "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_scoreResult), sLayout.frgWelcomeAnalytics_scoreResult, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_scoreAdjective), sLayout.frgWelcomeAnalytics_scoreAdjective, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_divider), sLayout.frgWelcomeAnalytics_divider);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_circleFrame), sLayout.frgWelcomeAnalytics_circleFrame);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow), sLayout.frgWelcomeAnalytics_rightNavigationArrow, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_rightNavigationArrowBackground), sLayout.frgWelcomeAnalytics_rightNavigationArrowBackground);
        }

        void setFontsAndSizes()
        {
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            _controlManager.SetFont("bold", sTypeface.FontBold);

            // Sizes are raw pixel values from sTypeface, and the rating word and the arrow use the
            // largest, SizeHeight070.
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_welcomeLabel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight027);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_unitName).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight070);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreResult).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight027);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight070);
        }

        void setColors()
        {
            _controlManager[Resource.Id.frgWelcomeAnalytics_divider].SetBackgroundColor(sColor.talnotec_lightGreen);
            // The circle frame gets a stroke of width 8 in the same green, on top of the oval
            // background that clsSystem builds.
            var circleFrame = clsSystem.getOvalBackground(sColor.talnotec_lightGreen, sColor.my_white);
            circleFrame.SetStroke(8, sColor.talnotec_lightGreen);
            _controlManager[Resource.Id.frgWelcomeAnalytics_circleFrame].Background = circleFrame;

            var rightNavigationArrowBg = clsSystem.getRectangleBackground(sColor.talnotec_lightGreen, sColor.talnotec_lightGreen);
            // The corner radius is 0.75 width span, read directly from clsSystem.LayoutGrid.
            rightNavigationArrowBg.SetCornerRadius(clsSystem.LayoutGrid.widthBySpan(0.75));
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow).Background = rightNavigationArrowBg;
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow).SetTextColor(sColor.my_white);
            _controlManager[Resource.Id.frgWelcomeAnalytics_rightNavigationArrowBackground].Background = clsSystem.getRectangleBackground(sColor.talnotec_lightGreen, sColor.talnotec_lightGreen);
        }

        public static bool IsAnimateOn = true;
    }
}
