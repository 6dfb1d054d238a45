/*
 * Holds one analytics hint as an ID, a timestamp string and the hint text, all set through the
 * constructor.
 */
using Newtonsoft.Json;
using x_commonOTOTOiOS;

namespace draleBex.Data
{
    public class analyticsHint
    {
        public int ID { get; set; }
        public string TimeStamp { get; set; }
        public string Hint { get; set; }

        public analyticsHint(int id, string timeStamp, string hint)
        {
            this.ID = id;
            this.TimeStamp = timeStamp;
            this.Hint = hint;
        }
    }
}
