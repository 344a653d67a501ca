/*
 * Builds GDI+ pens from a color, a width and a dash description string, with an optional line join
 * and round or flat caps. Every overload except the plain solid one passes the new pen to
 * ConfigDashPattern. That method picks a solid, named or custom dash style from the string. The
 * caller owns each returned Pen and must dispose it.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;

namespace minoTec.Utility
{
    public class UtilPen
    {
        /// <summary>
        /// 根据点划线的模式创建画笔
        /// </summary>
        /// <param name="dashPattern"></param>
        /// <param name="dashOffset"></param>
        /// <param name="crPen"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static Pen CreateDashPen(string dashPattern, double dashOffset, 
            SimpleColor crPen, float width)
        {
            Pen pen= new Pen(SimpleColor.ToDotNetColor(crPen), width);
            ConfigDashPattern(pen, dashPattern, dashOffset);

            return pen;
        }

        /// <summary>
        /// 配置线的颜色、宽度、模式、偏移值
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="width"></param>
        /// <param name="dash"></param>
        /// <param name="dashOffset"></param>
        /// <returns></returns>
        public static Pen CreatePen(Color cr, 
            double width, string dash, double dashOffset)
        {
            // The width is narrowed to float because GDI+ pens take float widths.
            Pen pen= new Pen(cr, (float)width);
            ConfigDashPattern(pen, dash, dashOffset);
            
            return pen;
        }

        public static Pen CreatePen(SimpleColor cr, double width, string dash, double dashOffset,
            LineJoin lineJoin, bool startLineCap = false, bool endLineCap = false)
        {
            Pen pen = new Pen(UtilGeneralConversion.SimpleColorToColor(cr), (float)width);
            ConfigDashPattern(pen, dash, dashOffset);
            pen.LineJoin = lineJoin;
            SetLineCap(pen, startLineCap, endLineCap);
            return pen;
        }

        /// <summary>
        /// 用实线模式
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static Pen CreatePen(SimpleColor cr, double width)
        {
            // No dash pattern is configured, so the pen keeps GDI+'s default solid style.
            return new Pen(UtilGeneralConversion.SimpleColorToColor(cr), (float)width);
        }

        /// <summary>
        /// 创建画笔
        /// </summary>
        /// <param name="data"></param>
        /// <param name="thicknessFactor"></param>
        /// <param name="lineJoin"></param>
        /// <param name="startRoundCap"></param>
        /// <param name="endRoundCap"></param>
        /// <returns></returns>
        public static Pen CreatePen(BasicLine data, double thicknessFactor, LineJoin lineJoin = LineJoin.Round,
            bool startRoundCap = false, bool endRoundCap = false)
        {
            Pen pen = null;
            // Returns null when data is null or thicknessFactor is zero or negative. Otherwise the
            // width is scaled, for example Thickness 2 and factor 1.5 give a 3-unit pen.
            if (data != null && thicknessFactor > 0)
            {
                double width = data.Thickness * thicknessFactor;
                pen = CreatePen(data.Color, width, data.Dash, data.DashOffset, 
                    lineJoin, startRoundCap, endRoundCap);
            }
            return pen;
        }

        /// <summary>
        /// 配置点划线模式
        /// dashPattern是以一个空白一个实线的单位顺序
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="dashPattern"></param>
        /// <param name="dashOffset"></param>
        private static void ConfigDashPattern(Pen pen, string dash, double dashOffset)
        {
            // 画笔的模式，默认为实线
            dash = string.IsNullOrEmpty(dash)? string.Empty : dash.Trim();
            // A null, empty or whitespace-only string becomes a solid line.
            if (string.IsNullOrEmpty(dash))
            {
                pen.DashStyle = DashStyle.Solid;
            }
            // DashStyle预定义模式
            else if (UtilPen.IsPredefinedDash(dash))
            {
                // Names are matched case-sensitively, so "Dash" maps to a predefined style while
                // "dash" falls through to the custom branch.
                pen.DashStyle = NameTypeConverter.GetDashStyleByName(dash);
            }
            // 自定义模式
            else
            {
                DashPattern dp = new DashPattern();
                dp.Pattern = dash;
       
                // dashOffset is applied only to custom patterns; solid and named styles keep the
                // pen's default offset.
                pen.DashOffset = (float)dashOffset;
                pen.DashStyle = DashStyle.Custom;
                // DashPattern converts the string into GDI+ dash lengths, which are measured in
                // multiples of the pen width.
                pen.DashPattern = dp.GetDashArray();
            }
        }

        /// <summary>
        /// 是否是系统预定义的模式
        /// </summary>
        /// <param name="lineDash"></param>
        /// <returns></returns>
        private static bool IsPredefinedDash(String lineDash)
        {
            bool bRet = false;

            lineDash = lineDash.Trim();
            // Only the five names listed count as predefined; any other text goes to the custom
            // pattern branch.
            switch(lineDash)
            {
                case "Solid":
                case "Dash":
                case "Dot":
                case "DashDot":
                case "DashDotDot":
                    bRet = true;
                    break;

                default:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// 设置线冒的模式
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="startRoundCap"></param>
        /// <param name="endRoundCap"></param>
        private static void SetLineCap(Pen pen, bool startRoundCap, bool endRoundCap)
        {
            // true gives a round cap and false a flat cap at that end; no other cap styles are
            // reachable through this helper.
            pen.StartCap = startRoundCap ? LineCap.Round : LineCap.Flat;
            pen.EndCap = endRoundCap ? LineCap.Round : LineCap.Flat;
        }
    }
}
