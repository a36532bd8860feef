using System;
using System.Collections.Generic;
using System.IO;
using LibTwitterJsonData;
using Newtonsoft.Json;

// Prints one line per post of a user-timeline reply: its link, date, media types and full text.
var reply = JsonConvert.DeserializeObject<JsonUserTweets>(File.ReadAllText(args[0]));
foreach (var instruction in reply.data.user.result.timeline_v2.timeline.instructions)
{
    var entries = instruction.entries ?? new List<EntryJsonUserTweeet>();
    if (instruction.entry != null)
        entries.Add(instruction.entry);
    foreach (var entry in entries)
    {
        var post = entry.content?.ItemContent?.tweet_results?.GetResult();
        if (post == null)
            continue;
        // The legacy node lacks these, so the caller fills them in from the result node.
        var tweet = post.legacy;
        tweet.rest_id = post.rest_id;
        tweet.user = post.core.user_results.result.legacy;
        tweet.CommunityId = post.GetCommunityId();
        tweet.ViewCount = post.GetViews();
        Console.WriteLine($"{tweet.Url} {tweet.CreatedAt:yyyy-MM-dd HH:mm:ss} [{tweet.GetMediaTypes()}] {post.GetFullText()}");
    }
}
