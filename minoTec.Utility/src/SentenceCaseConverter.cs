using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace minoTec.Utility
{
    /// <summary>
    /// 将字符串转换为句子大小写。
    /// </summary>
    public static class SentenceCaseConverter
    {
        /// <summary>
        /// Characters that are copied through unchanged before a sentence starts (space, quote,
        /// line breaks).
        /// </summary>
        private static SortedSet<char> s_sentenceBeginSeparator;
        /// <summary>
        /// Characters that end a sentence; the character after one of them gets capitalized again.
        /// </summary>
        private static SortedSet<char> s_sentenceSeparator;
        /// <summary>
        /// Name prefixes after which an upper-case letter is kept, so "McDonald" does not turn into
        /// "Mcdonald".
        /// </summary>
        private static SortedSet<string> s_capitalPrefix;

        static SentenceCaseConverter()
        {
            s_sentenceBeginSeparator = new SortedSet<char>();
            s_sentenceSeparator = new SortedSet<char>();
            s_capitalPrefix = new SortedSet<string>();

            s_sentenceSeparator.Add('.');
            s_sentenceSeparator.Add(':');
            s_sentenceSeparator.Add('\r');
            s_sentenceSeparator.Add('\n');
            s_sentenceSeparator.Add('!');
            s_sentenceSeparator.Add('?');
            // The double quote is in both sets: it closes a sentence, and the next pass copies a
            // quote that follows it as a starter.
            s_sentenceSeparator.Add('"');

            s_sentenceBeginSeparator.Add(' ');
            s_sentenceBeginSeparator.Add('"');
            s_sentenceBeginSeparator.Add('\r');
            s_sentenceBeginSeparator.Add('\n');

            // 姓氏名称判断
            s_capitalPrefix.Add("Mc");
            s_capitalPrefix.Add("Le");
            s_capitalPrefix.Add("La");
            s_capitalPrefix.Add("De");
        }
        
        /// <summary>
        /// Converts the input string into a string所有字符变成小写，并且首位置的字母大写.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public static string ToSentenceCase(string text)
        {
            // Null, empty and whitespace-only input comes back as it is, unconverted.
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            var textInfo = CultureInfo.CurrentCulture;

            var inputChars = text.ToCharArray();
            if (inputChars == null)
            {
                return text;
            }

            // Perform all the magic
            var outputString = new StringBuilder();
            var inputLength = inputChars.Length;
            var index = 0;
            // Each pass copies the leading starter characters, then converts one sentence up to
            // and including its separator.
            while (index < inputLength)
            {
                SkipSentenceStarter(inputChars, outputString, ref index);
                // A text that ends in starter characters leaves nothing to process, so
                // ProcessSentence would have no character to read.
                if (index < inputLength)
                {
                    ProcessSentence(inputChars, outputString, ref index);
                }
            }

            return outputString.ToString();
        }

        /// <summary>
        /// Checks if the provided char indicated the end of the sentence. This can be
        /// a punctuation mark (.:!?"\r\n).
        /// </summary>
        /// <param name="c">The character to check.</param>
        /// <returns>TRUE if the provided character represent the end of the sentence.</returns>
        private static bool IsEndOfSentence(char c)
        {
            return s_sentenceSeparator.Contains(c);
        }

        /// <summary>
        /// Checks if the provided character is one of the recognized sentence start characters.
        /// </summary>
        /// <param name="c">The character to check.</param>
        /// <returns>TRUE if it's a sentence beginner, FALSE otherwise.</returns>
        private static bool IsStartOfParagraph(char c)
        {
            return s_sentenceBeginSeparator.Contains(c);
        }

        /// <summary>
        /// Goes through the characters as long as they are detected as a sentence beginner.
        /// All these characters will be copied to the output string.
        /// </summary>
        /// <param name="inputChars">Input string converted to array.</param>
        /// <param name="outputStr">Output string (used to build up the result).</param>
        /// <param name="index">Current position within the input string.</param>
        private static void SkipSentenceStarter(char[] inputChars, StringBuilder outputStr, ref int index)
        {
            var nLength = inputChars != null ? inputChars.Length : 0;
            if (index < 0 || index >= nLength || outputStr == null)
            {
                return;
            }

            // 跳过开头结尾的一些符号
            var i = 0;
                // Stops at the first character that is not a starter; index then points there, or
                // at the end of the array.
                for (i = index; (i < nLength) && (IsStartOfParagraph(inputChars[i])); ++i)
            {
                outputStr.Append(inputChars[i]);
            }

            index = i;
        }

        /// <summary>
        /// Processes a single sentence in the text. It will automatically convert it to
        /// lower case until it detects a separator char.
        /// </summary>
        /// <param name="inputChars">Input string converted to array.</param>
        /// <param name="outputString">Output string (used to build up the result).</param>
        /// <param name="index">Current position within the input string.</param>
        private static void ProcessSentence(char[] inputChars, StringBuilder outputString, ref int index)
        {
            var firstLetter = true;
            var nLength = inputChars.Length;

            // 如果开头字母，需要必须大写，并且只有开头有此规则.
            while (index < nLength)
            {
                var inputChar = inputChars[index];
                var outputChar = inputChar;

                // The separator is copied unchanged and ends this sentence; the caller's next pass
                // capitalizes the sentence after it.
                if (IsEndOfSentence(inputChar))
                {
                    outputString.Append(inputChar);
                    index += 1;
                    return;
                }

                // Only the first character of a sentence is looked at for capitals; if it is not a
                // letter (for example a digit) nothing in the sentence gets capitalized.
                if (firstLetter)
                {
                    if (char.IsLetter(inputChar))
                    {
                        outputChar = char.ToUpper(inputChar);
                    }

                    firstLetter = false;
                }
                else if (ShouldBeLowerCase(inputChars, index))
                {
                    outputChar = char.ToLower(inputChar);
                }

                outputString.Append(outputChar);

                index += 1;
            }
        }

        /// <summary>
        /// Determines if the upper case character at the specified index follows lower case letters so
        /// it should be lower cased.
        /// </summary>
        /// <param name="inputChars">The input chars.</param>
        /// <param name="index">The index.</param>
        /// <returns>
        ///   <c>true</c> if the character should be converted to lower case; otherwise, <c>false</c>.
        /// </returns>
        private static bool ShouldBeLowerCase(char[] inputChars, int index)
        {
            var inputLength = inputChars.Length;
            var currentChar = inputChars[index];
            // Indexes 0 and 1 are never lowered, so the first two characters of the whole text
            // keep their case.
            if (index <= 1 || index >= inputLength)
            {
                return false;
            }

            if (!char.IsLetter(currentChar) || char.IsLower(currentChar))
            {
                return false;
            }

            // 如果公司名称都是大写，则不应该修改为小写！
            if (char.IsUpper(inputChars[index - 1]))
            {
                return false;
            }

            // 拼接出前缀部分，来处理"McDonald"这种类型的
            // check if we have an un-common name prefix
            var strPrefix = new List<char>();
            // Collects the run of letters just before this character, walking backward until a
            // non-letter or the start of the text.
            for (var j = index - 1; j >= 0; --j)
            {
                var thisChar = inputChars[j];
                if (!char.IsLetter(thisChar))
                {
                    break;
                }

                strPrefix.Add(thisChar);
            }

            if (strPrefix.Count <= 0)
            {
                return false;
            }

            strPrefix.Reverse();

            string name = new string(strPrefix.ToArray());
            // An exact match such as "Mc" in "McDonald" keeps the capital; a longer run such as
            // "Mac" does not match.
            if (s_capitalPrefix.Contains(name))
            {
                return false;
            }

            return true;
        }
    }
}
