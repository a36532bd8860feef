/*
 * Maps a user's replies feed: data.user.result.timeline_v2.timeline.instructions, then entries per
 * instruction. Each entry's content is a cursor (value, cursorType), a single itemContent, or a
 * module whose items each wrap their own itemContent. An itemContent leads through
 * tweet_results.result to a JsonTweet in legacy and the author's JsonUser under
 * core.user_results.result.legacy.
 */
using System.Collections.Generic;

namespace LibTwitterJsonData
{
    public class RepliesResultCoreUser
    {
        public string __typename { get; set; }
        public string id { get; set; }
        /// <summary>
        /// This JsonUser keeps its own rest_id, which is "" unless the nested JSON carries one.
        /// </summary>
        public JsonUser legacy { get; set; }
    }

    public class RepliesUserResults
    {
        public RepliesResultCoreUser result { get; set; }
    }

    public class RepliesCore
    {
        public RepliesUserResults user_results { get; set; }
    }

    public class RepliesResultTweetResults
    {
        public string __typename { get; set; }
        public string rest_id { get; set; }
        /// <summary>
        /// The outer rest_id is not copied into this JsonTweet, whose id accessors read only its
        /// own rest_id.
        /// </summary>
        public JsonTweet legacy { get; set; }
        public RepliesCore core { get; set; }
    }

    public class RepliesTweetResults
    {
        public RepliesResultTweetResults result { get; set; }
    }

    public class RepliesItemContent
    {
        public string itemType { get; set; }
        public RepliesTweetResults tweet_results { get; set; }
        public string tweetDisplayType { get; set; }
    }

    public class RepliesItem
    {
        public RepliesItemContent itemContent { get; set; }
    }

    public class RepliesListItem
    {
        public string entryId { get; set; }
        public bool dispensable { get; set; }
        public RepliesItem item { get; set; }
    }

    /// <summary>
    /// One class serves every entry kind, so fields that belong to other kinds stay null.
    /// </summary>
    public class RepliesContent
    {
        public string value { get; set; }
        public string cursorType { get; set; }
        public string entryType { get; set; }
        public List<RepliesListItem> items { get; set; }
        public RepliesItemContent itemContent { get; set; }
    }

    public class RepliesEntry
    {
        public string entryId { get; set; }
        public string sortIndex { get; set; }
        public RepliesContent content { get; set; }
    }

    public class RepliesInstruction
    {
        /// <summary>
        /// The instruction type is kept as a raw string; entries stays null for instructions whose
        /// JSON has none.
        /// </summary>
        public string type { get; set; }
        public List<RepliesEntry> entries { get; set; }
    }


    public class RepliesTimeline
    {
        public List<RepliesInstruction> instructions { get; set; }
    }

    public class RepliesTimelineV2
    {
        public RepliesTimeline timeline { get; set; }
    }

    public class RepliesResult
    {
        public string __typename { get; set; }
        public RepliesTimelineV2 timeline_v2 { get; set; }
    }

    public class RepliesUser
    {
        public RepliesResult result { get; set; }
    }

    public class RepliesData
    {
        public RepliesUser user { get; set; }

    }

    public class JsonUserFeedReplies
    {
        public RepliesData data { get; set; }
    }

}
