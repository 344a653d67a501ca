using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// 處理各種型別的轉換過程並返回，要轉換的型別然來源必須能夠互相對應
    /// 
    /// 通常是處理同一個物件的各種特質給轉換成不同的格式，以利資訊交換時的使用
    /// </summary>
    public class UtilGeneralConversion
    {
        /// <summary>
        /// 轉換 GDI 的 Color 成 DLL 傳出物件使用的 SimpleColor 物件
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static SimpleColor ColorToSimpleColor(Color cr)
        {
            return new SimpleColor(cr.A, cr.R, cr.G, cr.B);
        }

        /// <summary>
        /// 轉換 DLL 傳出物件使用的 SimpleColor 物件成 GDI 的 Color 物件
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static Color SimpleColorToColor(SimpleColor cr)
        {
            // The channel values are cast to int. Color.FromArgb requires each one to be within 0
            // to 255.
            return Color.FromArgb((int)cr.Alpha, (int)cr.R, (int)cr.G, (int)cr.B);
        }

        /// <summary>
        /// 將 GDI 的 Color 物件轉為十六進位的表示文字 (不轉換 alpha)
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static string ColorToHexString(Color cr)
        {
            // Six hex digits in RRGGBB order. Alpha is dropped, so a translucent colour gives the
            // same text as an opaque one.
            return string.Format("{0:X2}{1:X2}{2:X2}", cr.R, cr.G, cr.B);
        }

        /// <summary>
        /// 將 DLL 傳出物件使用的 SimpleColor 物件轉為十六進位的表示文字 (不轉換 alpha)
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static string ColorToHexString(SimpleColor cr)
        {
            return string.Format("{0:X2}{1:X2}{2:X2}", cr.R, cr.G, cr.B);
        }

        /// <summary>
        /// 將字元轉換為 Unicode (四位十六進位) 的表示文字
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string CharToHexString(char c)
        {
            // Four hex digits for one UTF-16 code unit. A surrogate pair gives two separate
            // values.
            return string.Format("{0:X4}", (int)c);
        }
    }
}
