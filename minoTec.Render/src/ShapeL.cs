/*
 * Builds an L-shaped outline inside the shape rectangle: two bars of a set thickness meet at the
 * chosen corner. Changing the corner or the thickness regenerates the outline, and flipping the
 * shape remaps the corner. Static helpers pick a corner from the order of a rectangle's
 * coordinates, mirror corners through X, Y or both flips, and emit the six outline points.
 * Thickness is scaled by the width ratio whenever the outline rectangle differs from the stored
 * one.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render {
    public class ShapeL : ShapeBlock {

        public const double DefaultThicknessRatio = 0.25;
        public const double DefaultThickness = 20.0;

        public RectCorner Corner {
            get {
                return _corner;
            }

            // The setter rebuilds the outline but, unlike SetCorner, does not refresh effect
            // resources.
            set {
                _corner = value;
                UpdateOutlinePoints();
            }
        }

        public double Thickness {
            get {
                return _thickness;
            }

            // Negative values are clamped to 0. Values larger than the rectangle are kept and only
            // limited where the thickness is used.
            set {
                _thickness = value;
                if (_thickness < 0.0) {
                    _thickness = 0.0;
                }

                UpdateOutlinePoints();
            }
        }

        /// <summary>
        /// Limits the thickness to the shorter side: thickness 20 in a 100x15 rectangle gives 15.
        /// </summary>
        public double ActualThickness {
            get {
                double thickness = Thickness;
                double limit = System.Math.Min(_rect.Width, _rect.Height);
                return System.Math.Min(thickness, limit);
            }
        }

        private RectCorner _corner = RectCorner.LeftBottom;
        /// <summary>
        /// Starts at 20, the same value as DefaultThickness.
        /// </summary>
        private double _thickness = 20.0;

        public ShapeL() {
            _type = (int)ShapeType.L;
        }

        public void SetCorner(RectCorner corner) {
            _corner = corner;

            UpdateOutlinePoints();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        #region override IShape

        public override void FlipShape(FlipResult flip) {
            // The corner is mirrored to match the flip, then the outline and all effect resources
            // are rebuilt for the new orientation.
            _corner = FlipRectCorner(_corner, flip);

            UpdateOutlinePoints();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        public override object Clone() {
            ShapeL shape = new ShapeL();
            // The rectangle is set before the corner and the thickness, so each setter's outline
            // rebuild uses the copied size. Round-corner points are refreshed afterwards, for the
            // full clone only.
            shape.SetData(_rect);
            shape.Corner = Corner;
            shape.Thickness = Thickness;
            shape.CopyCommonDataFrom(this);

            shape.UpdateRoundCornerPoints();

            return shape;
        }

        public override IShape CloneWithoutEffectResources() {
            ShapeL shape = new ShapeL();
            shape.SetData(_rect);
            shape.Corner = Corner;
            shape.Thickness = Thickness;
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts) {
            // When the rect become smaller, the thickness need to shrin with certain scale as well.
            double thickness = ScaleThicknessInRect(r);
            ConstructShapeLOutlinePoints(r, _corner, thickness, pts);
        }

        #endregion //  override IShape

        #region Private Methods

        /// <summary>
        /// Horizontal bar plus vertical bar minus their overlap: a 100x80 shape with thickness 20
        /// gives 100*20 + 60*20 = 3200.
        /// </summary>
        public override double CalcArea() {
            double thickness = ActualThickness;
            return _rect.Width * thickness + (_rect.Height - thickness) * thickness;
        }

        /// <summary>
        /// The scale is the ratio of the given width to the stored width; a stored width of zero or
        /// less yields factor 0.
        /// </summary>
        private double CalcFactor(RectangleF r) {
            if (_rect.Width <= 0.0f) {
                return 0.0;
            }

            return r.Width / _rect.Width;
        }

        /// <summary>
        /// Example: stored width 200, thickness 20 and outline rectangle 100x40 give factor 0.5 and
        /// thickness 10, which stays under the bound of 40.
        /// </summary>
        private double ScaleThicknessInRect(RectangleF r) {
            double factor = CalcFactor(r);

            double th = _thickness * factor;
            double bound = System.Math.Min(r.Width, r.Height);

            return System.Math.Min(th, bound);
        }

        #endregion // Private Methods
        #region static methods
        /// <summary>
        /// Mirrors the given corner by the reversed axes: left &gt; right means X is flipped and
        /// top &gt; bottom means Y is flipped. LeftBottom with left 50, right 10 and top &lt;
        /// bottom becomes RightBottom.
        /// </summary>
        public static RectCorner DetermineCornerPosition(RectCorner orgCorner, double left, double top, double right, double bottom)
        {
            DetermineCornerPosition(left, top, right, bottom);

            bool isFlippedX = left > right;
            bool isFlippedY = top > bottom;

            FlipResult flipResult = FlipResult.None;


            if (isFlippedX && isFlippedY)
            {
                flipResult = FlipResult.FlipXY;
            }
            else if (isFlippedX)
            {
                flipResult = FlipResult.FlipX;
            }
            else if (isFlippedY)
            {
                flipResult = FlipResult.FlipY;
            }

            return FlipRectCorner(orgCorner, flipResult);
        }

        /// <summary>
        /// FlipX swaps left and right, FlipY swaps top and bottom, and FlipXY swaps both. None, or
        /// any other value, returns the corner unchanged.
        /// </summary>
        public static RectCorner FlipRectCorner(RectCorner orgCorner, FlipResult flip)
        {
            RectCorner target = orgCorner;
            switch (flip)
            {
                case FlipResult.FlipX:
                    switch (orgCorner)
                    {
                        case RectCorner.LeftTop:
                            target = RectCorner.RightTop;
                            break;
                        case RectCorner.RightTop:
                            target = RectCorner.LeftTop;
                            break;
                        case RectCorner.LeftBottom:
                            target = RectCorner.RightBottom;
                            break;
                        case RectCorner.RightBottom:
                            target = RectCorner.LeftBottom;
                            break;
                    }
                    break;

                case FlipResult.FlipY:
                    switch (orgCorner)
                    {
                        case RectCorner.LeftTop:
                            target = RectCorner.LeftBottom;
                            break;
                        case RectCorner.RightTop:
                            target = RectCorner.RightBottom;
                            break;
                        case RectCorner.LeftBottom:
                            target = RectCorner.LeftTop;
                            break;
                        case RectCorner.RightBottom:
                            target = RectCorner.RightTop;
                            break;
                    }
                    break;

                case FlipResult.FlipXY:
                    switch (orgCorner)
                    {
                        case RectCorner.LeftTop:
                            target = RectCorner.RightBottom;
                            break;
                        case RectCorner.RightTop:
                            target = RectCorner.LeftBottom;
                            break;
                        case RectCorner.LeftBottom:
                            target = RectCorner.RightTop;
                            break;
                        case RectCorner.RightBottom:
                            target = RectCorner.LeftTop;
                            break;
                    }
                    break;
            }
            return target;
        }

        /// <summary>
        /// When left &lt; right, the result is LeftTop if top &gt; bottom and LeftBottom otherwise.
        /// When left &gt;= right (equal included), it is RightTop if top &gt; bottom and
        /// RightBottom otherwise.
        /// </summary>
        public static RectCorner DetermineCornerPosition(double left, double top, double right, double bottom)
        {
            RectCorner corner = RectCorner.LeftBottom;
            if (left < right)
            {
                if (top > bottom)
                {
                    corner = RectCorner.LeftTop;
                }
            }
            else
            {
                corner = top > bottom ? RectCorner.RightTop : RectCorner.RightBottom;
            }
            return corner;
        }

        /// <summary>
        /// Clears pts and adds six points tracing the L. Any corner other than LeftTop, RightTop or
        /// RightBottom uses the LeftBottom layout.
        /// </summary>
        public static void ConstructShapeLOutlinePoints(RectangleF r, RectCorner corner, double thickness, List<PointF> pts)
        {
            pts.Clear();
            switch (corner)
            {
                case RectCorner.LeftTop:
                    // LeftTop: a vertical bar down the left side joins a horizontal bar across the
                    // top, each thickness wide.
                    pts.Add(new PointF(r.Left, r.Bottom));
                    pts.Add(new PointF(r.Left, r.Top));
                    pts.Add(new PointF(r.Right, r.Top));
                    pts.Add(new PointF(r.Right, (float)(r.Top + thickness)));
                    pts.Add(new PointF((float)(r.Left + thickness), (float)(r.Top + thickness)));
                    pts.Add(new PointF((float)(r.Left + thickness), r.Bottom));
                    break;

                case RectCorner.RightTop:
                    pts.Add(new PointF(r.Right, r.Bottom));
                    pts.Add(new PointF((float)(r.Right - thickness), r.Bottom));
                    pts.Add(new PointF((float)(r.Right - thickness), (float)(r.Top + thickness)));
                    pts.Add(new PointF(r.Left, (float)(r.Top + thickness)));
                    pts.Add(new PointF(r.Left, r.Top));
                    pts.Add(new PointF(r.Right, r.Top));
                    break;

                case RectCorner.RightBottom:
                    pts.Add(new PointF(r.Right, r.Top));
                    pts.Add(new PointF(r.Right, r.Bottom));
                    pts.Add(new PointF(r.Left, r.Bottom));
                    pts.Add(new PointF(r.Left, (float)(r.Bottom - thickness)));
                    pts.Add(new PointF((float)(r.Right - thickness), (float)(r.Bottom - thickness)));
                    pts.Add(new PointF((float)(r.Right - thickness), r.Top));
                    break;

                // For r = (0,0,100,80) and thickness 20 this gives (0,0), (20,0), (20,60),
                // (100,60), (100,80), (0,80).
                default:
                    pts.Add(new PointF(r.Left, r.Top));
                    pts.Add(new PointF((float)(r.Left + thickness), r.Top));
                    pts.Add(new PointF((float)(r.Left + thickness), (float)(r.Bottom - thickness)));
                    pts.Add(new PointF(r.Right, (float)(r.Bottom - thickness)));
                    pts.Add(new PointF(r.Right, r.Bottom));
                    pts.Add(new PointF(r.Left, r.Bottom));
                    break;
            }
        }
        #endregion
    }
}
