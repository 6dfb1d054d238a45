using Android.Views.Animations;

namespace draleBex
{
    /// <summary>
    /// Update the ctrlLiveGauge from previous level to new level, with animation.
    /// Date: 29/05/2016
    /// Ver: 1.0
    /// </summary>
    public class ctrlLiveGaugeAnim : Animation
    {
        #region constructors
        /// <summary>
        /// The old angle is captured now, not when the animation starts, so changes to the gauge
        /// before it runs are not picked up as the start.
        /// </summary>
        public ctrlLiveGaugeAnim(ctrlLiveGauge arcView, int level)
        {
            _oldAngle = arcView.getArcAngle();
            _newAngle = getAngleFromLevel(level);
            _arcView = arcView;
        }
        #endregion

        #region constants / variables
        private ctrlLiveGauge _arcView;
        private float _oldAngle;
        private float _newAngle;
        #endregion

        #region methods

        /// <summary>
        /// Called each time there is a new animation frame to change the view.
        /// In this method we take the old angle and the new angle, we calculate the new angle - old angle and get new angle
        /// then need to request a redraw and ask the arc to change it's angle .
        /// </summary>
        /// <param name="interpolatedTime">percentage of the animation</param>
        /// <param name="t">curtesy</param>
        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            // Linear blend between the two angles. At interpolatedTime 0.5 from 153 to 383 this
            // gives 268.
            float currentAngle = _oldAngle + (_newAngle - _oldAngle) * (interpolatedTime);
            _arcView.setArcAngle(currentAngle);
            // OnDraw reads the new angle only once the view is drawn again; this call is what
            // leads to that redraw.
            _arcView.RequestLayout();
        }
        /// <summary>
        /// function that calculate the angle from the level percentage
        /// </summary>
        /// <param name="level">level percentage</param>
        /// <returns>angle from 153 to 383</returns>
        private float getAngleFromLevel(int level)
        {
            //convert arc angle to the angle
            return (level / 100f) * 230 + 153;
        }
        #endregion
    }
}
