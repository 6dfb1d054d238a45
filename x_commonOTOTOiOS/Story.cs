/*
 * Holds the text, teller name, two image URLs and a layout string of one promotion story,
 * serialized as a data contract under the property names themselves.
 */
using System.Runtime.Serialization;

namespace x_commonOTOTOiOS
{
    /// <summary>
    /// Struct class to hold story infromation for promotions
    /// </summary>
    [DataContract]
    public class Story
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string StoryTellerName { get; set; }

        [DataMember]
        public string StoryTellerImageUrl { get; set; }

        [DataMember]
        public string BackgroundImageUrl { get; set; }

        [DataMember]
        public string LayoutParams { get; set; }
    }
}
