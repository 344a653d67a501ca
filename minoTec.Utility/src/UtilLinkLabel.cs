/*
 * Sets a LinkLabel's text and turns either the whole text or the first occurrence of a substring
 * into a single link to the given target.
 */
using System;

using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// LinkLabel与超链接相关的支持函数
    /// </summary>
    public class UtilLinkLabel
    {
        /// <summary>
        /// 配置LinkLabel控件。
        /// 作用是在字符串中设置超链接，支持字串、字符的位置设置超链接。
        /// 注意，为了使超链接能够正常使用，需要在setup.cs中增加相关消息的处理。
        /// </summary>
        /// <param name="linkLabel">LinkLabel控件</param>
        /// <param name="strText">要显示的字符串</param>
        /// <param name="hotlinkText">其中部分字串作为超链接</param>
        /// <param name="strUrl">超链接目标</param>
        public static void ConfigLinkLabel(LinkLabel linkLabel, string
            fullText, string hotlinkText, string strUrl)
        {
            if (linkLabel == null || string.IsNullOrEmpty(fullText)
                || string.IsNullOrEmpty(strUrl))
            {
                return;
            }

            // 首先全部清除，再重新添加
            linkLabel.Links.Clear();
            linkLabel.Text = fullText;

            int start = 0;
            int length = fullText.Length;

            if (string.IsNullOrEmpty(hotlinkText))
            {
                start = 0;
                length = fullText.Length;
            }
            else
            {
                // IndexOf finds only the first occurrence: for "Visit our site" and "site" the
                // link covers start 10, length 4. If the substring is absent, start is -1; the
                // text is still set but no link is added.
                start = fullText.IndexOf(hotlinkText);
                length = hotlinkText.Length;
            }

            if (start >= 0)
            {
                linkLabel.Links.Add(start, length, strUrl);
            }
        }
    }
}
