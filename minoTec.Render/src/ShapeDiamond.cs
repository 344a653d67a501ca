using System.Drawing;
using System.Collections.Generic;

using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// This class represents a diamond shape.
    /// just inherit from the class RegularPolygon and override the ConstructOutlinePoint function.
    /// </summary>
    public class ShapeDiamond : ShapeRegularPolygon
    {
        public ShapeDiamond()
            : base()
        {
            _type = (int)ShapeType.Diamond;
        }

        /// <summary>
        /// Vertices are the side midpoints, clockwise from the top; a null list is ignored.
        /// </summary>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            if (pts == null)
                return;

            pts.Clear();
            pts.Add(new PointF(r.X + r.Width / 2, r.Y));
            pts.Add(new PointF(r.Right, r.Y + r.Height / 2));
            pts.Add(new PointF(r.X + r.Width / 2, r.Bottom));
            pts.Add(new PointF(r.Left, r.Y + r.Height / 2));
        }

        /// <summary>
        /// Make an exact copy of this object
        /// </summary>
        /// <returns>A cloned copy of the shape</returns>
        public override object Clone()
        {
            ShapeDiamond newDiam = new ShapeDiamond();
            // Extent is set before the common data is copied, and the cached round-corner points
            // are rebuilt last so they reflect both.
            newDiam.Extent = this._rect;
            newDiam.CopyCommonDataFrom(this);
            newDiam.UpdateRoundCornerPoints();

            return newDiam;

        }

        /// <summary>
        /// Make an exact copy of this object, but the effect resources are empty.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeDiamond newDiam = new ShapeDiamond();
            newDiam.Extent = this._rect;
            newDiam.CopyCommonDataWithoutEffectFrom(this);

            return newDiam;
        }
    }
}
