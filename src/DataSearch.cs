/*
 * Holds search settings in a three-level class chain, DataSearch, DataSearchTasks and
 * DataInPageSearch. Each subclass's Log calls base.Log() first and then appends its own fields, so
 * the deepest override builds one summary line.
 */
using System.Collections.Generic;
using System.Linq;

namespace LibTwitterJsonData
{
    public class DataSearch
    {
        public string SearchName { get; set; }
        public string Term { get; set; }
        public int Max { get; set; }
        public bool Unique { get; set; }
        public bool AllowRetweets { get; set; }
        public int MaxPages { get; set; }
        public string Filter { get; set; }
        public bool StopFoundPrevious { get; set; }

        /// <summary>
        /// The summary leaves out AllowRetweets, MaxPages, Filter and StopFoundPrevious; e.g. Term
        /// "x", SearchName "s", Max 5 and Unique false give "x s 5 Unique:False".
        /// </summary>
        public virtual string Log()
        {
            return $"{Term} {SearchName} {Max} Unique:{Unique}";
        }
    }
    public class DataTask
    {
        public string Name { get; set; }
        public List<string> Items { get; set; }
    }
    public class DataSearchTasks : DataSearch
    {
        /// <summary>
        /// Starts as an empty list so Log can read Count; two tasks named a and b log as "Tasks:2
        /// a-b".
        /// </summary>
        public List<DataTask> Tasks { get; set; } = new List<DataTask>();

        public override string Log()
        {
            return $"{base.Log()} Tasks:{Tasks.Count} {string.Join("-",Tasks.Select(x=> x.Name))}";
        }
    }
    public class DataInPageSearch : DataSearchTasks
    {
        public string InPageType { get; set; }
        public bool RandomiseOrder { get; set; }
        public override string Log()
        {
            return $"{base.Log()} Inpage:{InPageType}";
        }
    }
}
