/*
 * Converts between Keys values and shortcut text in both directions, using one fixed table of
 * supported keys built in the static constructor. Formatting writes the modifiers in the fixed
 * order Ctrl, Alt, Shift and then looks up the text for the remaining key. Parsing strips spaces,
 * removes each modifier name it finds and looks the rest up in the same table. Keys outside the
 * table format as nothing and parse as Keys.None.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// 快捷键相关辅助函数 类
    /// </summary>
    public static class ShortcutKeyHelper
    {
        // 支持的快捷键
        static List<KeyText> _vKeys;

        /// <summary>
        /// Every lookup reads the table in order and returns the first match. Each key and each
        /// text appears once, so a text returned by GetTextForNormalKey parses back to the same
        /// key.
        /// </summary>
        static ShortcutKeyHelper()
        {
            _vKeys = new List<KeyText>();
            _vKeys.Add(new KeyText(Keys.D0, "0"));
            _vKeys.Add(new KeyText(Keys.D1, "1"));
            _vKeys.Add(new KeyText(Keys.D2, "2"));
            _vKeys.Add(new KeyText(Keys.D3, "3"));
            _vKeys.Add(new KeyText(Keys.D4, "4"));
            _vKeys.Add(new KeyText(Keys.D5, "5"));
            _vKeys.Add(new KeyText(Keys.D6, "6"));
            _vKeys.Add(new KeyText(Keys.D7, "7"));
            _vKeys.Add(new KeyText(Keys.D8, "8"));
            _vKeys.Add(new KeyText(Keys.D9, "9"));

            _vKeys.Add(new KeyText(Keys.A, "A"));
            _vKeys.Add(new KeyText(Keys.B, "B"));
            _vKeys.Add(new KeyText(Keys.C, "C"));
            _vKeys.Add(new KeyText(Keys.D, "D"));
            _vKeys.Add(new KeyText(Keys.E, "E"));
            _vKeys.Add(new KeyText(Keys.F, "F"));
            _vKeys.Add(new KeyText(Keys.G, "G"));
            _vKeys.Add(new KeyText(Keys.H, "H"));
            _vKeys.Add(new KeyText(Keys.I, "I"));
            _vKeys.Add(new KeyText(Keys.J, "J"));
            _vKeys.Add(new KeyText(Keys.K, "K"));
            _vKeys.Add(new KeyText(Keys.L, "L"));
            _vKeys.Add(new KeyText(Keys.M, "M"));
            _vKeys.Add(new KeyText(Keys.N, "N"));
            _vKeys.Add(new KeyText(Keys.O, "O"));
            _vKeys.Add(new KeyText(Keys.P, "P"));
            _vKeys.Add(new KeyText(Keys.Q, "Q"));
            _vKeys.Add(new KeyText(Keys.R, "R"));
            _vKeys.Add(new KeyText(Keys.S, "S"));
            _vKeys.Add(new KeyText(Keys.T, "T"));
            _vKeys.Add(new KeyText(Keys.U, "U"));
            _vKeys.Add(new KeyText(Keys.V, "V"));
            _vKeys.Add(new KeyText(Keys.W, "W"));
            _vKeys.Add(new KeyText(Keys.X, "X"));
            _vKeys.Add(new KeyText(Keys.Y, "Y"));
            _vKeys.Add(new KeyText(Keys.Z, "Z"));

            _vKeys.Add(new KeyText(Keys.Left, "Left"));
            _vKeys.Add(new KeyText(Keys.Right, "Right"));
            _vKeys.Add(new KeyText(Keys.Up, "Up"));
            _vKeys.Add(new KeyText(Keys.Down, "Down"));

            // Keys.Prior and Keys.Next have the same values as Keys.PageUp and Keys.PageDown,
            // hence these texts.
            _vKeys.Add(new KeyText(Keys.Prior, "PageUp"));
            _vKeys.Add(new KeyText(Keys.Next, "PageDown"));
            _vKeys.Add(new KeyText(Keys.Home, "Home"));
            _vKeys.Add(new KeyText(Keys.End, "End"));

            _vKeys.Add(new KeyText(Keys.F1, "F1"));
            _vKeys.Add(new KeyText(Keys.F2, "F2"));
            _vKeys.Add(new KeyText(Keys.F3, "F3"));
            _vKeys.Add(new KeyText(Keys.F4, "F4"));
            _vKeys.Add(new KeyText(Keys.F5, "F5"));
            _vKeys.Add(new KeyText(Keys.F6, "F6"));
            _vKeys.Add(new KeyText(Keys.F7, "F7"));
            _vKeys.Add(new KeyText(Keys.F8, "F8"));
            _vKeys.Add(new KeyText(Keys.F9, "F9"));
            _vKeys.Add(new KeyText(Keys.F10, "F10"));
            _vKeys.Add(new KeyText(Keys.F11, "F11"));
            _vKeys.Add(new KeyText(Keys.F12, "F12"));

            _vKeys.Add(new KeyText(Keys.Space, "Space"));
            _vKeys.Add(new KeyText(Keys.Delete, "Del"));
            _vKeys.Add(new KeyText(Keys.Insert, "Ins"));
            _vKeys.Add(new KeyText(Keys.Return, "Enter"));
            _vKeys.Add(new KeyText(Keys.Tab, "Tab"));

            _vKeys.Add(new KeyText(Keys.Oemplus, "+"));
            _vKeys.Add(new KeyText(Keys.OemMinus, "-"));
            _vKeys.Add(new KeyText(Keys.OemOpenBrackets, "["));
            _vKeys.Add(new KeyText(Keys.OemCloseBrackets, "]"));
            _vKeys.Add(new KeyText(Keys.OemBackslash, "\\"));
            _vKeys.Add(new KeyText(Keys.OemQuestion, "?"));
            _vKeys.Add(new KeyText(Keys.OemQuotes, "\""));
            _vKeys.Add(new KeyText(Keys.OemSemicolon, ";"));
            _vKeys.Add(new KeyText(Keys.Oemtilde, "~"));
            _vKeys.Add(new KeyText(Keys.OemPipe, "|"));
            _vKeys.Add(new KeyText(Keys.Oemcomma, ","));
            _vKeys.Add(new KeyText(Keys.OemPeriod, "."));
            _vKeys.Add(new KeyText(Keys.Snapshot, "PrintScreen"));

        }

        /// <summary>
        /// 从系统的Keys获取一个快捷键字符串
        /// 用以获取在所有菜单项对应的快捷键。
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static string GetShortcutKeyString(Keys keys)
        {
            // Keys.None formats as an empty string before any modifier is checked.
            bool hasShortcut = keys != Keys.None;
            if (!hasShortcut)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            // UtilKeyboard decides which modifiers are present. Each modifier found adds its name
            // and a plus with no spaces, always in the order Ctrl, Alt, Shift.
            if (UtilKeyboard.IsCtrlKeyPressed(keys))
            {
                sb.Append("Ctrl+");
            }

            if (UtilKeyboard.IsAltKeyPressed(keys))
            {
                sb.Append("Alt+");
            }

            if (UtilKeyboard.IsShiftKeyPressed(keys))
            {
                sb.Append("Shift+");
            }

            // 获取按键部分的字符串
            string strNormalKey = GetTextForNormalKey(UtilKeyboard.GetNormalKey(keys));
            // A key that is not in the table adds an empty string, so only the modifiers remain.
            sb.Append(strNormalKey);

            string strResult = sb.ToString();

            // 如果按键部分都没有，则去掉最后个加号
            if (string.IsNullOrEmpty(strNormalKey) && strResult.Length > 0 && strResult[strResult.Length - 1] == '+')
            {
                // Example: Control|Shift with no supported key builds "Ctrl+Shift+", and the
                // trailing plus is cut to give "Ctrl+Shift". With F5 the text stays
                // "Ctrl+Shift+F5".
                strResult = strResult.Substring(0, strResult.Length - 1);
            }

            return strResult;
        }

        /// <summary>
        /// 根据用户数据生成快捷字符串
        /// </summary>
        public static string GetKeyString(KeyData keys)
        {
            // A null KeyData gives an empty string.
            if (keys == null)
            {
                return "";
            }

            // 删掉后面的多余空白，不需要最后的加号
            StringBuilder sb = new StringBuilder();

            if (keys.HasControlKey)
            {
                // Unlike GetShortcutKeyString, this form puts spaces around each plus, as in "Ctrl
                // + Alt + Del".
                sb.Append("Ctrl + ");
            }

            if (keys.HasAltKey)
            {
                sb.Append("Alt + ");
            }

            if (keys.HasShiftKey)
            {
                sb.Append("Shift + ");
            }

            // 获取按键部分的字符串
            string strNormalKey = GetTextForNormalKey(keys.NormalKey);
            sb.Append(strNormalKey);

            // Trim removes the space after the last modifier, so a dangling plus becomes the last
            // character and can be cut below.
            string strResult = sb.ToString().Trim();

            // 如果按键部分都没有，则去掉最后个加号
            if (string.IsNullOrEmpty(strNormalKey) && strResult.Length > 0 && strResult[strResult.Length - 1] == '+')
            {
                strResult = strResult.Substring(0, strResult.Length - 1);
            }

            return strResult;
        }

        /// <summary>
        /// 从strText解析出一个Keys。
        /// strText 可以全空格等无意义字符，那么结果为Keys.None.
        /// strText 如结果是Space, 将结果当作一个字母，形如"Ctrl+Space"。strText处理后为"Space"
        /// </summary>
        public static Keys ParseShortcutKey(string strText)
        {
            // Modifier flags are OR-ed into this value as they are found, and the normal key is
            // OR-ed in last.
            Keys key = Keys.None;

            // Text made only of spaces becomes empty after the Replace below. Nothing then
            // matches, so it also yields Keys.None.
            if (string.IsNullOrEmpty(strText))
            {
                return key;
            }

            // 去掉空白
            strText = strText.Replace(" ", string.Empty);

            // Modifiers are searched for anywhere in the text, and each name found is removed
            // before the next search. Example: "Ctrl + Shift + F5" becomes "Ctrl+Shift+F5", then
            // "Shift+F5", then "F5", giving Control|Shift|F5. "Ctrl++" loses "Ctrl+" and leaves
            // "+", which parses as Keys.Oemplus.
            if (CheckControlKey(ref strText, "Ctrl"))
            {
                key |= Keys.Control;
            }
            if (CheckControlKey(ref strText, "Alt"))
            {
                key |= Keys.Alt;
            }
            if (CheckControlKey(ref strText, "Shift"))
            {
                key |= Keys.Shift;
            }

            // Leftover text that is not in the table, such as "F13" from "Ctrl+F13", adds nothing,
            // so only the modifier flags are returned.
            Keys normalKey = GetNormalKeysFromString(strText);

            return key | normalKey;
        }

        /// <summary>
        /// 获取一个普通按键的文字表达。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetTextForNormalKey(Keys key)
        {
            // The whole Keys value is compared. A value that still carries modifier flags
            // therefore matches no entry and returns "".
            foreach (var keyText in _vKeys)
            {
                if (keyText.Keys == key)
                {
                    return keyText.Text;
                }
            }
            // 返回空字符，表示不支持.
            return "";
        }

        /// <summary>
        /// 根据文字找到对应的快捷键。
        /// </summary>
        public static Keys GetNormalKeysFromString(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return Keys.None;
            }

            // Text that is only whitespace after trimming gives Keys.None.
            strText = strText.Trim();
            if (string.IsNullOrEmpty(strText))
            {
                return Keys.None;
            }

            foreach (var keyText in _vKeys)
            {
                // Matching ignores case under the invariant culture, so "del", "DEL" and "Del" all
                // give Keys.Delete.
                if (keyText.Text.Equals(strText, StringComparison.InvariantCultureIgnoreCase))
                {
                    return keyText.Keys;
                }
            }
            return Keys.None;
        }

        /// <summary>
        /// 返回支持的文字表达class.
        /// </summary>
        public static List<KeyText> GetSupportedKeys()
        {
            // Each entry is rebuilt as a new KeyText in a new list, so callers can change the
            // result without touching the shared table.
            List<KeyText> vKeys = new List<KeyText>();

            foreach (var keyText in _vKeys)
            {
                KeyText k = new KeyText(keyText.Keys, keyText.Text);
                vKeys.Add(k);
            }

            return vKeys;
        }

        /// <summary>
        /// 判断控制键类型：
        /// 删除形如"Alt+Ctrl+C" 中的"Ctrl+"后，整个字符串变为"Alt+C"
        /// </summary>
        static bool CheckControlKey(ref string strText, string strKey)
        {
            bool hasKey = false;

            // The name with a plus is tried first, so "Ctrl+" is removed whole. The bare name is
            // the fallback, which lets "CtrlC" parse as Control with C.
            string strKeyWithPlus = strKey + "+";

            // Only the first occurrence is removed, and case is ignored, so "ctrl+x" also sets
            // Control.
            int index = strText.IndexOf(strKeyWithPlus, StringComparison.InvariantCultureIgnoreCase);
            if (index >= 0)
            {
                hasKey = true;
                strText = strText.Remove(index, strKeyWithPlus.Length);
            }
            else
            {
                // 没有加号则仍然配对
                index = strText.IndexOf(strKey, StringComparison.InvariantCultureIgnoreCase);
                if (index >= 0)
                {
                    hasKey = true;
                    strText = strText.Remove(index, strKey.Length);
                }
            }
            return hasKey;
        }
    }
}
