/*
 * Reports whether the current thread's UI culture language is English, comparing its two-letter
 * code case-insensitively.
 */
using System;
using System.Threading;

namespace minoTec.Utility
{
    public class UtilCulture
    {
        public static bool IsCurrentLanguageEnglish
        {
            get
            {
                return String.Equals(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "en", StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }
}
