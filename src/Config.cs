/*
 * Holds one constant: the site base address, ending in a slash.
 */
namespace LibTwitterJsonData
{
    public static class Config
    {
        public const string BASE_URL = "https://x.com/";
    }
}
