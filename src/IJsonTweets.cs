/*
 * Contract for types exposing a readable, replaceable list of JsonTweet items.
 */
using System.Collections.Generic;

namespace LibTwitterJsonData
{
    public interface IJsonTweets
    {
        List<JsonTweet> tweets { get; set; }
    }
}
