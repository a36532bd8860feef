/*
 * Maps a user's posts timeline: data.user.result leads to timeline or timeline_v2, each a
 * Timeline1 wrapping the instruction list. Instructions carry either an entries list or a single
 * entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace LibTwitterJsonData
{
    public class ItemContent
    {
        public string itemType { get; set; }
        public TweetResults tweet_results { get; set; }
        public string tweetDisplayType { get; set; }
    }

    public class ContentJsonUserTweet
    {
        public string entryType { get; set; }
        public string cursorType { get; set; }
        public string value { get; set; }
        /// <summary>
        /// The PascalCase name still binds to an itemContent key because Newtonsoft.Json matches
        /// property names case-insensitively by default.
        /// </summary>
        public ItemContent ItemContent { get; set; }
    }

    public class EntryJsonUserTweeet
    {
        public string entryId { get; set; }
        public string sortIndex { get; set; }
        public ContentJsonUserTweet content { get; set; }
    }

    public class InstructionJsonUserTweets
    {
        public string type { get; set; }
        public List<EntryJsonUserTweeet> entries
        {
            get
            {
                // Returns a fresh filtered list on each read, dropping entries whose entryId
                // contains "promo"; e.g. "tweet-1" and "promoted-tweet-2" leave only "tweet-1".
                // Changes to the returned list do not reach the stored one, and a null entryId
                // throws.
                if (_entries == null)
                    return _entries;

                return _entries.Where((EntryJsonUserTweeet x) =>
                 !x.entryId.Contains("promo")
                 ).ToList();

            }

            set
            {
                _entries = value;
            }
        }

        private List<EntryJsonUserTweeet> _entries = null; //private to prevent JSON deserializing to this property

        public EntryJsonUserTweeet entry { get; set; }
    }

    public class Timeline2
    {
        public List<InstructionJsonUserTweets> instructions { get; set; }
    }

    public class Timeline1
    {
        public Timeline2 timeline { get; set; }
    }

    public class Result1
    {
        public string __typename { get; set; }
        public Timeline1 timeline { get; set; }
        /// <summary>
        /// Only the key the response uses is filled; the other stays null.
        /// </summary>
        public Timeline1 timeline_v2 { get; set; }
    }

    public class UserJsonTweets
    {
        public Result1 result { get; set; }
    }

    public class Data
    {
        public UserJsonTweets user { get; set; }
    }

    public class JsonUserTweets
    {
        public Data data { get; set; }
    }
}
