/*
 * Octagon fitted to a rectangle. Each corner is cut by r.Width × _xStartPosition horizontally and
 * by the same amount vertically, capped at half the height. In a square the default fraction makes
 * all eight sides equal: each cut is about 0.293 of the side, and both the straight sides and the
 * diagonals come to about 0.414 of it. Clone copies the extent and the fraction, then calls
 * UpdateRoundCornerPoints.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Octagon
    /// </summary>
    public class ShapeOctagon : ShapeRegularPolygon
    {
        public ShapeOctagon() 
        {
            _type = (int)ShapeType.Octagon;

            //1 - sqrt(2)/2
            _xStartPosition = 0.29289321881345247559915723100357d;
        }

        public override object Clone()
        {
            ShapeOctagon clone = new ShapeOctagon();

            clone.Extent = _rect;
            clone.XStartPosition = _xStartPosition;

            clone.CopyCommonDataFrom(this);
            clone.UpdateRoundCornerPoints();

            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeOctagon clone = new ShapeOctagon();

            clone.Extent = _rect;
            clone.XStartPosition = _xStartPosition;

            clone.CopyCommonDataWithoutEffectFrom(this);

            return clone;
        }

        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            // A null list leaves nothing to fill, so the method returns without building points.
            if (pts == null)
                return;
            
            float endPosition = (float)(r.Width * _xStartPosition);
            // The vertical cut is capped so the cuts on the left and right never overlap. For a
            // 100 × 20 rectangle, endPosition is about 29.3 but heightOffset is 10, and the two
            // vertical side edges shrink to zero length.
            float heightOffset = (endPosition < r.Height / 2 ? endPosition : r.Height / 2);
            
            pts.Clear();

            //pt1
            pts.Add(new PointF(r.X + endPosition, r.Y));
            // The points run clockwise on screen, where y grows downward: along the top edge left
            // to right, down the right side, back along the bottom, then up the left side.
            pts.Add(new PointF(r.Right - endPosition, r.Y));
            pts.Add(new PointF(r.Right, r.Y + heightOffset));
            pts.Add(new PointF(r.Right, r.Bottom - heightOffset));
            //pt5
            pts.Add(new PointF(r.Right - endPosition, r.Bottom));
            pts.Add(new PointF(r.X + endPosition, r.Bottom));
            pts.Add(new PointF(r.X, r.Bottom - heightOffset));
            pts.Add(new PointF(r.X, r.Y + heightOffset));
        }
    }
}
