/*
 * Describes a hexagon fitted to a bounding rectangle. The top and bottom edges are inset from each
 * side by a fraction of the width, and the left and right vertices sit at mid-height. Both clones
 * copy the rectangle, the inset fraction and the shared shape data.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render {
    public class ShapeHexagon : ShapeRegularPolygon {

        public ShapeHexagon() {
            _type = (int)ShapeType.Hexagon;

            // Each end of the top and bottom edges is cut back by a quarter of the width, which
            // leaves flat edges half the width long.
            _xStartPosition = 0.25;
        }

        #region override IShape

        public override object Clone() {
            ShapeHexagon shape = new ShapeHexagon();
            shape.Extent = _rect;
            shape.XStartPosition = _xStartPosition;
            shape.CopyCommonDataFrom(this);

            // Round-corner points are rebuilt only after extent, inset and common data are in
            // place, so they match the copy; the effect-free clone skips this step.
            shape.UpdateRoundCornerPoints();

            return shape;
        }

        public override IShape CloneWithoutEffectResources() {
            ShapeHexagon shape = new ShapeHexagon();
            shape.Extent = _rect;
            shape.XStartPosition = _xStartPosition;
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts) {
            if (pts == null) {
                return;
            }

            // Example: X=0, Width=100 and 0.25 give xStart=25 and xEnd=75; the six points then run
            // around the outline starting at the top-left vertex.
            float xStart = (float)(r.X + _xStartPosition * r.Width);
            float xEnd = (float)(r.Right - _xStartPosition * r.Width);

            pts.Clear();
            pts.Add(new PointF(xStart, r.Y));
            pts.Add(new PointF(xEnd, r.Y));
            pts.Add(new PointF(r.Right, r.Y + r.Height / 2));
            pts.Add(new PointF(xEnd, r.Bottom));
            pts.Add(new PointF(xStart, r.Bottom));
            pts.Add(new PointF(r.X, r.Y + r.Height / 2));
        }

        #endregion // override IShape
    }
}
