/*
 * Covers edge cases: a post with no user, the typename of a replies user node, and string reply
 * fields on a retweeted status.
 */
using System;
using System.IO;
using LibTwitterJsonData;
using Newtonsoft.Json;
using Xunit;

namespace LibTwitterJsonData.Tests
{
    public class SlipTests
    {
        [Fact]
        public void CreatedByWithoutUserLogsWarningAndReturnsNull()
        {
            // Console.Error is swapped for a StringWriter to capture the warning. It is restored
            // in finally, so a failing assertion cannot leave later tests writing into the
            // capture.
            var log = new StringWriter();
            var stderr = Console.Error;
            Console.SetError(log);
            try
            {
                Assert.Null(new JsonTweet { rest_id = "9" }.CreatedBy);
            }
            finally
            {
                Console.SetError(stderr);
            }
            // The expected line carries the logger name in brackets followed by the post's
            // rest_id, as laid out by Logging.Log.
            Assert.Contains("[warn-tweet] WARNING: user is null for tweet: 9", log.ToString());
        }

        [Fact]
        public void RepliesUserReadsTypename()
        {
            var user = JsonConvert.DeserializeObject<RepliesUserResults>("{\"result\":{\"__typename\":\"User\",\"id\":\"VXNlcjox\"}}");
            Assert.Equal("User", user.result.__typename);
        }

        [Fact]
        public void RetweetedStatusReadsReplyFieldsAsStrings()
        {
            var status = JsonConvert.DeserializeObject<RetweetedStatus>(
                "{\"in_reply_to_screen_name\":\"jack\",\"in_reply_to_status_id_str\":\"20\",\"in_reply_to_user_id_str\":\"12\"}");
            Assert.Equal("jack", status.in_reply_to_screen_name);
            Assert.Equal("20", status.in_reply_to_status_id_str);
            Assert.Equal("12", status.in_reply_to_user_id_str);

            // Explicit nulls for the numeric reply ids must deserialize without error and read
            // back as null.
            var notReply = JsonConvert.DeserializeObject<RetweetedStatus>("{'in_reply_to_status_id':null,'in_reply_to_user_id':null}");
            Assert.Null(notReply.in_reply_to_status_id);
        }
    }
}
