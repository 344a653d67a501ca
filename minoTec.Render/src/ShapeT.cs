/*
 * Builds the outline of a T: a full-width bar along the top or bottom of the extent and a stem of
 * the same thickness whose centre sits at TPosition times the width. Thickness, TPosition and
 * PrimaryBasePosition each rebuild the outline when set. ConstructOutlinePoints scales the stored
 * thickness by the ratio of the drawing rectangle's width to the extent's width. When half the
 * stem would reach past either side, the outline is handed to ShapeL to draw an L with the bar on
 * the same side, and flipping mirrors TPosition for X and swaps the base side for Y.
 */
using minoTec.Interface;   // For shape interface
using System;                         // For Math
using System.Collections.Generic;    // For List
using System.Drawing;                  // For Rectangle

namespace minoTec.Render
{
    /// <summary>
    /// T形图块
    /// </summary>
    public class ShapeT : ShapeBlock
    {
        public const double DefaultThicknessRatio = 0.25;
        public const double DefaultThickness = 20.0;
        private double _thickness = DefaultThickness;
        /// <summary>
        /// Represents the thickness of the bar in the vertical portion of the T.
        /// </summary>
        public double Thickness
        {
            get { return this._thickness; }
            // Negative values become 0; there is no upper bound here, because the outline and the
            // area cap the thickness to the rectangle instead.
            set
            {
                this._thickness = value;
                if (this._thickness < 0)
                    this._thickness = 0;

                this.UpdateOutlinePoints();
            }
        }

        private PrimaryBasePosition _primaryBasePosition = PrimaryBasePosition.Bottom;
        /// <summary>
        /// Represents the position of the horizontal bar relative to the vertical
        /// portion of the T.
        /// </summary>
        public PrimaryBasePosition PrimaryBasePosition
        {
            get { return this._primaryBasePosition; }
            set
            {
                this._primaryBasePosition = value;
                this.UpdateOutlinePoints();
            }
        }

        public const double DefaultTPosition = 0.5;

        public const double MinTPosition = 0.0;
        public const double MaxTPosition = 1.0;

        private double _tPosition = DefaultTPosition;
        /// <summary>
        /// T形图块 属性 TPosition
        /// </summary>
        public double TPosition
        {
            get { return _tPosition; }
            // The value is held to the MinTPosition..MaxTPosition bounds before the rebuild, so
            // 1.4 becomes 1 and the stem centre lands on the right edge, which selects the L
            // outline.
            set
            {
                _tPosition = value;

                UtilValueRange.ClampDouble(ref _tPosition, MinTPosition, MaxTPosition);

                this.UpdateOutlinePoints();
            }
        }
        /// <summary>
        /// Thickness capped by the shorter side of _rect: a 100 by 30 extent with thickness 40
        /// gives 30.
        /// </summary>
        public double ActualThickness
        {
            get
            {
                double defThickness = this.Thickness;
                double minRect = (this._rect.Width < this._rect.Height)
                    ? this._rect.Width : this._rect.Height;
                return (defThickness < minRect) ? defThickness : minRect;
            }
        }

        /// <summary> X属性的实际值 </summary>
        public double PhysicalTPosition
        {
            // Offset of the stem centre from the left edge in extent units: width 200 and
            // TPosition 0.25 give 50.
            get { return this._rect.Width * this._tPosition; }
        }

        /// <summary>
        /// T形图块 构造函数
        /// </summary>
        public ShapeT()
        {
            this._type = (int)ShapeType.T;
        }

        /// <summary>
        /// Writes the field directly and then, unlike the property setter, also refreshes the
        /// effect resources.
        /// </summary>
        public void SetPrimaryBasePosition(PrimaryBasePosition position)
        {
            this._primaryBasePosition = position;
            this.UpdateOutlinePoints();
            this.UpdateShapeEffectResource(ShapeSettingsType.None);
        }

        /// <summary>
        /// Fields are changed directly, so the outline and effect resources are rebuilt once at the
        /// end; an X flip mirrors the stem, turning 0.2 into 0.8, and FlipXY does both.
        /// </summary>
        public override void FlipShape(FlipResult flip)
        {
            if (flip == FlipResult.FlipY
                || flip == FlipResult.FlipXY)
            {
                UtilShape.YFlipPrimaryBasePosition(ref this._primaryBasePosition);
            }

            if (flip == FlipResult.FlipX
                || flip == FlipResult.FlipXY)
            {
                this._tPosition = 1 - this._tPosition;
            }

            this.UpdateOutlinePoints();
            this.UpdateShapeEffectResource(ShapeSettingsType.None);
        }

        /// <summary>
        /// After SetData places the rectangle, each of the three setters rebuilds the outline in
        /// turn; the common data and the rounded corners come last.
        /// </summary>
        public override object Clone()
        {
            ShapeT shape = new ShapeT();
            shape.SetData(this._rect);
            shape.Thickness = this.Thickness;
            shape.TPosition = this.TPosition;
            shape.PrimaryBasePosition = this.PrimaryBasePosition;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeT shape = new ShapeT();
            shape.SetData(this._rect);
            shape.Thickness = this.Thickness;
            shape.TPosition = this.TPosition;
            shape.PrimaryBasePosition = this.PrimaryBasePosition;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        /// <summary>
        /// create the T shape
        /// </summary>
        /// <param name="r">矩形外边框</param>
        /// <param name="pts">用于存储顶点坐标点的列表</param>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            // pts must be non-null here; it is cleared without a check.
            pts.Clear();

            // Thickness in r's units, capped by r's shorter side.
            double scaledThickness = this.ScaleThicknessInRect(r);
            double leftRate = scaledThickness / 2;
            // actualTPosition is the stem centre's offset from r.X, and leftRate is half the stem
            // thickness.
            double actualTPosition = r.Width * this._tPosition;
            bool needLShape = false;

            RectCorner lShapType = RectCorner.LeftBottom;

            // When half the stem would extend past r's left or right edge, an L is built with its
            // corner at that edge on the bar's side; r 100 wide, thickness 20 and TPosition 0.05
            // give a centre of 5, which is at most 10, so a bottom bar yields LeftBottom.
            if (actualTPosition <= leftRate)
            {
                lShapType = (this._primaryBasePosition == PrimaryBasePosition.Top) ?
                    RectCorner.LeftTop : RectCorner.LeftBottom;
                needLShape = true;
            }
            else if (actualTPosition + leftRate >= r.Width)
            {
                lShapType = (this._primaryBasePosition == PrimaryBasePosition.Top) ?
                    RectCorner.RightTop : RectCorner.RightBottom;
                needLShape = true;
            }

            if (needLShape)
            {
                ShapeL.ConstructShapeLOutlinePoints(r, lShapType, scaledThickness, pts);
            }
            else
            {
                // x is the stem's left edge; for r = (0,0,100,100), thickness 20 and TPosition 0.5
                // it is 40.
                double x = r.X + actualTPosition - leftRate;

                // Eight vertices, starting at the stem's lower left, going up and around the bar,
                // and back down the stem's right side.
                if (this._primaryBasePosition == PrimaryBasePosition.Top)
                {
                    pts.Add(new PointF((float)x,
                        r.Bottom));
                    pts.Add(new PointF((float)x,
                        (float)(r.Top + scaledThickness)));
                    pts.Add(new PointF(r.Left,
                        (float)(r.Top + scaledThickness)));
                    pts.Add(new PointF(r.Left,
                        r.Y));
                    pts.Add(new PointF(r.Right,
                        r.Y));
                    pts.Add(new PointF(r.Right,
                        (float)(r.Top + scaledThickness)));
                    pts.Add(new PointF((float)(x + scaledThickness),
                        (float)(r.Top + scaledThickness)));
                    pts.Add(new PointF((float)(x + scaledThickness),
                        r.Bottom));
                }
                else
                {
                    // Bottom bar traced with the example above: (40,0), (60,0), (60,80), (100,80),
                    // (100,100), (0,100), (0,80), (40,80).
                    pts.Add(new PointF((float)x,
                        r.Y));
                    pts.Add(new PointF((float)(x + scaledThickness),
                        r.Y));
                    pts.Add(new PointF((float)(x + scaledThickness),
                        (float)(r.Bottom - scaledThickness)));
                    pts.Add(new PointF(r.Right,
                        (float)(r.Bottom - scaledThickness)));
                    pts.Add(new PointF(r.Right,
                        r.Bottom));
                    pts.Add(new PointF(r.Left,
                        r.Bottom));
                    pts.Add(new PointF(r.Left,
                        (float)(r.Bottom - scaledThickness)));
                    pts.Add(new PointF((float)x,
                        (float)(r.Bottom - scaledThickness)));
                }
            }
        }

        /// <summary>
        /// calculate the area
        /// </summary>
        /// <returns>图块面积</returns>
        public override double CalcArea()
        {
            // Bar area plus the stem beyond it, with the overlap counted once: 100 by 100 with
            // thickness 20 gives 2000 + 80 × 20 = 3600. It uses _rect, so no drawing-rectangle
            // scaling applies.
            double actualThickness = this.ActualThickness;
            return this._rect.Width * actualThickness
                + (this._rect.Height - actualThickness) * actualThickness;
        }

        /// <summary>
        /// A zero or negative extent width gives 0, which makes the scaled thickness 0; otherwise
        /// an r 100 wide over an extent 200 wide gives 0.5.
        /// </summary>
        private double CalcFactor(RectangleF r)
        {
            // Scale factor either way means we can use X to scale the vertical thickness. 
            if (this._rect.Width <= 0)
                return 0;

            return (r.Width / this._rect.Width);
        }

        /// <summary>
        /// Thickness 20 with factor 0.5 gives 10; if r is 100 by 8, the result is capped to 8.
        /// </summary>
        private double ScaleThicknessInRect(RectangleF r)
        {
            double scalingfactor = CalcFactor(r);
            double scaledThickness = scalingfactor * this._thickness;

            double correction = Math.Min(r.Width, r.Height);

            return Math.Min(scaledThickness, correction);
        }

        /// <summary>
        /// 自动判断主基线所在的位置：位于外边框的上方还是下方
        /// </summary>
        /// <param name="topRect">外边框的上边界</param>
        /// <param name="bottomRect">外边框的下边界</param>
        /// <returns>主基线的位置：Top 还是 Bottom</returns>
        public static PrimaryBasePosition DeterminePrimaryBasePosition(double topRect, double bottomRect)
        {
            // Equal values give Top.
            return (topRect < bottomRect)
                ? PrimaryBasePosition.Bottom : PrimaryBasePosition.Top;
        }
    }
}
