/*
 * Checks that three reply shapes deserialize into the library's types. A post-details thread and a
 * user replies feed share one entry list: a single post, a two-post conversation module and a
 * bottom cursor. A notifications timeline has add and replace instructions. The JSON is written
 * with single quotes, which Newtonsoft.Json accepts, and each test walks the parsed object graph
 * with assertions.
 */
using System.Collections.Generic;
using System.Linq;
using LibTwitterJsonData;
using Newtonsoft.Json;
using Xunit;

namespace LibTwitterJsonData.Tests
{
    public class FeedTests
    {
        /// <summary>
        /// Builds the itemContent fragment of one post whose rest_id is the id, whose full_text is
        /// 'post ' plus the id, and whose author handle is the given name. The fragment has no
        /// outer braces, so callers can wrap it either as an entry's content or as a module item.
        /// </summary>
        private static string Post(string id, string author)
        {
            return "'itemContent':{'itemType':'TimelineTweet','tweet_results':{'result':{'__typename':'Tweet','rest_id':'" + id
                + "','legacy':{'full_text':'post " + id + "'},'core':{'user_results':{'result':{'__typename':'User','legacy':{'core':{'screen_name':'" + author + "'}}}}}}}}";
        }

        // A single post, a conversation module of two posts, and the bottom cursor.
        private static readonly string Entries = "[{'entryId':'tweet-1','content':{" + Post("1", "alice") + "}},"
            + "{'entryId':'conversationthread-2','content':{'items':[{'item':{" + Post("2", "bob") + "}},{'item':{" + Post("3", "carol") + "}}]}},"
            + "{'entryId':'cursor-bottom-3','content':{'cursorType':'Bottom','value':'NEXT'}}]";

        /// <summary>
        /// Both feed tests use this check, so the two entry list types are held to the same paths.
        /// Entry 0 is read through content.itemContent, and entry 1 through
        /// content.items[].item.itemContent. Entry 2 carries cursorType and value directly on
        /// content.
        /// </summary>
        private static void AssertPostsAuthorsAndCursor(List<RepliesEntry> entries)
        {
            var single = entries[0].content.itemContent.tweet_results.result;
            Assert.Equal("post 1", single.legacy.full_text);
            // Username is read from the author's legacy.core.screen_name, which is where Post
            // nests the handle.
            Assert.Equal("alice", single.core.user_results.result.legacy.Username);
            var module = entries[1].content.items.Select(x => x.item.itemContent.tweet_results.result).ToList();
            // Module order is kept: items come back as ids 2 then 3, with their authors in the
            // same order.
            Assert.Equal(new[] { "2", "3" }, module.Select(x => x.rest_id));
            Assert.Equal(new[] { "bob", "carol" }, module.Select(x => x.core.user_results.result.legacy.Username));
            Assert.Equal("Bottom", entries[2].content.cursorType);
            Assert.Equal("NEXT", entries[2].content.value);
        }

        [Fact]
        public void PostDetailsReadsFocalPostRepliesAndCursor()
        {
            // The same Entries list is wrapped under the threaded_conversation_with_injections_v2
            // path.
            var details = JsonConvert.DeserializeObject<JsonTweetDetails>(
                "{'data':{'threaded_conversation_with_injections_v2':{'instructions':[{'type':'TimelineAddEntries','entries':" + Entries + "}]}}}");
            AssertPostsAuthorsAndCursor(details.data.threaded_conversation_with_injections_v2.instructions[0].entries);
        }

        [Fact]
        public void RepliesFeedReadsPostsModulesAndCursor()
        {
            // The same Entries list is wrapped under the user timeline_v2 path.
            var feed = JsonConvert.DeserializeObject<JsonUserFeedReplies>(
                "{'data':{'user':{'result':{'timeline_v2':{'timeline':{'instructions':[{'type':'TimelineAddEntries','entries':" + Entries + "}]}}}}}}");
            AssertPostsAuthorsAndCursor(feed.data.user.result.timeline_v2.timeline.instructions[0].entries);
        }

        [Fact]
        public void NotificationsReadItemsCursorsAndReplaceEntries()
        {
            // The cursor JSON is used twice, once as an added entry and once as the replacement
            // entry. Both paths must therefore parse a cursor nested under content.operation.
            var cursor = "{'entryId':'cursor-top-1','content':{'operation':{'cursor':{'value':'TOP','cursorType':'Top'}}}}";
            var activity = JsonConvert.DeserializeObject<JsonActivityTimeline>("{'timeline':{'id':'Notifications','instructions':["
                + "{'addEntries':{'entries':[{'entryId':'notification-1','content':{'item':{"
                + "'content':{'notification':{'id':'n1','url':{'urlType':'ExternalUrl','url':'https://x.com/i/1'}}},"
                + "'clientEventInfo':{'component':'urt','element':'user_liked_tweet','details':{'notificationDetails':{'impressionId':'imp'}}}}}},"
                + cursor + "]}},{'replaceEntry':{'entryIdToReplace':'cursor-top-1','entry':" + cursor + "}}]}}");
            var instructions = activity.timeline.instructions;

            // Notification entries nest a second content inside content.item, next to
            // clientEventInfo.
            var item = instructions[0].addEntries.entries[0].content.item;
            Assert.Equal("https://x.com/i/1", item.content.notification.url.url);
            Assert.Equal("user_liked_tweet", item.clientEventInfo.element);
            Assert.Equal("imp", item.clientEventInfo.details.notificationDetails.impressionId);
            Assert.Equal("TOP", instructions[0].addEntries.entries[1].content.operation.cursor.value);
            // IsReplace is expected to be false for an addEntries instruction and true for a
            // replaceEntry one.
            Assert.False(instructions[0].IsReplace);
            Assert.True(instructions[1].IsReplace);
            Assert.Equal("Top", instructions[1].replaceEntry.entry.content.operation.cursor.cursorType);
        }
    }
}
