/*
 * Plain property holders: Ext wraps one MediaStats value, and JsonPromotedMetadata keeps three
 * string fields with no logic.
 */
namespace LibTwitterJsonData
{
    public class Ext
    {
        public MediaStats mediaStats { get; set; }
    }
    public class MediaStats
    {
        public object r { get; set; }
    }
    public class JsonPromotedMetadata
    {
        public string advertiserId { get; set; }
        public string impressionId { get; set; }
        public string disclosureType { get; set; }
    }
}
