using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using System;
using x_Android;

namespace draleBex
{
    /// <summary>
    /// draw the gauge of score in page-report, show 240 or 180 degree gauges.
    /// the scale is drawn in gray marks, over an empty arc.
    /// after that we draw the score in green.
    /// </summary>
    public class ctrlScoreGauge : View
    {

        #region constructors
        /// <summary>
        /// All constructors call init so the paints and angles are set for every inflation path.
        /// </summary>
        public ctrlScoreGauge(Context context) : base(context)
        {
            init();
        }

        public ctrlScoreGauge(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public ctrlScoreGauge(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init();
        }
        #endregion

        #region constants / variables

        //angles at view 240degree
        private const int START_ANGLE = 153;
        //angles at view 180degree
        private const int SHORT_START_ANGLE = 195;

        //240
        public const int LONG_RANGE = 233;
        //180
        public const int SHORT_RANGE = 150;
        //constant will use to draw the paint inside the circle;
        public const int SCALE_PADDING = 50;

        //paints
        private Paint _filledPaint, _circlePaint, _emptyPaint, _scalePaint;

        /// <summary>
        /// Unlike the live gauge, this is a sweep measured from _startAngle, not an absolute angle.
        /// </summary>
        private float _levelAngle = 0;

        private bool _isFullGauge = true;
        private int _startAngle;
        private int _range;

        #endregion

        #region methods
        /// <summary>
        /// init view themes
        /// </summary>
        private void init()
        {
            _isFullGauge = true;
            // Must run after _isFullGauge is set, because it picks the start and range from that
            // flag.
            initAngles();
            _levelAngle = 0;
            //init scale paint colors
            Color color = new Color(194, 194, 194);
            _scalePaint = new Paint();
            _scalePaint.SetARGB(color.A, color.R, color.G, color.B);
            _scalePaint.SetStyle(Paint.Style.Stroke);
            _scalePaint.StrokeWidth = 20;
            //init empty paint colors
            color = sColor.my_backgroundGrey;
            _emptyPaint = new Paint();
            _emptyPaint.SetARGB(color.A, color.R, color.G, color.B);
            _emptyPaint.SetStyle(Paint.Style.Stroke);
            // The empty and filled arcs use a thinner stroke than the 20 pixel scale marks.
            _emptyPaint.StrokeWidth = 10;


            //init green filled paint colors
            color = sColor.talnotec_green;
            _filledPaint = new Paint();
            _filledPaint.SetARGB(color.A, color.R, color.G, color.B);
            _filledPaint.SetStyle(Paint.Style.Stroke);
            _filledPaint.StrokeWidth = 10;


            
            //init small circle paint colors
            color = sColor.talnotec_green;
            _circlePaint = new Paint();
            _circlePaint.SetARGB(color.A, color.R, color.G, color.B);
            _circlePaint.SetStyle(Paint.Style.FillAndStroke);
        }

        /// <summary>
        /// init angles start and ranges, according to the gauge type - short or long.
        /// </summary>
        private void initAngles()
        {
            // Full gauge: 153 to 386 (range 233). Short gauge: 195 to 345 (range 150).
            if (_isFullGauge)
            {
                _startAngle = START_ANGLE;
                _range = LONG_RANGE;
            }
            else
            {
                _startAngle = SHORT_START_ANGLE;
                _range = SHORT_RANGE;
            }
        }

        /// <summary>
        /// set the gauge type - long (full) or short, and update the angles.
        /// </summary>
        /// <param name="isFull">true for the long gauge</param>
        public void SetToFull(bool isFull)
        {
            // This does not rescale _levelAngle. A level set under the other mode keeps its old
            // sweep until SetLevel is called again.
            _isFullGauge = isFull;
            initAngles();
        }

        /// <summary>
        /// draw the gauge view
        /// </summary>
        /// <param name="canvas">canvas to draw on</param>
        protected override void OnDraw(Canvas canvas)
        {
            //draw 21/14 arcs that represents the scale
            float startAngle = _startAngle;

            // 21 marks at 11.5 degree steps span 230 degrees, and 14 marks span 149.5 degrees.
            // Both fit inside their ranges.
            int numberOfParts;
            if (_isFullGauge)
                numberOfParts = 21;
            else
                numberOfParts = 14;

            for (int i = 0; i < numberOfParts; i++)
            {
                // The scale marks sit on an oval inset by SCALE_PADDING, so they form a ring
                // inside the coloured arc.
                canvas.DrawArc(SCALE_PADDING ,
                               SCALE_PADDING ,
                               canvas.Width  - SCALE_PADDING,
                               canvas.Height - SCALE_PADDING,
                               startAngle,
                               2,
                               false,
                               _scalePaint);
                startAngle += 11.5f;
            }

            // Grey background track across the whole range. It is drawn before the filled arc so
            // the green covers it.
            canvas.DrawArc(15 ,
                          15 ,
                          canvas.Width  - 15,
                          canvas.Height - 15,
                         _startAngle,
                         _range,
                         false,
                         _emptyPaint);

            // With _levelAngle 0 this draws nothing, so only the track and the circle show.
            canvas.DrawArc(15 ,
                          15 ,
                          canvas.Width  - 15,
                          canvas.Height - 15,
                         _startAngle,
                         _levelAngle,
                         false,
                         _filledPaint);

            //calculate small circle location
            #region  Small Circle Location
            float cx = canvas.Width / 2f,
                  r = (canvas.Width - 30) / 2f;

            // Converts the arc end from the canvas's clockwise degrees into radians for standard
            // trigonometry. The y value is subtracted below because screen y points down.
            double angle = (360 - (_startAngle + _levelAngle)) * Math.PI / 180;
            // r uses the 15 pixel inset of the arcs, so the circle sits on the arc's end. This
            // assumes a square view, since cx is also used for the vertical centre.
            float x = (float)(r * Math.Cos(angle));
            float y = (float)(r * Math.Sin(angle));


            //draw small green circle
            canvas.DrawCircle(cx + x, cx - y, 15, _circlePaint);

            #endregion
        }

        #region public API
        /// <summary>
        /// return arc angle
        /// </summary>
        /// <returns>angle</returns>
        public float getArcAngle()
        {
            return _levelAngle;
        }
        /// <summary>
        /// set arc angle
        /// </summary>
        /// <param name="angle">angle</param>
        public void setArcAngle(float angle)
        {
            _levelAngle = angle;
        }

        /// <summary>
        /// SetLevel the Gauge View to certin level.
        /// </summary>
        /// <param name="level">level percentage</param>
        public void SetLevel(int level)
        {
            //calc animation steps
            ctrlScoreGaugeAnim anim = new ctrlScoreGaugeAnim(this, level , _isFullGauge);
            anim.Duration = 1000;//in miliseconds
            this.StartAnimation(anim);
        }
        /// <summary>
        /// Same as SetLevel(int) but with a caller-chosen duration in milliseconds.
        /// </summary>
        public void SetLevel(int level, int durationMiliseconds)
        {
            //calc animation steps
            ctrlScoreGaugeAnim anim = new ctrlScoreGaugeAnim(this, level, _isFullGauge);
            anim.Duration = durationMiliseconds;//in miliseconds
            this.StartAnimation(anim);
        }
        #endregion

        #endregion

    }
}
