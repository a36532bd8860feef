using System;

namespace LibUtil
{
    /// <summary>
    /// The library's utility namespace, holding only the members the library calls.
    /// </summary>
    public static class Logging
    {
        public static void Log(string message, string name)
        {
            Console.Error.WriteLine("{0:u} [{1}] {2}", DateTime.UtcNow, name, message);
        }
    }

    public static class UtilDate
    {
        public static DateTime FromUnixTime(double seconds)
        {
            return DateTime.UnixEpoch.AddSeconds(seconds);
        }

        public static TimeSpan GetTimeSpanSince(DateTime date)
        {
            return DateTime.UtcNow - date.ToUniversalTime();
        }
    }

    public static class UtilWWW
    {
        /// <summary>
        /// Joins the two parts with exactly one '/' between them.
        /// </summary>
        public static string JoinUrls(string a, string b)
        {
            return a.TrimEnd('/') + "/" + b.TrimStart('/');
        }
    }

    public static class UtilText
    {
        public static string[] GetWordsFromText(string text)
        {
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
