/*
 * Minimal shape of a reposted item's result, keeping only its type name and rest_id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LibTwitterJsonData
{
    public class Result3
    {
        public string __typename { get; set; }
        public string rest_id { get; set; }
    }

    public class RetweetedStatusResult
    {
        public Result3 result { get; set; }
    }
}
