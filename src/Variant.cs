/*
 * Groups an integer bitrate with string content type and url values.
 */
namespace LibTwitterJsonData
{
    public class Variant
    {
        public int bitrate { get; set; }
        public string content_type { get; set; }
        public string url { get; set; }
    }
}
