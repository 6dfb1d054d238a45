using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using x_Android;

namespace draleBex
{
    /// <summary>
    /// draw arc view that contains 8 parts on form of gray arcs and full colour needle on top of it
    /// 
    /// Date: 29/05/2016
    /// Ver: 1.0
    /// </summary>
    public class ctrlLiveGauge : View
    {
        #region constructors

        public ctrlLiveGauge(Context context) : base(context)
        {
            init();
        }

        public ctrlLiveGauge(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public ctrlLiveGauge(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init();
        }
        #endregion

        #region constants / variables
        /// <summary>
        /// each part of the arc starts after gap, 
        /// and then there is the filled part, then empty part. then new part.
        /// NOTE: START_ANGLE is 153
        ///       FILLED_ANGLE is 25
        ///       FILLED+EMPTY_ANGLE is 30
        /// </summary>
        private const int START_ANGLE = 153;
        /// <summary>
        /// Eight segments of 30 degrees each span 240 degrees, from 153 to 393. Each segment draws
        /// 25 degrees and leaves a 5 degree gap before the next one.
        /// </summary>
        private const int FILLED_ANGLE = 25;
        private const int FILLED_AND_EMPTY_ANGLE = 30;

        private Paint _filledPaint, _needlePaint, _scalePaint;

        /// <summary>
        /// Absolute angle of the needle in canvas degrees, not a sweep. START_ANGLE means level 0
        /// and an empty filled arc.
        /// </summary>
        private float _levelAngle;
       #endregion

        #region methods

        #region initializers
        /// <summary>
        /// All three constructors call this, so the paints exist before the first OnDraw whichever
        /// constructor inflation uses.
        /// </summary>
        private void init()
        {
            // Starting at START_ANGLE keeps the filled sweep (_levelAngle - START_ANGLE) at zero
            // until the first animation.
            _levelAngle = START_ANGLE;
            //init each paint
            Color color = sColor.talnotec_veryLightGreen;
            _scalePaint = new Paint();
            _scalePaint.SetARGB(color.A, color.R, color.G, color.B);
            _scalePaint.SetStyle(Paint.Style.Stroke);
            _scalePaint.StrokeWidth = 20;

            color = sColor.talnotec_red;
            _needlePaint = new Paint();
            _needlePaint.SetARGB(color.A, color.R, color.G, color.B);
            _needlePaint.SetStyle(Paint.Style.Stroke);
            _needlePaint.StrokeWidth = 20;

            color = sColor.talnotec_lightGreen;
            _filledPaint = new Paint();
            _filledPaint.SetARGB(color.A, color.R, color.G, color.B);
            _filledPaint.SetStyle(Paint.Style.Stroke);
            _filledPaint.StrokeWidth = 20;
        }
        #endregion

        /// <summary>
        /// draw the 8 parts of the full arc into the canvas
        /// </summary>
        /// <param name="canvas">drew all the arc</param>
        protected override void OnDraw(Canvas canvas)
        {
            //draw 8 arcs that represents the full green arc
            float startAngle = START_ANGLE;
            // Segment i starts at 153 + 30*i. For example the last one, i = 7, starts at 363 and
            // ends at 388.
            for (int i = 0; i < 8; i++)
            {
                // The 10 pixel inset keeps the 20 pixel stroke, which straddles the oval edge,
                // from being clipped at the view bounds.
                canvas.DrawArc(10 ,
                               10 ,
                               canvas.Width  - 10,
                               canvas.Height - 10,
                               startAngle,
                               FILLED_ANGLE,
                               false,
                               _scalePaint);
                startAngle += FILLED_AND_EMPTY_ANGLE;
            }

            // The sweep is relative to the start. At level 50 the angle is 268, so this draws 115
            // degrees from 153.
            canvas.DrawArc(10 ,
                               10 ,
                               canvas.Width  - 10,
                               canvas.Height - 10,
                               START_ANGLE,
                               _levelAngle - START_ANGLE,
                               false,
                               _filledPaint);
            // A short red mark drawn last so it sits on top. The integer division 360 / 72 gives a
            // 5 degree sweep starting at the current level angle.
            canvas.DrawArc(10 ,
                               10 ,
                               canvas.Width  - 10,
                               canvas.Height - 10,
                               _levelAngle,
                               360 / 72,
                               false,
                               _needlePaint);
        }

        #region public API
        /// <summary>
        /// Read by the animation at construction so a new animation continues from wherever the
        /// needle currently is.
        /// </summary>
        public float getArcAngle()
        {
            return _levelAngle;
        }
        /// <summary>
        /// Takes an absolute canvas angle. It does not redraw by itself; the caller asks for the
        /// refresh.
        /// </summary>
        public void setArcAngle(float angle)
        {
            _levelAngle = angle;
        }

        /// <summary>
        /// set the needle on the gauge on cetran level
        /// </summary>
        /// <param name="level">level on lagal model</param>
        public void SetLevel(int level)
        {
            // Each call builds a fresh animation from the current angle, so a new level starts
            // from the needle's current position.
            ctrlLiveGaugeAnim anim = new ctrlLiveGaugeAnim(this, level);
            anim.Duration = 1000;//in miliseconds
            this.StartAnimation(anim);
        }

        /// <summary>
        /// Same as SetLevel(int) but with a caller-chosen duration in milliseconds.
        /// </summary>
        public void SetLevel(int level , int durationMiliseconds)
        {
            ctrlLiveGaugeAnim anim = new ctrlLiveGaugeAnim(this, level);
            anim.Duration = durationMiliseconds;//in miliseconds
            this.StartAnimation(anim);
        }
        #endregion

        #endregion

    }
}
