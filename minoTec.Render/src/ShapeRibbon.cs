/*
 * A rectangular ribbon with a V-shaped notch cut into each side, giving a six-point outline. The
 * notch depth is stored as a ratio of the rectangle's height. `PhysicalRibbonTipSize` turns that
 * ratio into a depth capped at half the width. `SetPhysicalRibbonTipSize` and `CalcRibbonTipSize`
 * do the reverse conversion. Changing the ratio rebuilds the outline through the base class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeRibbon : ShapeBlock
    {
        /// <summary>
        /// [0-1]
        /// </summary>
        public const double DefaultRibbonTipSize = 0.3;
        public const double MinRibbonTipSize = 0;
        public const double MaxRibbonTipSize = 10000;
        /// <summary>
        /// This is a ratio to the height, not a length. For example, 0.3 on a 40-high box means a
        /// 12-unit notch.
        /// </summary>
        protected double _ribbonTipSize = DefaultRibbonTipSize;

        public ShapeRibbon()
            : base()
        {
            _type = (int)ShapeType.Ribbon;
        }

        public double RibbonTipSize
        {
            get { return _ribbonTipSize; }
            set 
            {
                _ribbonTipSize = value;
                // The ratio is held within [0, 10000], and the outline is rebuilt immediately.
                UtilValueRange.ClampDouble(ref _ribbonTipSize, 0, MaxRibbonTipSize);
                UpdateOutlinePoints();
            }
        }

        public virtual double PhysicalRibbonTipSize
        {
            get 
            {
                // For example, a 100 by 40 box with ratio 0.3 gives 12. Ratio 2 gives 80, which is
                // capped to 50 so the two notches can meet but never cross.
                double phy = this.RibbonTipSize * _rect.Height;
                UtilValueRange.ClampDouble(ref phy, 0, _rect.Width / 2);
                return phy;
            }
        }

        /// <summary>
        /// physical size is calcuated from the bottom of the curve
        /// </summary>
        public virtual bool SetPhysicalRibbonTipSize( double physicalSize )
        {
            bool b = false;
            // With zero height the ratio cannot be derived, so it stays unchanged and false is
            // returned.
            if ( _rect.Height > 0)
            {
                this.RibbonTipSize = ShapeRibbon.CalcRibbonTipSize( _rect , physicalSize );
                b = true;
            }
            return b;
        }

        

        public override object Clone()
        {
            ShapeRibbon s = new ShapeRibbon();
            s.SetData(_rect);
            s.RibbonTipSize = this.RibbonTipSize;

            // Common data is copied after the geometry, then the round-corner points are refreshed
            // to match. The variant without effect resources skips that refresh.
            s.CopyCommonDataFrom(this);
            s.UpdateRoundCornerPoints();
            return s;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeRibbon s = new ShapeRibbon();
            s.SetData(_rect);
            s.RibbonTipSize = this.RibbonTipSize;
            s.CopyCommonDataWithoutEffectFrom(this);
            return s;
        }
        /// <summary>
        /// //construct pts based on rFull
        /// we use PIXELS
        /// </summary>
        /// <param name="r"></param>
        /// <param name="pts"></param>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            // The instance override supplies the capped physical depth to the static builder.
            ConstructOutlinePoints(r, this.PhysicalRibbonTipSize, pts);
        }

        public override double CalcArea()
        {
            // The two notches are triangles with base equal to the height and depth d, so together
            // they remove height × d. For example, 100 × 40 with d = 12 gives 4000 - 480 = 3520.
            return AreaMeasurementHelper.CalcAreaForRect(_rect) - ( _rect.Height * this.PhysicalRibbonTipSize);
        }
        #region Static functions

        public static void ConstructOutlinePoints(RectangleF r, double physicalRibbonTipSize, List<PointF> pts)
        {
            if (pts == null)
                return;

            // The list is cleared first, so a reused outline list never keeps points from an
            // earlier box.
            pts.Clear();

            // Points run clockwise from the top-left: top edge, right notch apex at mid-height,
            // bottom edge, then the left notch apex.
            double yMiddle = (r.Y + r.Bottom) / 2;
               
            UtilArray.AddPoint(pts, r.X, r.Y);
            UtilArray.AddPoint(pts, r.Right, r.Y);
            UtilArray.AddPoint(pts, r.Right - physicalRibbonTipSize, yMiddle);
            UtilArray.AddPoint(pts, r.Right, r.Bottom);
            UtilArray.AddPoint(pts, r.Left, r.Bottom);
            UtilArray.AddPoint(pts, r.Left + physicalRibbonTipSize, yMiddle);
        }

        public static double CalcRibbonTipSize( RectangleF rBox  , double physicalSize)
        {
            double tipSize = 0;
            // The physical size is capped before the division. In a 100 by 40 box, 30 gives 0.75
            // and 80 is reduced to 50, giving 1.25.
            UtilValueRange.ClampDouble(ref physicalSize, 0, rBox.Width / 2);

            // A zero or negative height returns a ratio of 0 instead of dividing.
            if (rBox.Height > 0)
            {
                tipSize = physicalSize / rBox.Height;
                UtilValueRange.ClampDouble(ref tipSize, 0, ShapeRibbon.MaxRibbonTipSize);
            }

            return tipSize;
        }
        #endregion  

    }
}
