/*
 * Maps the JSON of an activity or notification timeline onto plain classes whose property names
 * match the JSON keys, so Newtonsoft.Json can fill them without attributes. JsonActivityTimeline
 * holds a JsonSearchTimeline, whose instructions either add a batch of Entry objects or replace
 * one earlier entry. Each Entry's content carries either a notification item or a cursor
 * operation.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LibTwitterJsonData
{
    public class UrtEndpointOptions
    {
        public string title { get; set; }
        public string cacheId { get; set; }
        public string subtitle { get; set; }
    }

    public class Url
    {
        public string urlType { get; set; }
        public string url { get; set; }
        public UrtEndpointOptions urtEndpointOptions { get; set; }
    }

    public class Notification
    {
        public string id { get; set; }
        public Url url { get; set; }
    }

    public class Content2
    {
        public Notification notification { get; set; }
    }

    public class NotificationDetails
    {
        public string impressionId { get; set; }
        public string metadata { get; set; }
    }

    public class Details
    {
        public NotificationDetails notificationDetails { get; set; }
    }

    public class ClientEventInfo
    {
        public string component { get; set; }
        public string element { get; set; }
        public Details details { get; set; }
    }

    public class Item
    {
        public Content2 content { get; set; }
        public ClientEventInfo clientEventInfo { get; set; }
    }

    /// <summary>
    /// Paging marker from an operation entry; stopOnEmptyResponse stays null when the key is absent
    /// rather than defaulting to false.
    /// </summary>
    public class Cursor
    {
        public string value { get; set; }
        public string cursorType { get; set; }
        public bool? stopOnEmptyResponse { get; set; }
    }

    public class Operation
    {
        public Cursor cursor { get; set; }
    }

    /// <summary>
    /// Holds either an item or an operation; the one not present in the JSON stays null, so readers
    /// check both.
    /// </summary>
    public class Content
    {
        public Item item { get; set; }
        public Operation operation { get; set; }
    }

    public class Entry
    {
        public string entryId { get; set; }
        public string sortIndex { get; set; }
        public Content content { get; set; }
    }

    public class AddEntries
    {
        public List<Entry> entries { get; set; }
    }
    
    public class Instruction
    {
        public AddEntries addEntries { get; set; }
        public ReplaceEntry replaceEntry { get; set; }

        /// <summary>
        /// True whenever replaceEntry was filled, even if addEntries is also present in the same
        /// instruction.
        /// </summary>
        public bool IsReplace => replaceEntry != null;
    }

    public class JsonSearchTimeline
    {
        public string id { get; set; }
        public List<Instruction> instructions { get; set; }
        
    }

    /// <summary>
    /// Carries a new entry together with the entryId of the entry it supersedes.
    /// </summary>
    public class ReplaceEntry
    {
        public string entryIdToReplace { get; set; }
        public Entry entry { get; set; }
    }

    //The primary wrapper object - Contains the timeline object
    public class JsonActivityTimeline
    {
        public JsonSearchTimeline timeline { get; set; }
    }
}
