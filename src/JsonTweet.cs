/*
 * Models one tweet as read from JSON and derives display values from it. Every id accessor ends at
 * rest_id, text strips a lone media link from full_text, and CreatedAt accepts either an epoch
 * number or a spaced date string. Url joins the author's profile URL with rest_id, and the media
 * helpers build video links from Url, so they also need user and rest_id.
 */
using LibUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static LibTwitterJsonData.TweetResultsTD;

namespace LibTwitterJsonData
{
    public class JsonTweet : ITweet
    {
        public string created_at { get; set; }

        private JsonUser _user;

        public JsonUser user
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// Same as user, but logs a warning when it is null.
        /// </summary>
        public JsonUser CreatedBy
        {
            get
            {
                // Only a log line is written; the null is still returned, so callers must still
                // check it.
                if (user == null)
                    LibUtil.Logging.Log("WARNING: user is null for tweet: " + id_str, "warn-tweet");
                return user;
            }
        }
        public string full_text { get; set; }
        /// <summary>
        /// The setter discards its value, so an id_str key in the JSON is dropped and rest_id is
        /// the only id source; Id and id below also end at rest_id.
        /// </summary>
        public string id_str { get { return rest_id; } set { } }
        public string rest_id { get; set; } 

        public string Id { get { return rest_id; } }
        public string in_reply_to_user_id_str { get; set; }
        public string in_reply_to_screen_name { get; set; }
        public string lang { get; set; }
        public int retweet_count { get; set; }
        public int favorite_count { get; set; }
        public bool? favorited { get; set; }

        public bool Liked
        {
            get
            {
                if (favorited != null)
                    return favorited.Value;
                return false;
            }
        }
        public bool? retweeted { get; set; }
        public string retweeted_status_id_str { get; set; }
        public string user_id_str { get; set; }
        public int reply_count { get; set; }

        public string text
        {
            get
            {
                string content = full_text;
                if (extended_entities != null && extended_entities.media.Count == 1 && !string.IsNullOrEmpty(extended_entities.media[0].url))
                {
                    content = content.Replace(extended_entities.media[0].url, ""); //NOTE - replacing text from url only if it is the only URL in the tweet (matching https://t.co/xyz.blah-blah.blah)
                }

                return content;
            }
        }

        public string id { get { return id_str; } }

        public DateTime CreatedAt
        {
            get
            {

                try
                {
                    if (string.IsNullOrEmpty(created_at))
                        return DateTime.MinValue;
                    double epoch;
                    // A numeric string is treated as an epoch value and converted by
                    // LibUtil.UtilDate.
                    if (double.TryParse(created_at, out epoch))
                    {
                        return LibUtil.UtilDate.FromUnixTime(epoch);
                    }
                    // Otherwise expects six space-separated parts, e.g. "Wed Oct 10 20:19:24 +0000
                    // 2018" is rebuilt as "2018-Oct-10 20:19:24 +0000"; fewer parts throw
                    // IndexOutOfRangeException, which propagates like parse errors.
                    var createdParts = created_at.Split(' ');
                    var utcOffset = createdParts[4];
                    return DateTime.Parse(string.Format("{0}-{1}-{2} {3} {4}", createdParts[5], createdParts[1], createdParts[2], createdParts[3], utcOffset));
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }


        public int DaysSince => (int)LibUtil.UtilDate.GetTimeSpanSince(CreatedAt).TotalDays;

        public object retweeted_status_result { get; set; }

        /// <summary>
        /// Covers both the newer result object and the older id string form of a repost.
        /// </summary>
        public bool IsRetweet => (retweeted_status_result != null || !string.IsNullOrEmpty(retweeted_status_id_str));


        /// <summary>
        /// Needs both the screen name and the user id; either alone does not count as a reply.
        /// </summary>
        public bool IsReply => (!string.IsNullOrEmpty(in_reply_to_screen_name) && !string.IsNullOrEmpty(in_reply_to_user_id_str));


        public bool IsCommunity()
        {
           return !string.IsNullOrEmpty(CommunityId);        
        }

        public string CommunityId { get; set; } = "";

        public string Url
        {
            get
            {
                // Throws when user or rest_id is missing; otherwise trims slashes from both ends
                // of user.Url, e.g. "base/name/" plus rest_id "123" becomes
                // "base/name/status/123".
                if (user != null)
                {
                    if (string.IsNullOrEmpty(rest_id))
                        throw new Exception("rest_id is null or empty for tweet");
                    return user.Url.Trim('/') + "/status/" + rest_id;
                }
                else
                    throw new Exception("2364826427364872364872 no user found on tweet object");
            }
        }
        public string Log()
        {
            return id_str + " " + Url;
        }

        public ExtendedEntities extended_entities { get; set; }

        /// <summary>
        /// Returns one word per photo or video item in media order, e.g. a photo then a video gives
        /// "image video"; other types add nothing and missing media gives "".
        /// </summary>
        public string GetMediaTypes()
        {
            if (extended_entities == null)
                return "";
            if (extended_entities.media == null)
                return "";
            List<string> types = new List<string>();
            foreach(var media in extended_entities.media)
            {
                if (IsImage(media))
                    types.Add("image");
                if (IsVideo(media))
                    types.Add("video");
            }
            return string.Join(" ", types);
        }
        /// <summary>
        /// Keeps only non-empty links, so unknown media types and photos without media_url_https
        /// are left out, and IsMedia is false for a tweet holding only such items.
        /// </summary>
        public List<string> GetMediaUrls()
        {

            if (extended_entities == null || extended_entities.media == null)
                return new List<string>();
            var urls = new List<string>();
            foreach (var m in extended_entities.media)
            {
                var mediaUrl = GetMediaUrl(m);
                if (!string.IsNullOrEmpty(mediaUrl))
                    urls.Add(mediaUrl);
            }
            return urls;
        }

        public bool IsMedia()
        {
            return (GetMediaUrls().Count > 0);
        }

        private string GetMediaUrl(Medium m)
        {
            if (IsImage(m))
            {
                return m.media_url_https;

            }
            else if (IsVideo(m))
            {
                // The video link is built from the tweet page Url, so it throws when user or
                // rest_id is missing.
                return LibUtil.UtilWWW.JoinUrls(this.Url, "video/1");
            }
            return "";
        }

        /// <summary>
        /// Looks only at the first item, so it returns "" when that item gives no link even if a
        /// later one does.
        /// </summary>
        public string GetMedia1Url()
        {
            if (!IsMedia())
                return ""; 
            var media = extended_entities.media[0];
            return GetMediaUrl(media); 
        }
        private bool IsImage(Medium media)
        {
            return media.type == "photo";
        }
        private bool IsVideo(Medium media)
        {
            return media.type == "video";
        }
        /// <summary>
        /// True only if every item is a video, and also for an empty media list; any exception,
        /// such as missing extended_entities, yields false.
        /// </summary>
        public bool IsVideo()
        {
            try
            {
                foreach (var media in extended_entities.media)
                {
                    if (media.type != "video")
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        public List<string> GetWords()
        {
            // Line breaks and tabs become spaces before LibUtil.UtilText splits the text, and a
            // null full_text throws.
            return LibUtil.UtilText.GetWordsFromText(this.full_text.Replace("\n", " ").Replace("\t", " ").Replace("\r", " ")).ToList<string>();
        }

        public string ViewCount { get; set; } = "";
        public string GetViewCount()
        {
            // Only the empty string falls through, so a null ViewCount is returned as null.
            if (ViewCount != "")
                return ViewCount;
            return "";
        }

    }
}
