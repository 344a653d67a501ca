/*
 * Maps an old arrow-head description onto the new LineArrowHead data. The target is reset first,
 * and then, depending on the legacy type, the shared LineArrowHeadsProvider fills it in as a
 * triangle, a thin-headed arrow or a circle.
 */
using System;

using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// 把旧版的线段箭头对象的数据转换为新版线段箭头对象的数据。
    /// </summary>
    class LegacyLineArrowConverter
    {
        /// <summary>
        /// 把老版箭头信息的数据转化为新版箭头信息的数据。为了尽可能接近旧版行为，数据尽量使用了旧版的默认值。
        /// </summary>
        public static void ConvertArrowHead( ArrowHead legacyData, LineArrowHead newData)
        {
            // If either argument is null, nothing is changed, and the target is not reset either.
            if ( legacyData == null || newData == null )
            {
                return;
            }

            // Resetting first means that a None type, or a type the switch does not list, leaves
            // the target at its default values.
            newData.Reset();

            if ( legacyData.Type == ArrowHeadType.None )
            {
                return;
            }

            LineArrowHeadsProvider p = LineArrowHeadsProvider.GetInstance();
            switch ( legacyData.Type )
            {
                case ArrowHeadType.SolidArrow:
                    p.GetArrowData_Tiangle(newData);
                    break;
                case ArrowHeadType.OpenArrow:
                    p.GetArrowData_ThinHeadedArrow(newData);
                    break;
                case ArrowHeadType.Circle:
                    p.GetArrowData_Circle(newData);
                    break;
            }
        }
    }
}
