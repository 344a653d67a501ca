/*
 * Models a triangle whose apex sits on the top or bottom edge of its bounding rectangle at a
 * fractional horizontal position, with the base along the opposite edge. The direction and that
 * fraction are its state. Changes made through the Direction setter, SetTriangleData or FlipShape
 * rebuild the vertices through UpdateOutlinePoints and ConstructOutlinePoints; FlipShape with
 * FlipResult.None returns before any rebuild.
 */
using System.Collections.Generic;
using minoTec.Interface;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeTriangle : ShapeRegularPolygon
    {
        public const VerticalDirection DefaultDirection = VerticalDirection.Up;
        private VerticalDirection _verticalDirection;
        public VerticalDirection Direction
        {
            get { return _verticalDirection; }
            set
            {
                _verticalDirection = value;
                UpdateOutlinePoints();
            }
        }
        public ShapeTriangle()
        {
            _type = (int)ShapeType.Triangle;
        }

        /// <summary>
        /// Assigns the fields directly rather than through the setter, so the outline is rebuilt
        /// once, after the position is clamped.
        /// </summary>
        public void SetTriangleData(VerticalDirection direction, double xStartPosition)
        {
            _verticalDirection = direction;
            _xStartPosition = xStartPosition;
            ConstrainXStartPosition();
            UpdateOutlinePoints();
        }

        public override object Clone()
        {
            ShapeTriangle newShape = new ShapeTriangle();
            newShape.Extent = _rect;
            newShape.XStartPosition = _xStartPosition;
            // Direction goes through its setter, which rebuilds the outline from the extent and
            // position assigned just before it.
            newShape.Direction = this.Direction;
            newShape.CopyCommonDataFrom(this);
            newShape.UpdateRoundCornerPoints();
            return newShape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeTriangle newShape = new ShapeTriangle();
            newShape.Extent = _rect;
            newShape.XStartPosition = _xStartPosition;
            newShape.Direction = this.Direction;
            newShape.CopyCommonDataWithoutEffectFrom(this);
            return newShape;
        }
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            if(pts !=null)
            {
                pts.Clear();
                if(_verticalDirection ==VerticalDirection.Up)
                {
                    // Apex first, then bottom-right and bottom-left; with r.X = 10, Width = 100
                    // and a position of 0.25 the apex lands at x = 35.
                    pts.Add(new PointF((float)(r.X + r.Width*_xStartPosition),  r.Y));
                    pts.Add(new PointF(r.Right, r.Bottom));
                    pts.Add(new PointF(r.X, r.Bottom));
                }
                else
                {
                    pts.Add(new PointF((float)(r.X + r.Width * _xStartPosition), r.Bottom));
                    pts.Add(new PointF(r.Right, r.Y));
                    pts.Add(new PointF(r.X, r.Y));
                }
            }
        }

        /// <summary>
        /// A horizontal flip mirrors the apex fraction, so 0.25 becomes 0.75, and a vertical flip
        /// reverses the direction; FlipXY does both because it matches the switch case and the
        /// later test, while FlipY skips the switch.
        /// </summary>
        public override void FlipShape(FlipResult flip)
        {
            switch (flip)
            {
                case FlipResult.None:
                    return;
                case FlipResult.FlipX:
                case FlipResult.FlipXY:
                    _xStartPosition = 1 - _xStartPosition;
                    ConstrainXStartPosition();
                    break;
            }
            if (flip == FlipResult.FlipY || flip == FlipResult.FlipXY)
            {
                _verticalDirection = UtilFlip.VerticalFlip(_verticalDirection);
            }
            UpdateOutlinePoints();
        }
        /// <summary>
        /// Clamps the fraction to 0..1, so -0.2 becomes 0 and 1.3 becomes 1, keeping the apex
        /// within the rectangle's width.
        /// </summary>
        protected override void ConstrainXStartPosition()
        {
            if (_xStartPosition < 0)
            {
                _xStartPosition = 0;
            }
            if (_xStartPosition > 1)
            {
                _xStartPosition = 1;
            }
        }
    }
}
