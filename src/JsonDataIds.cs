/*
 * Cursor-paged response shapes: a list of id strings and a list of users, both carrying
 * next_cursor through IJsonRespCursor. JsonListMembers reuses the user shape unchanged, and Tweet
 * keeps only an id and a display type.
 */
using System.Collections.Generic;

namespace LibTwitterJsonData
{

    public class JsonDataIds : IJsonRespCursor
    {
        public System.Collections.Generic.List<string> ids { get; set; }
 
        public long next_cursor { get; set; }
       
    }

    // https://developer.twitter.com/en/docs/twitter-api/v1/accounts-and-users/follow-search-get-users/api-reference/get-friends-list
    public class JsonUserResults : IJsonRespCursor, IJsonUsers
    {
        public long previous_cursor { get; set; }

        public string previous_cursor_str { get; set; }

        public long next_cursor { get; set; }

        public List<JsonUser> users { get; set; }

        public string next_cursor_str { get; set; }
    }

 
    public class JsonListMembers : JsonUserResults
    {
    }

    public class Tweet
    {
        public string id { get; set; }
        public string displayType { get; set; }

    }
}
