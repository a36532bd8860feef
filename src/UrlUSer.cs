/*
 * Wraps a settable list of UrlsUser items in one urls property.
 */
using System.Collections.Generic; // Required for List

namespace LibTwitterJsonData
{
    public class UrlUSer
    {
        /// <summary>
        /// Null until assigned, since no list is created here.
        /// </summary>
        public List<UrlsUser> urls { get; set; }
    }
}
