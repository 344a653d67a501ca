/*
 * Static conversions between angles, inches, metric and other lengths, and screen pixels. A
 * physical unit reaches pixels by converting to inches and multiplying by dpi, and comes back by
 * dividing by dpi. ConvertDisplayUnit chooses between those pixel paths; for two physical units it
 * scales through the meters-per-unit factor from GetMultiplierForUnit. Units that a switch does
 * not name keep the value unchanged in the pixel and inch helpers, and get a factor of 1.0 in
 * GetMultiplierForUnit.
 */
using System;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    public class UnitConverter
    {
        /// <summary>
        /// 多少MM等于Inch
        /// </summary>
        const double MMPerInch = 25.4;

        /// <summary>
        /// 多少CM等于Inch
        /// </summary>
        const double CMPerInch = 2.54;

        /// <summary>
        /// 多少米等于Inch
        /// </summary>
        const double MPerInch = 0.0254;

        /// <summary>
        /// 多少Inch等于MM
        /// </summary>
        const double InchPerMM = 0.03937007874015748;

        /// <summary>
        /// 多少Inch等于CM
        /// </summary>
        const double InchPerCM = 0.3937007874015748;

        /// <summary>
        /// 多少Inch等于M
        /// </summary>
        const double InchPerM = 39.37007874015748;

        /// <summary>
        /// 多少Inch等于Foot
        /// </summary>
        const double InchPerFoot = 12.0;
        /// <summary>Inches per yard, per typographic point and per pica.</summary>
        const double InchPerYard = 36.0;
        /// <summary>
        /// Typographic units: 72 points or 6 picas make an inch, so one point is about 0.0139 inch.
        /// </summary>
        const double InchPerPoint = 1.0 / 72.0;
        const double InchPerPica = 1.0 / 6.0;
        public static double Degree2Radian(double degree)
        {
            // 90 degrees gives π / 2 ≈ 1.5708.
            return degree * (Math.PI / 180.0);
        }

        public static double Radian2Degree(double radian)
        {
            return radian * (180 / Math.PI);
        }

        public static double Inch2MM(double value)
        {
            return value * UnitConverter.MMPerInch;
        }

        public static double Inch2CM(double value)
        {
            return value * UnitConverter.CMPerInch;
        }

        public static double MM2Inch(double value)
        {
            return value * UnitConverter.InchPerMM;
        }

        public static double CM2Inch(double value)
        {
            return value * UnitConverter.InchPerCM;
        }

        public static double HundrededInch2MM(double value)
        {
            // Hundredths of an inch: 100 is 1 inch, i.e. 25.4 mm. MM2HundrededInch reverses this,
            // so 25.4 mm gives 100.
            return (value * UnitConverter.MMPerInch) / 100;
        }

        public static double MM2HundrededInch(double value)
        {
            return value * UnitConverter.InchPerMM * 100;
        }

        /// <summary>
        /// Each case converts the value to inches and multiplies by dpi; a unit without a case,
        /// such as Pixel, keeps the incoming value. For example, 10 mm at 96 dpi is 10 × 0.03937 ×
        /// 96 ≈ 37.80. The result is rounded by adding 0.5 and truncating, so 37.80 becomes 38, but
        /// truncation goes toward zero, so −1.2 becomes 0.
        /// </summary>
        public static int DisplayUnitToIntPixel(DisplayUnit srcUnit, double dpi, double value)
        {
            double dRet = value;

            switch (srcUnit)
            {
                case DisplayUnit.Inch:
                    {
                        dRet = value * dpi;
                        break;
                    }
                case DisplayUnit.Foot:
                    {
                        dRet = value * InchPerFoot * dpi;
                        break;
                    }
                case DisplayUnit.Millimeter:
                    {
                        dRet = value * UnitConverter.InchPerMM * dpi;
                        break;
                    }

                case DisplayUnit.Centimeter:
                    {
                        dRet = value * UnitConverter.InchPerCM * dpi;
                        break;
                    }

                case DisplayUnit.Meter:
                    {
                        dRet = value * UnitConverter.InchPerM * dpi;
                        break;
                    }
                case DisplayUnit.Yard:
                    {
                        dRet = value * InchPerYard * dpi;
                        break;
                    }
                case DisplayUnit.Point:
                    {
                        dRet = value * InchPerPoint * dpi;
                        break;
                    }
                case DisplayUnit.Pica:
                    {
                        dRet = value * InchPerPica * dpi;
                        break;
                    }
            }
            //转为int类型
            return (int)(dRet + 0.5);
        }

        /// <summary>
        /// The same conversion as DisplayUnitToIntPixel without rounding, so 10 mm at 96 dpi stays
        /// about 37.795.
        /// </summary>
        public static double DisplayUnitToPixel(DisplayUnit srcUnit, double dpi, double value)
        {
            double dRet = value;

            switch (srcUnit)
            {
                case DisplayUnit.Inch:
                    {
                        dRet = value * dpi;
                        break;
                    }
                case DisplayUnit.Foot:
                    {
                        dRet = value * InchPerFoot * dpi;
                        break;
                    }
                case DisplayUnit.Millimeter:
                    {
                        dRet = value * UnitConverter.InchPerMM * dpi;
                        break;
                    }

                case DisplayUnit.Centimeter:
                    {
                        dRet = value * UnitConverter.InchPerCM * dpi;
                        break;
                    }

                case DisplayUnit.Meter:
                    {
                        dRet = value * UnitConverter.InchPerM * dpi;
                        break;
                    }
                case DisplayUnit.Yard:
                    {
                        dRet = value * InchPerYard * dpi;
                        break;
                    }
                case DisplayUnit.Point:
                    {
                        dRet = value * InchPerPoint * dpi;
                        break;
                    }
                case DisplayUnit.Pica:
                    {
                        dRet = value * InchPerPica * dpi;
                        break;
                    }
            }

            return dRet;
        }

        /// <summary>
        /// The inverse of DisplayUnitToPixel: divide by dpi to get inches, then convert to the
        /// target unit. 96 pixels at 96 dpi is 1 inch, 25.4 mm or 72 points. Pixel and other
        /// unlisted targets return the value unchanged, and a dpi of 0 yields infinity or NaN
        /// through double arithmetic rather than an exception.
        /// </summary>
        public static double PixelToDisplayUnit(DisplayUnit destUnit, double dpi, double value)
        {
            double dRet = value;

            switch (destUnit)
            {
                case DisplayUnit.Inch:
                    {
                        dRet = value / dpi;
                        break;
                    }
                case DisplayUnit.Foot:
                    {
                        dRet = value / (dpi * InchPerFoot);
                        break;
                    }
                case DisplayUnit.Millimeter:
                    {
                        dRet = value / dpi * UnitConverter.MMPerInch;
                        break;
                    }

                case DisplayUnit.Centimeter:
                    {
                        dRet = value / dpi * UnitConverter.CMPerInch;
                        break;
                    }

                case DisplayUnit.Meter:
                    {
                        dRet = value / dpi * UnitConverter.MPerInch;
                        break;
                    }
                case DisplayUnit.Yard:
                    {
                        dRet = value / (dpi * InchPerYard);
                        break;
                    }
                case DisplayUnit.Point:
                    {
                        dRet = value / (dpi * InchPerPoint);
                        break;
                    }
                case DisplayUnit.Pica:
                    {
                        dRet = value / (dpi * InchPerPica);
                        break;
                    }
            }

            return dRet;
        }

        /// <summary>
        /// dpi is used only when the target is Pixel, where integerPixel picks rounded or
        /// fractional pixels. Inch has no case and comes back unchanged. Points divide by 1/72, so
        /// 0.5 inch gives 36.
        /// </summary>
        public static double InchToDisplayUnit(
            DisplayUnit destUnit,
            double dpi,
            double value,
            bool integerPixel = true)
        {
            double dRet = value;

            switch (destUnit)
            {
                case DisplayUnit.Foot:
                    {
                        dRet = value / InchPerFoot;
                        break;
                    }
                case DisplayUnit.Millimeter:
                    {
                        dRet = value * MMPerInch;
                        break;
                    }

                case DisplayUnit.Centimeter:
                    {
                        dRet = value * CMPerInch;
                        break;
                    }

                case DisplayUnit.Meter:
                    {
                        dRet = value * MPerInch;
                        break;
                    }
                case DisplayUnit.Yard:
                    {
                        dRet = value / InchPerYard;
                        break;
                    }
                case DisplayUnit.Point:
                    {
                        dRet = value / InchPerPoint;
                        break;
                    }
                case DisplayUnit.Pica:
                    {
                        dRet = value / InchPerPica;
                        break;
                    }
                //转为像素
                case DisplayUnit.Pixel:
                    {
                        dRet = integerPixel ?
                            DisplayUnitToIntPixel(DisplayUnit.Inch, dpi, value) :
                            DisplayUnitToPixel(DisplayUnit.Inch, dpi, value);
                    }
                    break;
            }

            return dRet;
        }

        /// <summary>
        /// Rounded pixel count for a length in inches; 1.5 inches at 96 dpi is 144.
        /// </summary>
        public static int InchToPixels(double dpi, double value)
        {
            return DisplayUnitToIntPixel(DisplayUnit.Inch, dpi, value);
        }

        public static double ConvertDisplayUnit(
            DisplayUnit srcUnit,
            DisplayUnit destUnit,
            double dpi,
            double value,
            bool integerPixel = true)
        {
            //完全一样就不做转换了
            if (srcUnit == destUnit)
            {
                // Identical units return at once, Pixel to Pixel included, so no rounding is
                // applied in that case.
                return value;
            }

            //操作值是pixel，由pixel转为其它现实单位
            if (srcUnit == DisplayUnit.Pixel)
            {
                // A pixel source always gets a fractional result, because integerPixel is only
                // consulted when the target is Pixel.
                return PixelToDisplayUnit(destUnit, dpi, value);
            }

            //由其它现实单位转为pixel
            if (destUnit == DisplayUnit.Pixel)
            {
                return integerPixel ?
                    DisplayUnitToIntPixel(srcUnit, dpi, value) :
                    DisplayUnitToPixel(srcUnit, dpi, value);
            }

            //接下来的情形是，在进行MM CM Inch M之间的转化。每种单位放大到M为多少倍
            double mulSrcUnit = GetMultiplierForUnit(srcUnit);
            double mulDestUnit = GetMultiplierForUnit(destUnit);

            // Physical-to-physical conversion goes through meters: value × meters per source unit
            // ÷ meters per target unit. One yard to points is 0.0254 × 36 ÷ (0.0254 / 72) = 2592.
            double dRet = value * mulSrcUnit / mulDestUnit;

            return dRet;
        }

        /// <summary>
        /// Returns meters per one unit. Inch, Yard, Point and Pica are derived here from 0.0254 m
        /// per inch, while Foot and the metric units take their factors from Constants. Any other
        /// unit gets 1.0, but ConvertDisplayUnit never passes Pixel here, since Pixel returns
        /// earlier.
        /// </summary>
        public static double GetMultiplierForUnit(DisplayUnit unit)
        {
            double dRet = 1.0;

            switch (unit)
            {
                case DisplayUnit.Inch:
                    {
                        dRet = MPerInch;
                        break;
                    }
                case DisplayUnit.Foot:
                    {
                        dRet = Constants.UnitMultiplierFoot;
                        break;
                    }
                case DisplayUnit.Millimeter:
                    {
                        dRet = Constants.UnitMultiplierMillimeter;
                        break;
                    }

                case DisplayUnit.Centimeter:
                    {
                        dRet = Constants.UnitMultiplierCentimeter;
                        break;
                    }

                case DisplayUnit.Meter:
                    {
                        dRet = Constants.UnitMultiplierMeter;
                        break;
                    }
                case DisplayUnit.Yard:
                    {
                        dRet = MPerInch * InchPerYard;
                        break;
                    }
                case DisplayUnit.Point:
                    {
                        dRet = MPerInch * InchPerPoint;
                        break;
                    }
                case DisplayUnit.Pica:
                    {
                        dRet = MPerInch * InchPerPica;
                        break;
                    }
            }

            return dRet;
        }
    }
}
