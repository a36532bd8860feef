/*
 * Models tweet and user results from timeline JSON. Result2 wraps a JsonTweet in legacy alongside
 * views, long-form note text, community and author data, with getters that fall back to "" when
 * parts are missing. TweetResults keeps its result as a raw JObject, and GetResult decides between
 * the direct tweet shape and the Result10 wrapper. Result, UserResults and Core carry the author's
 * JsonUser.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LibTwitterJsonData
{
    /// <summary>
    /// Values run NOT_SET = -1, ORIGINAL = 0, PREV_RESP = 1, BOTH = 2.
    /// </summary>
    public enum EnmNextPassInputDEPRECATED
    {
        NOT_SET=-1,
        ORIGINAL,
        PREV_RESP,
        BOTH
    }
    public class Result2
    {
        public string __typename { get; set; }
        public string rest_id { get; set; }
        public JsonTweet legacy { get; set; }

        public Views views { get; set; }
        public string GetViews()
        {
            if (views == null)
                return "";
            // Returns null when views exists but has no count.
            return views.count;
        }


        public string GetFullText()
        {
            // Note text takes priority; the nested note chain and, without a note, legacy are read
            // without null checks.
            if (note_tweet == null)
                return legacy.full_text;
            else
            {
                return note_tweet.note_tweet_results.result.text;
            }
        }

        public NoteTweet note_tweet { get; set; }

        public CommunityResults community_results { get; set; }

        public string GetCommunityId()
        {
            if (this.community_results == null) return "";
            if (this.community_results.result == null) return ""; 
            return this.community_results.result.id_str;
        }
        public bool IsCommunity()
        {
            return !string.IsNullOrEmpty(GetCommunityId());
        }

        public Core core { get; set; }
    }

   

   

    public class Result
    {
        public string __typename { get; set; }
        public string id { get; set; }
        public string rest_id { get; set; }
        public JsonUser legacy { get; set; }
        /// <summary>
        /// A public field, which Newtonsoft.Json also fills by default.
        /// </summary>
        public bool is_blue_verified;
    }

    public class UserResults
    {
        public Result result { get; set; }
    }

    public class Core
    {
        public UserResults user_results { get; set; }
    }

    public class Result10
    {
        public string __typename { get; set; }
        public Result2 tweet { get; set; }
    }
    public class TweetResults
    {
        public JObject result { get; set; }

        /// <summary>
        /// Tries the direct shape first, identified by a present legacy, then the wrapper. Returns
        /// null if neither matches or the result is missing.
        /// </summary>
        public Result2 GetResult()
        {
            if (result == null)
                return null;
            // The JObject is written back to text and parsed up to twice; e.g. a result containing
            // legacy returns as is, while one holding only tweet yields that inner object.
            var rawResult = result.ToString();
            var result2 = Newtonsoft.Json.JsonConvert.DeserializeObject<Result2>(rawResult);

            if (result2.legacy != null)
                return result2;
            var wrapper = Newtonsoft.Json.JsonConvert.DeserializeObject<Result10>(rawResult);
            // The wrapped tweet is returned even when its own legacy is null.
            if (wrapper.tweet != null)
                return wrapper.tweet;
            return null;
        }
    }

    public class NoteTweet
    {
        public NoteTweetResults note_tweet_results { get; set; }
    }
    public class NoteTweetResults
    {
        public NoteTweetResult result { get; set; }
    }

    public class NoteTweetResult
    {
        public string text { get; set; }
    }
    public class CommunityResults
    {
        public ResultCR result { get; set; }
    }

    public class ResultCR
    {
        public string id_str { get; set; }
    }

    public class Views
    {
        public string count { get; set; }
    }
}
