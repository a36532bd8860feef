using Newtonsoft.Json;
using System.Collections.Generic;

namespace LibTwitterJsonData
{
    /// <summary>
    /// Root of a tweet-detail response; the nested types it names (DataTD, ResultTweetTD and the
    /// rest) are declared elsewhere.
    /// </summary>
    public class JsonTweetDetails
    {
        public DataTD data { get; set; }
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
}
