/*
 * Wraps one CardLegacy instance, which carries the name and url strings.
 */
namespace LibTwitterJsonData
{
    public class Card
    {
        public CardLegacy legacy { get; set; }
    }
}
