/*
 * Carries an integer width and height pair, with no validation or logic.
 */
namespace LibTwitterJsonData
{
    public class OriginalInfo
    {
        public int width { get; set; }
        public int height { get; set; }
    }
}
