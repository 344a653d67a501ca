using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

namespace minoTec.Utility
{
    public class UtilCommandLineParser
    {
        // parse a string of command line arguments
        // and return the results in a StringDictionary

        // string argument should be in a form like:   
        //       /options="c:\filename with spaces.txt"  /PathToFile="filename with no spaces.txt" CharsToUse=78 SomethingNoArg

        // Variables
        static Regex InvalidChars = new Regex("^-{1,2}|^/|[^['\"]?.*]=['\"]?$|[^['\"]?.*]:['\"]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled); // Valid slash-type tags "-","--" "/" "/xx:" "[arg]="
        /// <summary>
        /// Strips one optional quote at each end, so "a b" becomes a b.
        /// </summary>
        static Regex Cleaner = new Regex("^['\"]?(.*?)['\"]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled); // Cleans up quotes at the beginning
        
        public static StringDictionary SplitArgString(string[] args)
        {            
            var Parameters = new StringDictionary();
            string Key = null;   // Temporary scratch

            foreach (var Txt in args)
            {
                // Split with a limit of 3 yields one part for a bare value, two for a switch with
                // no value, three for a switch with an attached value; the switch marker itself
                // splits off an empty first part.
                string[] Parts = InvalidChars.Split(Txt, 3);
                switch (Parts.Length)
                {
                    // Found a value without parameter (could someone use this functionality?)
                    case 1:
                        // A bare value belongs to the switch seen just before it; with no pending
                        // switch it is dropped.
                        if (Key != null)
                        {
                            // The first occurrence of a key wins; later duplicates are ignored.
                            if (!Parameters.ContainsKey(Key))
                            {
                                Parameters.Add(Key, Cleaner.Replace(Parts[0], "$1"));
                            }
                            Key = null;
                        }
                        break;

                    // Is a parameter 
                    case 2:

                        // Found a parameter without a value, set the previous value to true, since when used flags tend to set that way
                        if (Key != null)
                        {
                            if (!Parameters.ContainsKey(Key))
                            {
                                Parameters.Add(Key, "true");
                            }
                        }
                        Key = Parts[1];
                        break;

                    // Is a parameter with a value
                    case 3:
                        // Found a parameter without a value, set the previous value to true, since when used flags tend to set that way
                        if (Key != null)
                        {
                            if (!Parameters.ContainsKey(Key))
                            {
                                Parameters.Add(Key, "true");
                            }
                        }
                        
                        // The value is taken from the same token, so nothing stays pending after
                        // this case.
                        Key = Parts[1];
                        
                        if (!Parameters.ContainsKey(Key))
                        {
                            Parameters.Add(Key, Cleaner.Replace(Parts[2], "$1"));
                        }
                        
                        Key = null;
                        break;
                }
            }

            // A trailing parameter without a value is set to true as well
            if (Key != null)
            {
                if (!Parameters.ContainsKey(Key))
                {
                    Parameters.Add(Key, "true");
                }
            }

            return Parameters;
        }       
    }
}
