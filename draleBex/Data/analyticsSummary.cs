/*
 * Holds three gauge levels and five footer values for an analytics summary, built either empty or
 * from JSON.
 */
using Newtonsoft.Json;
using x_commonOTOTOiOS;

namespace draleBex.Data
{
    public class analyticsSummary
    {
        public int LeftGaugeLevel { get; set; }
        public int RightGaugeLevel { get; set; }
        public int TopGaugeLevel { get; set; }
        public float FirstFooterValue { get; set; }
        public string SecondFooterValue { get; set; }
        public string ThirdFooterValue { get; set; }
        public float FourthFooterValue { get; set; }
        public int FifthFooterValue { get; set; }

        /// <summary>
        /// Starts the numeric values at 0 and the two text footers at the string "0", so no value
        /// is null before data arrives.
        /// </summary>
        public analyticsSummary()
        {
            LeftGaugeLevel = 0;
            RightGaugeLevel = 0;
            TopGaugeLevel = 0;
            FirstFooterValue = 0;
            SecondFooterValue = "0";
            ThirdFooterValue = "0";
            FourthFooterValue = 0;
            FifthFooterValue = 0;
        }

        /// <summary>
        /// Json.NET calls this constructor and fills each parameter from the JSON property whose
        /// name matches it, ignoring case. A property missing from the JSON gives the parameter's
        /// default, so the string footers can be null.
        /// </summary>
        [JsonConstructor]
        public analyticsSummary(int leftGaugeLevel, int rightGaugeLevel, int topGaugeLevel, float firstFooterValue, string secondFooterValue, string thirdFooterValue, float fourthFooterValue, int fifthFooterValue)
        {
            LeftGaugeLevel = leftGaugeLevel;
            RightGaugeLevel = rightGaugeLevel;
            TopGaugeLevel = topGaugeLevel;
            FirstFooterValue = firstFooterValue;
            SecondFooterValue = secondFooterValue;
            ThirdFooterValue = thirdFooterValue;
            FourthFooterValue = fourthFooterValue;
            FifthFooterValue = fifthFooterValue;
        }
    }
}
