/*
 * Contract for tweets with a settable string id, read-only Url and string-returning Log.
 */
namespace LibTwitterJsonData
{
    public interface ITweet
    {
        #region inteface
        string id_str { get; set; }

        string Url { get; }

        string Log();
        #endregion
    }
}
