using Newtonsoft.Json;
using System.Collections.Generic;

namespace LibTwitterJsonData
{
    /// <summary>
    /// Root of a tweet-detail response: data.threaded_conversation_with_injections_v2.instructions.
    /// </summary>
    public class JsonTweetDetails
    {
        public DataTD data { get; set; }
    }

    public class DataTD
    {
        public ThreadedConversationWithInjectionsV2TD threaded_conversation_with_injections_v2 { get; set; }
    }

    public class ThreadedConversationWithInjectionsV2TD
    {
        public List<InstructionTD> instructions { get; set; }
    }

    public class TweetResultsTD
    {
        public ResultTweetTD result { get; set; }
       
    }

    public class UserResultsTD
    {
        public ResultUserTD result { get; set; }
    }

    /// <summary>
    /// Same shape as a replies instruction: single posts, conversation modules and cursors.
    /// </summary>
    public class InstructionTD : RepliesInstruction
    {
    }

    public class ResultTweetTD : Result2
    {
    }

    public class ResultUserTD : Result
    {
    }
}
