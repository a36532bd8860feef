/*
 * Holds two plain string properties, name and url, with no logic.
 */
namespace LibTwitterJsonData
{
    public class CardLegacy
    {
        public string name { get; set; }
        public string url { get; set; }
    }
}
