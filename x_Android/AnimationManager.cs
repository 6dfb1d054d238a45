/*
 * Builds ready-to-start view animations and one color-transition drawable for the app's screens.
 * Rotations are built in code; every other animation is inflated from an animation resource, after
 * which the caller's duration overrides the resource's. Most loaders also turn on FillAfter
 * through one shared helper, so the view keeps its end state when the animation finishes. Each
 * call returns a new object, so callers may change it without affecting other callers.
 */
using Android.Content;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.App;
using Android.Views.Animations;
using Android.Graphics;

namespace x_Android
{
    public class AnimationManager
    {
        /// <summary>
        /// Returns a new instance on each read: one full turn around the view's center (the pivots
        /// are 0.5 of its own width and height), lasting 1000 ms. With RepeatCount 10000 it plays
        /// 10001 times, about 10001 seconds or close to 2.8 hours. Restart begins each turn again
        /// at 0 degrees instead of turning back.
        /// </summary>
        public static RotateAnimation Rotation
        {
            get
            {
                var rotateAnim = new RotateAnimation(0.0f, 360.0f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
                rotateAnim.FillAfter = true;
                rotateAnim.Duration = 1000;
                rotateAnim.RepeatMode = RepeatMode.Restart;
                rotateAnim.RepeatCount = 10000;
                return rotateAnim;
            }
        }
        /// <summary>
        /// Turns clockwise from 0 to angle degrees around the view's center. For example, angle 90
        /// with 500 ms gives a quarter turn in half a second; with fillAfter true the view stays at
        /// 90 degrees afterwards instead of snapping back to 0.
        /// </summary>
        public static Animation Rotate(int angle, int durationMiliSec, bool fillAfter)
        {
            var rotateAnim = new RotateAnimation(0.0f, angle, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotateAnim.FillAfter = fillAfter;
            rotateAnim.Duration = durationMiliSec;
            return rotateAnim;
        }

        /// <summary>
        /// Overwrites whatever duration the resource declared. If the loaded resource is an
        /// AnimationSet, setting Duration applies it to each child. FillAfter keeps the final frame
        /// applied to the view after the run ends.
        /// </summary>
        private static void setFillAfterAndDuration(Animation anim, int durationMiliSec)
        {
            anim.Duration = durationMiliSec;
            anim.FillAfter = true;
        }

        public static Animation Scale_And_Fade_In(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.x_anim_scale_and_fadeIn);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        /// <summary>
        /// Unlike the fade-in loader, this one does not set FillAfter, so whether the view keeps
        /// its end state depends on the resource. Reverse only takes effect if the resource gives a
        /// repeat count above zero.
        /// </summary>
        public static Animation Scale_And_Fade_Out(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.x_anim_scale_and_fadeOut);

            anim.Duration = durationMiliSec;
            anim.RepeatMode = RepeatMode.Reverse;

            return anim;
        }

        /// <summary>
        /// Sets duration and reverse repeat mode like Scale_And_Fade_Out, and also leaves FillAfter
        /// as the resource declares it.
        /// </summary>
        public static Animation Scale_From_Top(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.x_anim_scale_from_top);

            anim.Duration = durationMiliSec;
            anim.RepeatMode = RepeatMode.Reverse;

            return anim;
        }
        public static Animation Slide_From_Left(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.slide_from_left);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        /// <summary>
        /// A layout controller plays its single animation on each child of a ViewGroup, with any
        /// stagger between children coming from the resource. Setting Duration on
        /// controller.Animation changes the per-child length and leaves the stagger as it is.
        /// </summary>
        public static LayoutAnimationController Slide_From_Left_Layout(Context context, int durationMiliSec)
        {
            var controller = AnimationUtils.LoadLayoutAnimation(context, Resource.Animation.slide_from_left_layout);
            controller.Animation.Duration = durationMiliSec;

            return controller;
        }
        public static Animation Slide_From_Right(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.slide_from_right);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;

        }
        public static Animation Slide_From_Top(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.anim_controlPanel_Show_From_Top);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        public static Animation Slide_From_Bottom(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.anim_controlPanel_Show_from_Bottom);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        public static Animation Goto_Right(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.slide_to_right);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        public static Animation Goto_Left(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.slide_to_left);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        /// <summary>
        /// Counterpart of Slide_From_Left_Layout for the slide-to-left layout resource; only the
        /// per-child duration is overridden.
        /// </summary>
        public static LayoutAnimationController Goto_Left_Layout(Context context, int durationMiliSec)
        {
            var controller = AnimationUtils.LoadLayoutAnimation(context, Resource.Animation.slide_to_left_layout);

            controller.Animation.Duration = durationMiliSec;
            return controller;
        }
        public static Animation Goto_Top(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.anim_controlPanel_Hide_on_Top);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        public static Animation Goto_Bottom(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.anim_controlPanel_Hide_at_Bottom);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }
        public static Animation Progress_bar(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.progress_bar_anim);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }

        public static Animation Loading_bar(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.loading_indicator_anim);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }

        public static Animation Scale_from_left(Context context, int durationMiliSec)
        {
            var anim = AnimationUtils.LoadAnimation(context, Resource.Animation.scale_from_left);

            setFillAfterAndDuration(anim, durationMiliSec);
            return anim;
        }

        /// <summary>
        /// Stacks the layers from, to, from. The drawable shows nothing moving until it is set on a
        /// view (for example as its background) and StartTransition or ReverseTransition is called
        /// on it with a duration.
        /// </summary>
        public static TransitionDrawable TransitionToColor(Android.Graphics.Color fromColor, Android.Graphics.Color toColor)
        {
            var transition = new TransitionDrawable(new Drawable[]
            {
                new ColorDrawable(fromColor),
                new
                ColorDrawable(toColor),
                new
                ColorDrawable(fromColor)
            });

            return transition;
        }
    }
}
