/*
 * Builds the four-point outline of an isosceles trapezoid whose long side spans the full width at
 * the top or bottom of the extent and whose short side is inset by SecondaryBaseOffset at both
 * ends. Both properties rebuild the outline when set, and SetPrimaryBasePosition and YFlipShape
 * also refresh the effect resources. The offset is capped at half the width while building, and
 * CalcArea clamps the short side at zero, so an oversized offset yields a triangle in both.
 */
using System.Collections.Generic;  // For List<T>
using System.Drawing;     // For SizeF
using minoTec.Interface; // For IShape

namespace minoTec.Render
{
    /// <summary>
    /// 梯形
    /// </summary>
    public class ShapeTrapezoid : ShapeBlock
    {
        private double _secondaryBaseOffset;
        /// <summary>
        /// Represents the size of the small base of the Trapezoid.
        /// </summary>
        public double SecondaryBaseOffset
        {
            get { return this._secondaryBaseOffset; }
            // Negatives become 0; there is no upper limit here, because the cap is applied per
            // rectangle in ConstructOutlinePoints.
            set
            {
                this._secondaryBaseOffset = value;
                if (this._secondaryBaseOffset < 0)
                    this._secondaryBaseOffset = 0;

                this.UpdateOutlinePoints();
            }
        }

        private PrimaryBasePosition _primaryBasePosition = PrimaryBasePosition.Bottom;
        /// <summary>
        /// Represents the position of the big base of the trapezoid.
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

        public ShapeTrapezoid()
        {
            this._type = (int)ShapeType.Trapezoid;
        }

        /// <summary>
        /// Swaps the long-base side through UtilShape.YFlipPrimaryBasePosition, then rebuilds the
        /// outline and the effect resources in that order.
        /// </summary>
        public void YFlipShape()
        {
            UtilShape.YFlipPrimaryBasePosition(ref this._primaryBasePosition);
            this.UpdateOutlinePoints();
            this.UpdateShapeEffectResource(ShapeSettingsType.None);
        }

        /// <summary>
        /// Goes through the property, so the outline is rebuilt before the effect resources.
        /// </summary>
        public void SetPrimaryBasePosition(PrimaryBasePosition data)
        {
            this.PrimaryBasePosition = data;
            this.UpdateShapeEffectResource(ShapeSettingsType.None);
        }

        /// <summary>
        /// SetData runs first, then each setter rebuilds the outline in turn, and the rounded
        /// corners are updated last.
        /// </summary>
        public override object Clone()
        {
            ShapeTrapezoid shape = new ShapeTrapezoid();
            shape.SetData(this._rect);
            shape.SecondaryBaseOffset = this.SecondaryBaseOffset;
            shape.PrimaryBasePosition = this.PrimaryBasePosition;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeTrapezoid shape = new ShapeTrapezoid();
            shape.SetData(this._rect);
            shape.SecondaryBaseOffset = this.SecondaryBaseOffset;
            shape.PrimaryBasePosition = this.PrimaryBasePosition;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        /// <summary>
        /// Create the Trapezoid shape.
        /// </summary>
        /// <param name="r">the rectangle space need to convert path</param>
        /// <param name="pts">the list receiving the outline points</param>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            double secondaryBaseOffset = this._secondaryBaseOffset;
            // An offset of half the width or more collapses the short side to a point: width 100
            // and offset 70 use 50, giving a triangle.
            if (secondaryBaseOffset >= r.Width / 2)
                secondaryBaseOffset = r.Width / 2;

            pts.Clear();

            // Top base: the long side first, then the inset short side at the bottom, drawn right
            // to left.
            if (this._primaryBasePosition == PrimaryBasePosition.Top)
            {
                double x = r.Left;
                double y = r.Top;
                pts.Add(new PointF((float)x, (float)y));
                x = r.Right;
                y = r.Top;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Right - secondaryBaseOffset;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));
                x = r.Left + secondaryBaseOffset;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));
            }
            else
            {
                // Bottom base, for r = (0,0,100,50) and offset 20: (20,0), (80,0), (100,50),
                // (0,50).
                double x = r.Left + secondaryBaseOffset;
                double y = r.Top;
                pts.Add(new PointF((float)x, (float)y));
                x = r.Right - secondaryBaseOffset;
                y = r.Top;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Right;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));
                x = r.Left;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));
            }
        }

        /// <summary>
        /// calculate the area
        /// </summary>
        /// <returns>the calculated result.</returns>
        public override double CalcArea()
        {
            // Uses _rect; with 100 by 50 and offset 20 the short side is 60 and the area (100 +
            // 60) × 50 / 2 = 4000, while offset 70 gives a short side of 0 and an area of 2500.
            double h = this._rect.Height;
            double w1 = this._rect.Width;
            double w2 = this._rect.Width - this._secondaryBaseOffset * 2;
            if (w2 < 0)
                w2 = 0;

            return (w1 + w2) * h / 2;
        }

        /// <summary>
        /// do flipping.
        /// </summary>
        /// <param name="flip">flipping operation.</param>
        public override void FlipShape(FlipResult flip)
        {
            // FlipX changes nothing, since the outline is mirror-symmetric about its vertical
            // centre line; only the Y part swaps the base.
            if (flip == FlipResult.FlipY || flip == FlipResult.FlipXY)
            {
                this.YFlipShape();
            }
        }
    }
}
