/*
 * Shapes of media upload replies: a finished video with its processing status, a processing reply
 * that adds the video type, and a finished image with its size.
 */
namespace LibTwitterJsonData
{
    public class JsonFinalVideo
    {
        public long media_id { get; set; }
        public string media_id_string { get; set; }
        public string media_key { get; set; }
        public int size { get; set; }
        public int expires_after_secs { get; set; }
        /// <summary>
        /// Null when the reply carries no processing_info.
        /// </summary>
        public ProcessingInfo processing_info { get; set; }

    }

    public class VideoType
    {
        public string video_type { get; set; }

    }

    public class ProcessingInfo
    {
        public string state { get; set; }
        /// <summary>
        /// Whole seconds and a percentage as sent; both read 0 when absent.
        /// </summary>
        public int check_after_secs { get; set; }
        public int progress_percent { get; set; }
    }

    public class JsonProcessing : JsonFinalVideo
    {
        public VideoType video { get; set; }
    }

    public class Image
    {
        public string image_type { get; set; }
        public int w { get; set; }
        public int h { get; set; }
    }

    public class JsonFinalImg
    {
        public long media_id { get; set; }
        public string media_id_string { get; set; }
        public string media_key { get; set; }
        public int size { get; set; }
        public int expires_after_secs { get; set; }
        public Image image { get; set; }
    }



}
