/*
 * Tests the post helpers on JsonTweet: link and log, text trimming, date parsing, media helpers,
 * flags and word splitting. Each post is built by Post, which copies rest_id and the author from
 * the result node because Url and the link-based helpers depend on both.
 */
using System;
using System.Collections.Generic;
using LibTwitterJsonData;
using Newtonsoft.Json;
using Xunit;

namespace LibTwitterJsonData.Tests
{
    public class TweetTests
    {
        // Joins a post as the example does: rest_id and user come from the result node.
        private static JsonTweet Post(string legacy)
        {
            var result = JsonConvert.DeserializeObject<Result2>(
                "{'rest_id':'101','core':{'user_results':{'result':{'legacy':{'core':{'screen_name':'alice'}}}}},'legacy':" + legacy + "}");
            // Without these two copies Url throws, as the first test shows.
            result.legacy.rest_id = result.rest_id;
            result.legacy.user = result.core.user_results.result.legacy;
            return result.legacy;
        }

        /// <summary>
        /// Photo has a direct media address. Video has only a short link, so its media link is
        /// built from the post link instead.
        /// </summary>
        private const string Photo = "{'type':'photo','url':'https://t.co/p','media_url_https':'https://media.example.com/p.jpg'}";
        private const string Video = "{'type':'video','url':'https://t.co/v'}";

        [Fact]
        public void UrlAndLogNeedUserAndRestId()
        {
            var post = Post("{'full_text':'hi'}");
            // Url is the base address, the author's handle, status and the rest_id. Log puts the
            // rest_id and a space before it.
            Assert.Equal("https://x.com/alice/status/101", post.Url);
            Assert.Equal("101 https://x.com/alice/status/101", post.Log());
            // Url throws when either the user or the rest_id is missing.
            Assert.ThrowsAny<Exception>(() => new JsonTweet { rest_id = "101" }.Url);
            Assert.ThrowsAny<Exception>(() => new JsonTweet { user = post.user }.Url);
        }

        [Fact]
        public void TextDropsTheLinkOfASingleMediaItemOnly()
        {
            // With one media item, that item's short link is cut from the text, leaving the
            // trailing space. With two items, the text is kept whole.
            Assert.Equal("Look ", Post("{'full_text':'Look https://t.co/p','extended_entities':{'media':[" + Photo + "]}}").text);
            Assert.Equal("Look https://t.co/p", Post("{'full_text':'Look https://t.co/p','extended_entities':{'media':[" + Photo + "," + Photo + "]}}").text);
        }

        [Fact]
        public void CreatedAtReadsSiteDatesAndEpochSeconds()
        {
            // Site-format dates are parsed together with their offset, so the comparison is made
            // in UTC.
            Assert.Equal(new DateTime(2018, 10, 18, 20, 19, 24, DateTimeKind.Utc), Post("{'created_at':'Thu Oct 18 20:19:24 +0000 2018'}").CreatedAt.ToUniversalTime());
            // A numeric string is read as Unix seconds in UTC.
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), Post("{'created_at':'1700000000'}").CreatedAt);
            // An empty date gives DateTime.MinValue instead of throwing.
            Assert.Equal(DateTime.MinValue, Post("{'created_at':''}").CreatedAt);
        }

        [Fact]
        public void MediaHelpersByType()
        {
            var photo = Post("{'extended_entities':{'media':[" + Photo + "]}}");
            Assert.Equal("image", photo.GetMediaTypes());
            Assert.Equal(new List<string> { "https://media.example.com/p.jpg" }, photo.GetMediaUrls());
            Assert.Equal("https://media.example.com/p.jpg", photo.GetMedia1Url());

            var video = Post("{'extended_entities':{'media':[" + Video + "]}}");
            Assert.Equal("video", video.GetMediaTypes());
            // A video's first media link is the post link plus /video/1.
            Assert.Equal("https://x.com/alice/status/101/video/1", video.GetMedia1Url());
            Assert.True(video.IsVideo());

            var mixed = Post("{'extended_entities':{'media':[" + Video + "," + Photo + "]}}");
            // GetMediaTypes lists each item's kind in order, with photo shown as image, joined by
            // spaces. IsVideo is false for a mix even though the first item is a video.
            Assert.Equal("video image", mixed.GetMediaTypes());
            Assert.False(mixed.IsVideo());

            var none = Post("{}");
            // With no media, both string helpers return empty strings and IsVideo is false.
            Assert.Equal("", none.GetMediaTypes());
            Assert.Equal("", none.GetMedia1Url());
            Assert.False(none.IsVideo());
        }

        [Fact]
        public void ReplyRetweetAndLikedFlags()
        {
            // IsReply needs the reply user id; a reply screen name alone is not enough.
            Assert.True(Post("{'in_reply_to_screen_name':'bob','in_reply_to_user_id_str':'2'}").IsReply);
            Assert.False(Post("{'in_reply_to_screen_name':'bob'}").IsReply);
            // IsRetweet is set by either a retweeted id string or a retweeted_status_result node.
            Assert.True(Post("{'retweeted_status_id_str':'5'}").IsRetweet);
            Assert.True(Post("{'retweeted_status_result':{'result':{'rest_id':'5'}}}").IsRetweet);
            Assert.False(Post("{}").IsRetweet);
            Assert.False(Post("{}").Liked);
            Assert.True(Post("{'favorited':true}").Liked);
        }

        [Fact]
        public void GetWordsSplitsAcrossLineBreaks()
        {
            // Words are split on newline, tab and carriage return as well as on spaces, with empty
            // pieces dropped.
            Assert.Equal(new List<string> { "one", "two", "three", "four" }, Post("{'full_text':'one\\ntwo\\tthree\\r\\n four'}").GetWords());
        }
    }
}
