// Stand-in for Mono.Android: Android.Views.Animations. An animation started on a view runs on the UI
// thread: ApplyTransformation at its start and at its end (t = 1), then AnimationEnd (never for an
// infinite one). Animation XML is read from Resources/anim/NAME.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views.Animations
{
    /// <summary>
    /// Models only the timing and events of view animations: every transformation is computed into
    /// an object that is then dropped, so a view is never moved, scaled, rotated or faded.
    /// </summary>
    public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    public class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1;
    }

    public interface IInterpolator { float GetInterpolation(float input); }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) { return input; }
    }

    public class Animation : Java.Lang.Object
    {
        public const Dimension Absolute = Dimension.Absolute;
        public const Dimension RelativeToSelf = Dimension.RelativeToSelf;
        public const Dimension RelativeToParent = Dimension.RelativeToParent;
        public const int Infinite = -1;

        int _run;
        bool _started, _ended;

        public Animation() { }
        protected Animation(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual long Duration { get; set; }
        public long StartOffset { get; set; }
        public bool FillAfter { get; set; }
        public bool FillBefore { get; set; } = true;
        public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
        public int RepeatCount { get; set; }
        public IInterpolator Interpolator { get; set; }
        public bool HasStarted { get { return _started; } }
        public bool HasEnded { get { return _ended; } }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }

        public virtual void Initialize(int width, int height, int parentWidth, int parentHeight) { }

        public void Reset() { _run++; _started = false; _ended = false; }

        public void Cancel()
        {
            _run++;
            if (_started && !_ended) End();
        }

        internal void Apply(float t)
        {
            var tr = new Transformation();
            // A null Interpolator counts as linear here, whereas Android's default interpolator
            // accelerates and then decelerates.
            ApplyTransformation(Interpolator != null ? Interpolator.GetInterpolation(t) : t, tr);
        }

        /// <summary>Starts on the UI thread: t = 0 now, t = 1 after StartOffset + Duration, then AnimationEnd
        /// after the last repeat (an infinite animation applies its first cycle and never ends).</summary>
        internal void Run(View view)
        {
            int run = ++_run;
            _started = false;
            _ended = false;
            AndroidStandIn.MainThread.Post(() =>
            {
                if (run != _run) return;
                if (view != null) Initialize(view.Width, view.Height, (view.Parent as View)?.Width ?? 0, (view.Parent as View)?.Height ?? 0);
                _started = true;
                AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
                Apply(0);
                AndroidStandIn.MainThread.Post(() =>
                {
                    if (run != _run) return;
                    Apply(1);
                    if (RepeatCount == Infinite) return;
                    if (RepeatCount == 0) { End(); return; }
                    // AnimationRepeat fires once however large RepeatCount is, and all repeats
                    // pass in a single wait, whereas Android raises it at each repeat.
                    AnimationRepeat?.Invoke(this, new AnimationRepeatEventArgs(this));
                    AndroidStandIn.MainThread.Post(() =>
                    {
                        if (run != _run) return;
                        Apply(RepeatMode == RepeatMode.Reverse && RepeatCount % 2 == 1 ? 0 : 1);
                        End();
                    }, Math.Max(0, Duration) * (long)RepeatCount);
                }, StartOffset + Math.Max(0, Duration));
            });
        }

        void End()
        {
            _ended = true;
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }

        public class AnimationRepeatEventArgs : EventArgs
        {
            public AnimationRepeatEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { FromAlpha = fromAlpha; ToAlpha = toAlpha; }
        public float FromAlpha { get; }
        public float ToAlpha { get; }
        protected override void ApplyTransformation(float interpolatedTime, Transformation t) { t.Alpha = FromAlpha + (ToAlpha - FromAlpha) * interpolatedTime; }
    }

    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// Every argument is ignored and no translation is applied; the scale and rotate classes
        /// below do the same with their arguments.
        /// </summary>
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
        public TranslateAnimation(Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue) { }
    }

    public class ScaleAnimation : Animation
    {
        public ScaleAnimation(float fromX, float toX, float fromY, float toY) { }
        public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }

    public class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees) { }
        public RotateAnimation(float fromDegrees, float toDegrees, float pivotX, float pivotY) { }
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }

    public class AnimationSet : Animation
    {
        readonly List<Animation> _animations = new List<Animation>();
        /// <summary>
        /// shareInterpolator is ignored, so each child keeps its own Interpolator, whereas on
        /// Android a shared interpolator overrides the children's.
        /// </summary>
        public AnimationSet(bool shareInterpolator) { }
        public IList<Animation> Animations { get { return _animations; } }

        public void AddAnimation(Animation a)
        {
            _animations.Add(a);
            if (a.StartOffset + a.Duration > Duration) base.Duration = a.StartOffset + a.Duration;
        }

        /// <summary>A duration set on the set applies to every child, as on Android.</summary>
        public override long Duration
        {
            get { return base.Duration; }
            set { base.Duration = value; foreach (var a in _animations) a.Duration = value; }
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            // Each child gets the set's time directly and ignores its own StartOffset and
            // Duration, whereas Android times each child separately.
            foreach (var a in _animations) a.Apply(interpolatedTime);
        }
    }

    public class LayoutAnimationController : Java.Lang.Object
    {
        public LayoutAnimationController(Animation animation) : this(animation, 0.5f) { }
        public LayoutAnimationController(Animation animation, float delay) { Animation = animation; Delay = delay; }
        public Animation Animation { get; set; }
        public float Delay { get; set; }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            return Build(Load(id).Root);
        }

        public static LayoutAnimationController LoadLayoutAnimation(Context context, int id)
        {
            var root = Load(id).Root;
            var anim = AndroidStandIn.AttributeSet.Of(root);
            var controller = new LayoutAnimationController(LoadAnimation(context, anim.GetResourceId("animation")));
            var delay = anim.Get("delay");
            if (delay != null) controller.Delay = Fraction(delay);
            return controller;
        }

        static XDocument Load(int id)
        {
            var name = AndroidStandIn.ResourceTable.NameOf(id);
            var file = name == null ? null : AndroidStandIn.ResourceFiles.Find("anim", name, ".xml");
            if (file == null) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return XDocument.Load(file);
        }

        static Animation Build(XElement e)
        {
            var a = AndroidStandIn.AttributeSet.Of(e);
            Animation anim;
            switch (e.Name.LocalName)
            {
                case "set":
                    var set = new AnimationSet(a.Get("shareInterpolator") != "false");
                    foreach (var child in e.Elements()) set.AddAnimation(Build(child));
                    anim = set;
                    break;
                case "alpha":
                    anim = new AlphaAnimation(Fraction(a.Get("fromAlpha") ?? "1"), Fraction(a.Get("toAlpha") ?? "1"));
                    break;
                case "scale":
                    anim = new ScaleAnimation(Fraction(a.Get("fromXScale") ?? "1"), Fraction(a.Get("toXScale") ?? "1"), Fraction(a.Get("fromYScale") ?? "1"), Fraction(a.Get("toYScale") ?? "1"));
                    break;
                case "rotate":
                    anim = new RotateAnimation(Fraction(a.Get("fromDegrees") ?? "0"), Fraction(a.Get("toDegrees") ?? "0"));
                    break;
                case "translate":
                    anim = new TranslateAnimation(Fraction(a.Get("fromXDelta") ?? "0"), Fraction(a.Get("toXDelta") ?? "0"), Fraction(a.Get("fromYDelta") ?? "0"), Fraction(a.Get("toYDelta") ?? "0"));
                    break;
                default:
                    throw new Java.Lang.RuntimeException("Unknown animation name: " + e.Name.LocalName);
            }
            // Attributes such as interpolator, the pivots and fillBefore are not read here, unlike
            // Android's inflater.
            var duration = a.Get("duration");
            if (duration != null && !(anim is AnimationSet && duration == null)) anim.Duration = long.Parse(duration, CultureInfo.InvariantCulture);
            var offset = a.Get("startOffset");
            if (offset != null) anim.StartOffset = long.Parse(offset, CultureInfo.InvariantCulture);
            var repeat = a.Get("repeatCount");
            if (repeat != null) anim.RepeatCount = repeat == "infinite" ? Animation.Infinite : int.Parse(repeat, CultureInfo.InvariantCulture);
            var mode = a.Get("repeatMode");
            if (mode != null) anim.RepeatMode = mode == "reverse" ? RepeatMode.Reverse : RepeatMode.Restart;
            if (a.Get("fillAfter") == "true") anim.FillAfter = true;
            return anim;
        }

        /// <summary>A number as anim XML writes it: "0.5", "50%", "100%p".</summary>
        static float Fraction(string s)
        {
            // A trailing "%" or "%p" only divides the value by 100, so whether it is relative to
            // the view or to its parent is lost, because the absolute-delta constructors are used.
            s = s.Trim();
            bool percent = s.EndsWith("%") || s.EndsWith("%p");
            s = s.TrimEnd('p').TrimEnd('%');
            var v = float.Parse(s, CultureInfo.InvariantCulture);
            return percent ? v / 100f : v;
        }
    }
}
