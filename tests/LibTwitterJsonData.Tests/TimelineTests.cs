/*
 * Reads a saved user timeline file and checks how post results are taken from its entries.
 */
using System.IO;
using System.Linq;
using LibTwitterJsonData;
using Newtonsoft.Json;
using Xunit;

namespace LibTwitterJsonData.Tests
{
    public class TimelineTests
    {
        [Fact]
        public void UserTimelineDropsPromotedEntriesAndReadsBothResultShapes()
        {
            var reply = JsonConvert.DeserializeObject<JsonUserTweets>(File.ReadAllText("usertweets.json"));
            var entries = reply.data.user.result.timeline_v2.timeline.instructions[1].entries;

            // No entry whose id contains promo survives, so promoted entries are dropped during
            // deserialization.
            Assert.DoesNotContain(entries, e => e.entryId.Contains("promo"));
            var posts = entries.Where(e => e.content.ItemContent != null)
                .Select(e => e.content.ItemContent.tweet_results.GetResult()).ToList();
            Assert.Equal(new[] { "101", "102", "100" }, posts.Select(p => p.rest_id));
            Assert.Equal("bob", posts[1].core.user_results.result.legacy.Username);
            // GetFullText of the second post returns its long form, not a shortened text.
            Assert.Equal("A long post about tides, which goes on well past the short form and ends here.", posts[1].GetFullText());
            Assert.Equal("Good morning", posts[2].GetFullText());
        }

        [Fact]
        public void ResultOfNeitherShapeIsNull()
        {
            // GetResult is expected to give null both when there is no result and when the result
            // has a tombstone typename.
            Assert.Null(JsonConvert.DeserializeObject<TweetResults>("{}").GetResult());
            Assert.Null(JsonConvert.DeserializeObject<TweetResults>("{'result':{'__typename':'TweetTombstone'}}").GetResult());
        }
    }
}
