using Android.Views.Animations;

namespace draleBex
{
    /// <summary>
    /// Update the ctrlScoreGauge from previous level to new level, with animation.
    /// </summary>
    public class ctrlScoreGaugeAnim : Animation
    {
        #region constructors
        /// <summary>
        /// _isFull is set before getAngleFromLevel, which reads it to choose the range.
        /// </summary>
        public ctrlScoreGaugeAnim(ctrlScoreGauge arcView, int level , bool isFull)
        {
            _isFull = isFull;
            _oldAngle = arcView.getArcAngle();
            _newAngle = getAngleFromLevel(level);
            _arcView = arcView;
        }
        #endregion

        #region constants / variables
        private ctrlScoreGauge _arcView;
        private float _oldAngle;
        private float _newAngle;
        private bool   _isFull = true;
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
            // Linear blend between two sweep values measured from the gauge's start angle.
            float currentAngle = _oldAngle + (_newAngle - _oldAngle) * (interpolatedTime);
            _arcView.setArcAngle(currentAngle);
            _arcView.RequestLayout();
        }
        /// <summary>
        /// function that calculate the angle from the level percentage
        /// </summary>
        /// <param name="level">level percentage</param>
        /// <returns>angle from 0 to the gauge range</returns>
        private float getAngleFromLevel(int level)
        {
            // The range is taken from the mode passed in at construction, not read from the gauge
            // when the animation runs.
            int range;
            if (_isFull)
            {
                range = ctrlScoreGauge.LONG_RANGE;
            }
            else
            {
                range = ctrlScoreGauge.SHORT_RANGE;
            }

            //convert arc angle to the angle
            return level / 100f * range;
        }

        #endregion
    }
}
