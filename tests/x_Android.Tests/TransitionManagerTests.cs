/*
 * Checks that TransitionManager.StartTransition picks the right animation pair and passes the
 * extra. It uses an activity that records the intent and the pair instead of starting anything. It
 * also checks that every animation resource of the library loads.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views.Animations;
using x_Android;
using Xunit;
using static x_Android.TransitionManager;

namespace x_Android.Tests
{
    public class TransitionManagerTests
    {
        class RecordingActivity : Activity
        {
            public Intent Started;
            public int Enter, Exit;
            /// <summary>
            /// Overriding StartActivity keeps the test on this activity and keeps the intent for
            /// the asserts.
            /// </summary>
            public override void StartActivity(Intent intent) { Started = intent; }
            public override void OverridePendingTransition(int enterAnim, int exitAnim) { Enter = enterAnim; Exit = exitAnim; }
        }

        [Theory]
        [InlineData(eAnimation.SlideFromRight, Resource.Animation.slide_from_right, Resource.Animation.slide_to_left)]
        [InlineData(eAnimation.SlideFromLeft, Resource.Animation.slide_from_left, Resource.Animation.slide_to_right)]
        [InlineData(eAnimation.fadeIn, Resource.Animation.x_anim_fadeIn, Resource.Animation.x_anim_fadeOut)]
        public void AnimationPairFollowsTheChoice(eAnimation choice, int enter, int exit)
        {
            var activity = new RecordingActivity();
            // The last two arguments become a string extra, read back with GetStringExtra.
            TransitionManager.StartTransition(activity, typeof(RecordingActivity), choice, "key", "value");
            Assert.Equal(new[] { enter, exit }, new[] { activity.Enter, activity.Exit });
            Assert.Equal(typeof(RecordingActivity), activity.Started.Component);
            Assert.Equal("value", activity.Started.GetStringExtra("key"));
        }

        [Fact]
        public void EveryLibraryAnimationLoads()
        {
            // the anim XML files copied beside the library are what AnimationManager and TransitionManager load
            var context = new Activity();
            // The ids are found by reflection over Resource.Animation, so new animations are
            // covered without changing the test.
            foreach (var field in typeof(Resource.Animation).GetFields())
            {
                var id = (int)field.GetValue(null);
                // Names ending in _layout are layout animations and must carry an animation. The
                // rest must have a positive duration, with the field name as the failure message.
                if (field.Name.EndsWith("_layout"))
                    Assert.NotNull(AnimationUtils.LoadLayoutAnimation(context, id).Animation);
                else
                    Assert.True(AnimationUtils.LoadAnimation(context, id).Duration > 0, field.Name);
            }
        }
    }
}
