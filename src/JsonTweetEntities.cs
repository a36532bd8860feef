/*
 * Small classes for the entity parts of tweet JSON: media, hashtags, mentions, links, places and
 * an older repost shape. JsonTweet reads ExtendedEntities and Medium, checking each Medium type
 * against "photo" and "video" and using its url to strip the link from the tweet text.
 */
using System.Collections.Generic;

namespace LibTwitterJsonData
{
    public class Medium
    {
        /// <summary>
        /// Image link returned by JsonTweet for photo items.
        /// </summary>
        public string media_url_https { get; set; }
        public string type { get; set; }
        /// <summary>
        /// Short link text that JsonTweet.text removes when this is the only media item.
        /// </summary>
        public string url { get; set; }
    }

    public class ExtendedEntities
    {
        public List<Medium> media { get; set; }
    }

    public class Hashtag
    {
        public string text { get; set; }
        public List<int> indices { get; set; }
    }

    public class UserMention
    {
        public string screen_name { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Nullable, so a missing numeric id stays null, while id_str holds the string form.
        /// </summary>
        public long? id { get; set; }
        public string id_str { get; set; }
        public List<int> indices { get; set; }
    }

    public class UrlTimeline
    {
        public string url { get; set; }
        public string expanded_url { get; set; }
        public string display_url { get; set; }
        public List<int> indices { get; set; }
    }

    public class Entities
    {
        public List<Hashtag> hashtags { get; set; }
        public List<UserMention> user_mentions { get; set; }
        public List<UrlTimeline> urls { get; set; }
    }

    public class Place
    {
        public string id { get; set; }
        public string url { get; set; }
        public string place_type { get; set; }
        public string name { get; set; }
        public string full_name { get; set; }
        public string country_code { get; set; }
        public string country { get; set; }
    }

    /// <summary>
    /// Older repost shape; the *_str ids and the reply screen name are strings, as in the reply, and
    /// the reply ids are null when the repost is not a reply.
    /// </summary>
    public class RetweetedStatus
    {
        public string created_at { get; set; }
        /// <summary>
        /// Non-nullable, so an absent id reads as 0, whereas absent reply ids stay null because
        /// those are long?.
        /// </summary>
        public long id { get; set; }
        public string id_str { get; set; }
        public string text { get; set; }
        public string source { get; set; }
        public long? in_reply_to_status_id { get; set; }
        public string in_reply_to_status_id_str { get; set; }
        public long? in_reply_to_user_id { get; set; }
        public string in_reply_to_user_id_str { get; set; }
        public string in_reply_to_screen_name { get; set; }
        public JsonUser user { get; set; }
        public int retweet_count { get; set; }
        public int favorite_count { get; set; }
        /// <summary>
        /// Unlike JsonTweet.favorited, these flags are plain bools, so missing keys read as false.
        /// </summary>
        public bool favorited { get; set; }
        public bool retweeted { get; set; }
        public bool possibly_sensitive { get; set; }
        public string lang { get; set; }
    }
}
