using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Default styling and precision values shared by the render helpers; the shape defaults
    /// shared with the other parts come from minoTec.Interface.Constants.
    /// </summary>
    class Constants : minoTec.Interface.Constants
    {
        /// <summary>
        /// Default corner ratio of rounded rectangles, the one the rounded rectangle shapes use.
        /// </summary>
        public const double DefaultCornerRadius = 0.3;

        public const int DefaultDecimalForLength = 2;
        public const int DefaultDecimalForAngle = 2;

        /// <summary>
        /// Alpha 108 of 255 makes the fill partly see-through.
        /// </summary>
        public static Color SpecialShapeDefaultFillColor = 
                          Color.FromArgb(108, 254, 186, 10);
        public static Color SpecialShapeDefaultLineColor =
                           Color.FromArgb(254, 80, 0);
        public const int DefaultDimensionArrowHeadHeightFactor = 3;
        public const int DefaultDimensionArrowHeadWidthFactor = 5;

        public const double DefaultWitnessLineLength = 8.0d;
        public const double DefaultWitnessLineAngle = 90.0d;

        /// <summary>
        /// These defaults are negative, unlike the other lengths and angles here.
        /// </summary>
        public const double DefaultCalloutTipSize = -20.0d;
        public const double DefaultTipBasePosition = -1.0d;
        public const double DefaultConeAngleForTipBase = -1.0d;
    }
}
