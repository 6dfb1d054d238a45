/*
 * Moves from the current activity to another one with a slide or fade. The enum overload maps a
 * direction value to a pair of enter and exit animation resources; the resource-ID overload builds
 * the Intent, optionally adds one string extra, starts the new activity, applies the animations
 * and then finishes the current activity along with those below it in its task that share its
 * affinity.
 */
using System;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace x_Android
{
    public class TransitionManager
    {
        public enum eAnimation
        {
            /// <summary>
            /// SlideFromRight and SlideFromLeft are aliases of these two values, so either name
            /// selects the same animation pair.
            /// </summary>
            this_activity_goes_left = 1,
            this_activity_goes_right = 2,
            fadeIn = 3,
            SlideFromRight = this_activity_goes_left,
            SlideFromLeft = this_activity_goes_right,

            /// <summary>
            /// These values are compared only against this_activity_goes_right and fadeIn; any other
            /// value, including these, gets the right-to-left slide.
            /// </summary>
            progress_bar_anim = 2131034127,
            slide_from_left = 2131034128,
            slide_from_right = 2131034129,
            slide_to_left = 2131034130,
            slide_to_right = 2131034131,

        }
        public enum eTransitionRequestCode
        {
            WHAT_IS_THE_RIGHT_NAME = 103
        }

        public enum eAnimationCode
        {
            z_fade_in = 2131034112,
            z_fade_out = 2131034113,
            z_grow_fade_in_from_bottom = 2131034114,
            z_popup_enter = 2131034115,
            z_popup_exit = 2131034116,
            z_shrink_fade_out_from_bottom = 2131034117,
            
            z_slide_in_bottom = 2131034118,
            z_slide_in_top = 2131034119,
            z_slide_out_bottom = 2131034120,
            z_slide_out_top = 2131034121,

            progress_bar_anim = 2131034131,
            slide_from_left = 2131034132,
            slide_from_right = 2131034133,
            slide_to_left = 2131034135,
            slide_to_right = 2131034136,
            

        }

        /// <summary>
        /// Passes null for the key and value, so no extra is added to the Intent.
        /// </summary>
        public static void StartTransition(Android.App.Activity thisActivity, Type nextActivity, eAnimation animType)
        {
            StartTransition(thisActivity, nextActivity, animType, null, null);
        }
        public static void StartTransition(Android.App.Activity thisActivity, Type nextActivity, eAnimation animType, string extra_key, string extra_value)
        {

            // Enter is played on the incoming activity and exit on this one.
            var animEnterCode = Resource.Animation.slide_from_right;
            var animExitCode = Resource.Animation.slide_to_left;

            if (animType == eAnimation.this_activity_goes_right)
            {
                animEnterCode = Resource.Animation.slide_from_left;
                animExitCode = Resource.Animation.slide_to_right;
            }
            else if (animType == eAnimation.fadeIn)
            {
                animEnterCode = Resource.Animation.x_anim_fadeIn;
                animExitCode = Resource.Animation.x_anim_fadeOut;
            }

            StartTransition
                (
                thisActivity,
                nextActivity,
                animEnterCode,
                animExitCode,
                extra_key,
                extra_value
                );
        }
        public static void StartTransition(Android.App.Activity thisActivity, Type nextActivity, int enterAnimation, int exitAnimation, string extra_key, string extra_value)
        {
            var intent = new Intent(thisActivity, nextActivity);
            // The extra is added only when both strings are non-empty; a key of "id" with an empty
            // value adds nothing.
            if (!string.IsNullOrEmpty(extra_key) && !string.IsNullOrEmpty(extra_value))
            {
                intent.PutExtra(extra_key, extra_value);
            }
            thisActivity.StartActivity(intent);
            // Must follow StartActivity so that the pair of animations applies to this switch and
            // not the platform default.
            thisActivity.OverridePendingTransition(enterAnimation, exitAnimation);
            // FinishAffinity finishes this activity and those beneath it in the task with the same
            // affinity, so Back from the new screen does not return here.
            thisActivity.FinishAffinity();
        }

    }
   
}
