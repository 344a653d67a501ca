using System;

namespace minoTec.Utility
{
    /// <summary>
    /// Implement general utilities for using URL
    /// </summary>
    public class UtilURL
    {
        /// <summary>
        /// Combine base URL and relative URL.
        /// </summary>
        public static Uri CombineURL(string baseUrl, string relativeUrl)
        {
            // Adding a trailing slash keeps the last segment of the base URL; without it, Uri
            // replaces that segment with the relative part.
            return new Uri(new Uri(UtilPath.IncludeTrailingSlash(baseUrl)), relativeUrl);
        }
    }
}
