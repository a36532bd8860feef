/*
 * Checks paged id lists, list members, media upload status replies and the one-line summary of a
 * search setting.
 */
using LibTwitterJsonData;
using Newtonsoft.Json;
using Xunit;

namespace LibTwitterJsonData.Tests
{
    public class ListUploadSearchTests
    {
        [Fact]
        public void PagedIdsAndListMembers()
        {
            // next_cursor here is a number beyond the int range, so the field must hold a 64-bit
            // value to read it back.
            var ids = JsonConvert.DeserializeObject<JsonDataIds>("{'ids':['1','2'],'next_cursor':1700000000123}");
            Assert.Equal(new[] { "1", "2" }, ids.ids);
            Assert.Equal(1700000000123, ids.next_cursor);

            var members = JsonConvert.DeserializeObject<JsonListMembers>("{'users':[{'core':{'screen_name':'alice'}}],'next_cursor':5}");
            // members is read through the IJsonUsers and IJsonRespCursor casts, so the test also
            // pins that JsonListMembers implements both.
            Assert.Equal("alice", ((IJsonUsers)members).users[0].Username);
            Assert.Equal(5, ((IJsonRespCursor)members).next_cursor);
        }

        [Fact]
        public void MediaUploadReplies()
        {
            var video = JsonConvert.DeserializeObject<JsonProcessing>(
                "{'media_id':710,'video':{'video_type':'video/mp4'},'processing_info':{'state':'pending','check_after_secs':5}}");
            Assert.Equal("video/mp4", video.video.video_type);
            Assert.Equal("pending", video.processing_info.state);
            Assert.Equal(5, video.processing_info.check_after_secs);

            var image = JsonConvert.DeserializeObject<JsonFinalImg>("{'media_id':711,'image':{'image_type':'image/jpeg','w':640,'h':480}}");
            Assert.Equal(640, image.image.w);
            Assert.Equal(480, image.image.h);
        }

        [Fact]
        public void SearchSettingsLogIncludesParentSummaries()
        {
            var search = JsonConvert.DeserializeObject<DataInPageSearch>(
                "{'Term':'#rust','SearchName':'morning','Max':50,'Unique':true,'Tasks':[{'Name':'like'},{'Name':'reply'}],'InPageType':'latest'}");
            // Log joins the term, search name, max, Unique flag, task count, task names joined by
            // '-', and the in-page type, separated by spaces.
            Assert.Equal("#rust morning 50 Unique:True Tasks:2 like-reply Inpage:latest", search.Log());
            // A fresh DataSearchTasks with no tasks set still logs a count of zero.
            Assert.Contains("Tasks:0", new DataSearchTasks().Log());
        }
    }
}
