/*
 * A block arrow with a V-shaped notch cut into its tail. For each direction the outline is built
 * from the bounding rectangle and two fractions. _baseWidth is the shaft thickness relative to the
 * cross dimension. _headWidth is the head length relative to the dimension along the arrow. The
 * first seven points trace the shaft and head like a plain block arrow. The eighth is the notch
 * tip, set in from the tail by the length times _headWidth times _baseWidth and clamped to the
 * rectangle. CalcArea works out the same area from the fractions instead of from the points.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeNotchedArrow : ShapeBlockArrow
    {
        public ShapeNotchedArrow() 
        {
            _type = (int)ShapeType.NotchedArrow;
            _direction = ArrowDirection.Right;
        }

        public ShapeNotchedArrow(ArrowDirection direction)
        {
            _type = (int)ShapeType.NotchedArrow;
            _direction = direction;
        }

        public override object Clone()
        {
            ShapeNotchedArrow clone = new ShapeNotchedArrow();

            // SetData takes the rectangle's two corners, so the clone gets the same extent.
            clone.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            clone.BaseWidth = _baseWidth;
            clone.HeadWidth = _headWidth;
            clone.Direction = _direction; 
            clone.CopyCommonDataFrom(this);

            // The outline is rebuilt only after extent, widths and direction are all set, so the
            // points reflect the copied geometry.
            clone.UpdateOutlinePoints();

            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeNotchedArrow clone = new ShapeNotchedArrow();

            clone.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            clone.BaseWidth = _baseWidth;
            clone.HeadWidth = _headWidth;
            clone.Direction = _direction;
            clone.CopyCommonDataWithoutEffectFrom(this);

            return clone;
        }

        protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // heightSpace is the gap above and below the shaft. Example with r = (0,0,100,40),
            // _baseWidth 0.5 and _headWidth 0.3: heightSpace is 10, and the points are (0,10),
            // (70,10), (70,0), (100,20), (70,40), (70,30), (0,30), followed by the notch tip
            // (15,20).
            double heightSpace = ((double)r.Height) * (1d - _baseWidth) / 2;

            pts.Clear();

            PointF pt;
            float x = (float)left;
            float y = (float)(top + heightSpace);
            pt = new PointF(x, y);
            pts.Add(pt);

            // The head begins at 1 - _headWidth of the width, so _headWidth is the head's share of
            // the length.
            x = (float)(left + r.Width * (1d - _headWidth));
            y = pts[0].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[1].X;
            y = (float)top;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)right;
            y = (float)((top + bottom) / 2);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[1].X;
            y = (float)bottom;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[1].X;
            y = (float)(bottom - heightSpace);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)left;
            y = pts[5].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            // The notch depth scales with both fractions: 100 × 0.3 × 0.5 = 15 in the example
            // above.
            double notch = r.Width * _headWidth * _baseWidth;
            // Clamping keeps the notch tip inside the rectangle, even when the fractions are out
            // of range.
            UtilValueRange.ClampDouble(ref notch, 0, r.Width);

            // The notch tip is added last, so the closed polygon runs from the bottom tail corner
            // back through the notch to the top tail corner at pts[0].
            UtilArray.AddPoint(pts, left + notch, (top + bottom) / 2);
        }

        protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // This mirrors the right-pointing case: the tail is at the right edge, and the head
            // starts at right - Width × (1 - _headWidth).
            double heightSpace = ((double)r.Height) * (1d - _baseWidth) / 2;

            pts.Clear();

            PointF pt;
            float x = (float)right;
            float y = (float)(top + heightSpace);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)(right - r.Width * (1d - _headWidth));
            y = pts[0].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[1].X;
            y = (float)top;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)left;
            y = (float)((top + bottom) / 2);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[1].X;
            y = (float)bottom;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[1].X;
            y = (float)(bottom - heightSpace);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)right;
            y = pts[5].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            double notch = r.Width * _headWidth * _baseWidth;
            UtilValueRange.ClampDouble(ref notch, 0, r.Width);

            // The notch is cut inward from the right edge, which is the tail here.
            UtilArray.AddPoint(pts, right - notch, (top + bottom) / 2);
        }

        protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // widthSpace is the gap on each side of the vertical shaft. Example with r =
            // (0,0,40,100), _baseWidth 0.5 and _headWidth 0.3: the points are (10,100), (10,30),
            // (0,30), (20,0), (40,30), (30,30), (30,100), followed by the notch tip (20,85).
            double widthSpace = ((double)r.Width) * (1d - _baseWidth) / 2;
			
            double baseHeight = r.Height;
            double notchBorder = _headWidth;
            // notchHeight here is the head length measured down from the top, not the notch depth.
            double notchHeight = r.Height * notchBorder;

            pts.Clear();

            PointF pt;
            float x = (float)(left + widthSpace);
            float y = (float)bottom;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[0].X;
            y = (float)(top + notchHeight);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)left;
            y = pts[1].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)((left + right) / 2);
            y = (float)top;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)right;
            y = pts[2].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)(right - widthSpace);
            y = pts[2].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[5].X;
            y = (float)bottom;
            pt = new PointF(x, y);
            pts.Add(pt);

            double notch = r.Height * _headWidth * _baseWidth;
            UtilValueRange.ClampDouble(ref notch, 0, r.Height);

            // The notch rises from the bottom edge, which is the tail, by Height × _headWidth ×
            // _baseWidth, clamped to the height.
            UtilArray.AddPoint(pts, (left + right) / 2, bottom - notch);
        }

        protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // This mirrors the up-pointing case: the tail is on the top edge and the head ends at
            // the bottom.
            double widthSpace = ((double)r.Width) * (1d - _baseWidth) / 2;

            double baseHeight = r.Height;
            double notchBorder = _headWidth;
            double notchHeight = r.Height * notchBorder;

            pts.Clear();

            PointF pt;
            float x = (float)(left + widthSpace);
            float y = (float)top;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[0].X;
            y = (float)(bottom - notchHeight);
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)left;
            y = pts[1].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)((left + right) / 2);
            y = (float)bottom;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)right;
            y = pts[2].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = (float)(right - widthSpace);
            y = pts[2].Y;
            pt = new PointF(x, y);
            pts.Add(pt);

            x = pts[5].X;
            y = (float)top;
            pt = new PointF(x, y);
            pts.Add(pt);

            double notch = r.Height * _headWidth * _baseWidth;
            UtilValueRange.ClampDouble(ref notch, 0, r.Height);

            // The notch hangs down from the top edge, which is the tail here.
            UtilArray.AddPoint(pts, (left + right) / 2, top + notch);
        }

        public override double CalcArea()
        {
            // A direction outside the four cases leaves the area at 0.
            double overlayArea = 0;
            
            double notchedArea = 0;

            switch (_direction)
            {
                case ArrowDirection.Left:
                case ArrowDirection.Right:
                    {
                        // The area is the shaft rectangle plus the head triangle minus the notch
                        // triangle. The notch triangle has base Height × b and depth Width × h ×
                        // b, so its area equals notchedArea × b². Example with W=100, H=40, b=0.5,
                        // h=0.3: 20 × 70 + 600 - 150 = 1850.
                        double baseHeight = _rect.Height * _baseWidth;
                        double notchWidth = _rect.Width * _headWidth;//notch width

                        //triangle at left side
                        notchedArea = _rect.Height * notchWidth / 2;

                        //overlay with the rect at left bottom and top part
                        overlayArea = baseHeight * (_rect.Width - notchWidth) + notchedArea - notchedArea * _baseWidth * _baseWidth;
                    }
                    break;
                case ArrowDirection.Down:
                case ArrowDirection.Up:
                    {
                        // This is the same formula as the horizontal case with width and height
                        // swapped. The shaft is Width × b wide, and the head and notch are
                        // measured along the height.
                        double notchHeight = _rect.Height * _headWidth; //notch height
                        double baseWidth = _rect.Width * _baseWidth;

                        //triangle at up side
                        notchedArea = _rect.Width * notchHeight / 2;

                        //overlay with the rect at left bottom and top part
                        overlayArea = baseWidth * (_rect.Height - notchHeight) + notchedArea - notchedArea * _baseWidth * _baseWidth;
                    }
                    break;
            }

            return overlayArea;
        }
    }
}
