/*
 * Holds one row of an analytics data set: a date kept as text, plus integer spent and saved
 * amounts, which Newtonsoft.Json builds through the marked constructor.
 */
using Newtonsoft.Json;


namespace draleBex.Data
{
    public class analyticsGraphDataSetEntry
    {
        [JsonConstructor]
        public analyticsGraphDataSetEntry(string dateEntry,int spentValue, int savedValue)
        {
            this.Date = dateEntry;
            this.SpentValue = spentValue;
            this.SavedValue = savedValue;
        }
        
        public string Date { get; set; }
        public int SpentValue { get; set; }
        public int SavedValue { get; set; }
    }
}
