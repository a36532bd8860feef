/*
 * Holds a single string policy value, with no validation or behaviour.
 */
namespace LibTwitterJsonData
{
    public class ConversationControl
    {
        public string policy { get; set; }
    }


}
