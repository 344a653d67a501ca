/*
 * Helpers for testing and editing modifier bits in WinForms Keys values. Overloads without
 * arguments read the live Control.ModifierKeys state at call time, while the Keys overloads only
 * test bits of a value passed in, such as an event's key data. GetNormalKey strips the Ctrl, Alt
 * and Shift bits. FromKeyToData and FromDataToKey use these helpers to split a Keys value into a
 * KeyData with three flags plus the main key, and to rebuild it.
 */
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Native;

namespace minoTec.Utility
{
    /// <summary>
    /// 供键盘事件处理类使用的通用方法
    /// 因为KeyDown, KeyUp, KeyMove等方法参数类型的类型都是Key
    /// 所以定义了这些新的处理函数
    /// </summary>
    public class UtilKeyboard
    {
        /// <summary>
        /// 判断是否已经按下 Shift键
        /// </summary>
        /// <param name="modifierKeys"></param>
        /// <returns></returns>
        public static bool IsShiftKeyPressed()
        {
            // This reads the current keyboard state, so the result may differ from the modifiers
            // recorded in an earlier event.
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }

        /// <summary>
        /// 判断是否已经按下 Ctrl键
        /// </summary>
        /// <param name="modifierKeys"></param>
        /// <returns></returns>
        public static bool IsCtrlKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        /// <summary>
        /// 判断是否已经按下 Shift键
        /// </summary>
        /// <param name="modifierKeys"></param>
        /// <returns></returns>
        public static bool IsShiftKeyPressed(Keys keys)
        {
            // Only the Shift bit of the given value is tested; all other bits are ignored.
            return (keys & Keys.Shift) == Keys.Shift;
        }

        /// <summary>
        /// 判断是否已经按下 Ctrl键
        /// </summary>
        /// <param name="modifierKeys"></param>
        /// <returns></returns>
        public static bool IsCtrlKeyPressed(Keys keys)
        {
            return (keys & Keys.Control) == Keys.Control;
        }

        public static bool IsAltKeyPressed(Keys keys)
        {
            return (keys & Keys.Alt) == Keys.Alt;
        }

        /// <summary>
        /// 判断是否已经按下 Alt键
        /// </summary>
        /// <param name="modifierKeys"></param>
        /// <returns></returns>
        public static bool IsAltKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
        }

        /// <summary>
        /// Sets or clears the Control bit in place without touching the main key or the other
        /// modifiers; PressAltKey and PressShiftKey do the same for their own bits.
        /// </summary>
        public static void PressCtrlKey(ref Keys keys, bool pressed)
        {
            if (pressed)
            {
                keys |= Keys.Control;
            }
            else
            {
                keys &= ~Keys.Control;
            }
        }

        public static void PressAltKey(ref Keys keys, bool pressed)
        {
            if (pressed)
            {
                keys |= Keys.Alt;
            }
            else
            {
                keys &= ~Keys.Alt;
            }
        }

        public static void PressShiftKey(ref Keys keys, bool pressed)
        {
            if (pressed)
            {
                keys |= Keys.Shift;
            }
            else
            {
                keys &= ~Keys.Shift;
            }
        }

        /// <summary>
        ///  返回主按键，不包含组合键。
        ///  如 Keys.K, 而不是 Keys.Control | Keys.K
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
		public static Keys GetNormalKey(Keys keys)
        {
            // Each modifier bit is cleared on its own, so Keys.Control | Keys.Shift | Keys.K
            // returns Keys.K, and a plain Keys.K is returned unchanged.
            if (IsCtrlKeyPressed(keys))
            {
                keys &= ~Keys.Control;
            }
            if (IsAltKeyPressed(keys))
            {
                keys &= ~Keys.Alt;
            }
            if (IsShiftKeyPressed(keys))
            {
                keys &= ~Keys.Shift;
            }

            return keys;
        }

        public static bool IsArrowKey(Keys key)
        {
           bool res = false;
           // The whole value is compared, so an arrow combined with a modifier, such as Keys.Shift
           // | Keys.Left, is not treated as an arrow key. Pass the result of GetNormalKey to
           // ignore modifiers.
           switch (key)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    res = true;
                    break;

                default:
                    break;
            }

            return res;
        }

        /// <summary>
        /// 判断一个键位是否为按下状态 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool IsKeyDown(Keys key)
        {
            return ((int)NativeProxy.GetKeyState((int)key) & 1) == 1;
        }

        /// <summary>
        /// 按键是否被触发。
        /// 意味着当时按下，然后松开。
        /// 试验比较Caps Lock 键
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool IsKeyToggled(Keys key)
        {
            return ((int)NativeProxy.GetKeyState((int)key) & 2) == 2;
        }

        /// <summary>
        /// 将Keys转换为KeyData
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static KeyData FromKeyToData(Keys key)
        {
            // Example: Keys.Control | Keys.K gives HasControlKey true, HasAltKey and HasShiftKey
            // false, and NormalKey Keys.K.
            KeyData data = new KeyData()
            {
                HasControlKey = UtilKeyboard.IsCtrlKeyPressed(key),
                HasAltKey = UtilKeyboard.IsAltKeyPressed(key),
                HasShiftKey = UtilKeyboard.IsShiftKeyPressed(key),
                NormalKey = UtilKeyboard.GetNormalKey(key)
            };

            return data;
        }

        /// <summary>
        /// 将KeyData转换为 Keys
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Keys FromDataToKey(KeyData data)
        {
            // A null data gives Keys.None. Otherwise the three flags are set on an empty value
            // before the main key is OR-ed in, so the output of FromKeyToData turns back into the
            // original Keys value.
            Keys key = Keys.None;

            if (data != null)
            {
                PressCtrlKey(ref key, data.HasControlKey);
                PressAltKey(ref key, data.HasAltKey);
                PressShiftKey(ref key, data.HasShiftKey);

                key = key | data.NormalKey;
            }

            return key;
        }
    }
}
