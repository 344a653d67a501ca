/*
 * Models a stripe covering the half of the bounding rectangle on one side of a diagonal, with the
 * chosen corner cut off by a smaller right triangle. The Corner setter, SetCorner and FlipShape
 * each rebuild the outline through UpdateOutlinePoints, and ConstructOutlinePoints supplies the
 * four points for a given rectangle. SetCorner and FlipShape also refresh the outline effect
 * resources. The cut triangle's legs come from CalcInternalSize, which both the outline and
 * CalcArea use.
 */
namespace minoTec.Render
{
    using System.Drawing;
    using System.Collections.Generic;

    using minoTec.Interface;

    /// <summary>
    /// This class represents the diagonal stripe shape
    /// </summary>
    public class ShapeDiagonalStripe : ShapeBlock
    {
        #region Variables

        public const RectCorner DefaultConer = RectCorner.LeftTop;

        /// <summary>
        /// This field holds the corner that carries the cut. ConstructOutlinePoints treats any
        /// value other than LeftTop, RightTop and LeftBottom as RightBottom.
        /// </summary>
        private RectCorner _corner;
        #endregion

        /// <summary>
        /// The corner of the shape, such as the topright corner
        /// </summary>
        public RectCorner Corner
        {
            get
            {
                return _corner;
            }
            set
            {
                // The outline is rebuilt at once, but unlike SetCorner and FlipShape, this setter
                // does not refresh the effect resources.
                _corner = value;

                // set the outline points
                this.UpdateOutlinePoints();
            }
        }

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public ShapeDiagonalStripe()
        {
            _type = (int)ShapeType.DiagonalStripe;
        }
        #endregion

        /// <summary>
        /// Set corner for the shape.
        /// </summary>
        /// <param name="corner">the corner to set for the shape</param>
        public void SetCorner(RectCorner corner)
        {
            _corner = corner;

            // set the outline points
            this.UpdateOutlinePoints();

            // Update shape effect resources
            this.UpdateShapeEffectResource(ShapeSettingsType.Outline);
        }

        /// <summary>
        /// Make an exact copy of this object
        /// </summary>
        /// <returns>A cloned copy of the shape</returns>
        public override object Clone()
        {
            ShapeDiagonalStripe newCloud = new ShapeDiagonalStripe();
            newCloud.SetData(_rect);
            newCloud.CXInternal = this._cxInternal;
            newCloud.CYInternal = this._cyInternal;
            // Corner is assigned after the rectangle and internal sizes, so the outline its setter
            // rebuilds uses the copied values.
            newCloud.Corner = this.Corner;
            newCloud.CopyCommonDataFrom(this);

            // Clone also calls UpdateRoundCornerPoints, which CloneWithoutEffectResources does
            // not.
            newCloud.UpdateRoundCornerPoints();

            return newCloud;
        }

        /// <summary>
        /// Make an exact copy of this object, but the effect resources are empty.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeDiagonalStripe newCloud = new ShapeDiagonalStripe();
            newCloud.SetData(_rect);
            newCloud.CXInternal = this._cxInternal;
            newCloud.CYInternal = this._cyInternal;
            newCloud.Corner = this.Corner;
            newCloud.CopyCommonDataWithoutEffectFrom(this);

            return newCloud;
        }

        public override double CalcArea()
        {
            double width = this._rect.Width;
            double height = this._rect.Height;
            double triangleWidth,triangleHeight;
            this.CalcInternalSize(this._rect, out triangleWidth, out triangleHeight);
            // The stripe is the half-rectangle triangle, w*h/2, minus the cut triangle, whose legs
            // multiply to give twice its area. Example: 100 x 80 with an internal fraction of 0.5
            // gives legs 50 and 40 and an area of (8000 - 2000) / 2 = 3000.
            return (width * height - triangleWidth * triangleHeight) / 2;
        }

        public override void FlipShape(FlipResult flip)
        {
            // UtilFlip.FlipRectCorner maps the corner to its position under this flip, and then
            // the outline and resources are rebuilt.
            this._corner = minoTec.Utility.UtilFlip.FlipRectCorner(_corner, flip);

            // set the outline points
            this.UpdateOutlinePoints();

            // Update shape effect resources
            this.UpdateShapeEffectResource(ShapeSettingsType.Outline);
        }

        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            double triX;
            double triY;

            this.CalcInternalSize(r, out triX, out triY);

            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // The list is cleared first, so each rebuild replaces the points rather than appending
            // to them.
            pts.Clear();
            switch (_corner)
            {
                // For this corner the points start on the top edge triX from the left, run to the
                // top-right corner and then to the bottom-left corner, and return up the left edge
                // to triY below the top; the other cases mirror this. Example: (0, 0, 100, 80)
                // with legs 50 and 40 gives (50,0), (100,0), (0,80), (0,40).
                case RectCorner.LeftTop:
                    {
                        float px = (float)(left + triX);
                        float py = (float)(top);
                        pts.Add(new PointF(px, py));

                        px = (float)(right);
                        py = (float)(top);
                        pts.Add(new PointF(px, py));

                        px = (float)(left);
                        py = (float)(bottom);
                        pts.Add(new PointF(px, py));

                        px = (float)(left);
                        py = (float)(top + triY);
                        pts.Add(new PointF(px, py));
                    }
                    break;
                case RectCorner.RightTop:
                    {
                        float px = (float)(right - triX);
                        float py = (float)(top);
                        pts.Add(new PointF(px, py));

                        px = (float)(left);
                        py = (float)(top);
                        pts.Add(new PointF(px, py));

                        px = (float)(right);
                        py = (float)(bottom);
                        pts.Add(new PointF(px, py));

                        px = (float)(right);
                        py = (float)(top + triY);
                        pts.Add(new PointF(px, py));
                    }
                    break;
                case RectCorner.LeftBottom:
                    {
                        float px = (float)(left + triX);
                        float py = (float)(bottom);
                        pts.Add(new PointF(px, py));

                        px = (float)(right);
                        py = (float)(bottom);
                        pts.Add(new PointF(px, py));

                        px = (float)(left);
                        py = (float)top;
                        pts.Add(new PointF(px, py));

                        px = (float)(left);
                        py = (float)(bottom - triY);
                        pts.Add(new PointF(px, py));
                    }
                    break;
                // RightBottom and any other value fall through to this case.
                default:
                    {
                        float px = (float)(right - triX);
                        float py = (float)(bottom);
                        pts.Add(new PointF(px, py));

                        px = (float)(left);
                        py = (float)(bottom);
                        pts.Add(new PointF(px, py));

                        px = (float)(right);
                        py = (float)(top);
                        pts.Add(new PointF(px, py));

                        px = (float)(right);
                        py = (float)(bottom - triY);
                        pts.Add(new PointF(px, py));
                    }
                    break;
            }

        }

        /// <summary>
        /// Scales the inherited internal fraction by the rectangle's size, so the cut keeps its
        /// proportions when the shape is resized. Example: a fraction of 0.25 on a 200 x 100
        /// rectangle gives 50 and 25.
        /// </summary>
        private void CalcInternalSize(RectangleF r, out double cx, out double cy)
        {
            cx = this._cxInternal * r.Width;
            cy = _cxInternal * r.Height;
        }
    }
}
