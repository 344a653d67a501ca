/*
 * Builds the vertex lists for star-shaped polygons. ShapeStarPolygon places _nSides points
 * alternately on the ellipse of the outer rectangle and on the ellipse of a rectangle zoomed by
 * _minorRadius. Each subclass only sets the vertex count, the shape type and its starting ratio,
 * except ShapeStar10Polygon. That class lays out its ten vertices from fixed fractions of the
 * outer rectangle and of an inner rectangle placed around its own StarCenter. Setting MinorRadius
 * clamps the ratio to 0..1 and rebuilds the outline, and every clone sets Extent before
 * MinorRadius, so that rebuild happens after the rectangle is in place.
 */
using minoTec.Interface;   // For shape interface
using minoTec.Utility;     // For UtilGraphic
using System;                         // For Math
using System.Collections.Generic;    // For List
using System.Drawing;                  // For Rectangle

namespace minoTec.Render
{
    # region ShapeStar8Polygon

    /// <summary>
    /// 星型 星八 图形类
    /// </summary>
    public class ShapeStar8Polygon : ShapeStarPolygon
    {
        /// <summary>
        /// Keeps the 0.4 ratio set by the ShapeStarPolygon constructor; with eight vertices the
        /// base loop puts four on the outer ellipse and four on the inner one.
        /// </summary>
        public ShapeStar8Polygon()
        {
            this._nSides = 8;
            this._type = (int)ShapeType.Star8;
        }

        /// <summary>
        /// Order matters: Extent first, then MinorRadius, whose setter clamps the ratio and
        /// rebuilds the outline, then the shared data, and UpdateRoundCornerPoints only after the
        /// outline has been rebuilt.
        /// </summary>
        public override object Clone()
        {
            ShapeStar8Polygon shape = new ShapeStar8Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        /// <summary>
        /// Same sequence as Clone, but the common data goes through CopyCommonDataWithoutEffectFrom
        /// and UpdateRoundCornerPoints is not called.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar8Polygon shape = new ShapeStar8Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }
    }

    #endregion

    # region ShapeStar10Polygon

    /// <summary>
    /// 星型 星十 图形类
    /// </summary>
    public class ShapeStar10Polygon : ShapeStarPolygon
    {
        /// <summary>
        /// Ratio used until MinorRadius is changed; CalcInnerRectangle scales r by it, so a 100 by
        /// 100 extent gets an inner rectangle of about 38.2 by 38.2.
        /// </summary>
        private const double DefaultMinorRadius = 0.38196601125010515;
        /// <summary>
        /// Vertical position of StarCenter as a fraction of the extent's height; with a height of
        /// 100 the centre sits 55.28 below the top, lower than the midpoint.
        /// </summary>
        private const double YCenterFactor = 0.552786404500042; 
        /// <summary>
        /// Fraction of the height used twice: for the two side tips on r, measured down from the
        /// top, and for the two lower-side inner vertices, measured up from the bottom of the inner
        /// rectangle.
        /// </summary>
        private const double YShoulder = 0.38196601125010515;
        /// <summary>
        /// Horizontal inset, as a fraction of width, of the two bottom tips from r's sides and of
        /// the two upper inner vertices from the inner rectangle's sides; a width of 100 gives
        /// 19.1.
        /// </summary>
        private const double XBottom = 0.19098300562505258;
        private const double HeightFactor = 0.9045084971874737;
        /// <summary>
        /// Replaces the base midpoint with a centre lowered to YCenterFactor of the height; an
        /// extent at (0,0) of 100 by 100 gives (50, 55.28).
        /// </summary>
        public override PointF StarCenter
        {
            get
            {
                float cx = (float)(this._rect.X + this._rect.Width / 2);
                float cy = (float)(this._rect.Y + this._rect.Height * YCenterFactor);
                return new PointF(cx, cy);
            }
        }

        /// <summary>
        /// Sets the ratio through the field, so neither the clamp nor the outline rebuild of
        /// MinorRadius runs here.
        /// </summary>
        public ShapeStar10Polygon()
        {
            _nSides = 10;
            this._type = (int)ShapeType.Star10;
            this._minorRadius = DefaultMinorRadius;
        }

        public override object Clone()
        {
            ShapeStar10Polygon shape = new ShapeStar10Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar10Polygon shape = new ShapeStar10Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        /// <summary>
        /// Emits ten vertices clockwise on screen, starting at the top centre of r and alternating
        /// an outer tip on r with a vertex on the inner rectangle. Traced for r = (0,0,100,100)
        /// with the default ratio: (50,0), (61.8,38.2), (100,38.2), (69.1,61.8), (80.9,100),
        /// (50,76.4), (19.1,100), (30.9,61.8), (0,38.2), (38.2,38.2).
        /// </summary>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            RectangleF outlineRect = UtilGraphic.ZoomRectangleF(r, this._minorRadius);
            // Computed before the guard below, so it runs even when the outline is then left
            // untouched.
            RectangleF innerRect = this.CalcInnerRectangle(r);

            // A null list, a non-positive vertex count, or an r with zero or negative width or
            // height leaves pts as it was, without clearing it.
            if (!(pts == null || this._nSides <= 0 || r.Width <= 0 || r.Height <= 0))
            {
                pts.Clear();

                double x = r.X + r.Width / 2;
                double y = r.Y;
                AddPoint(pts, x, y);


                // Each inner point is taken from an edge of innerRect together with one of the
                // constants, so changing the ratio moves only these five points while the five
                // tips on r stay fixed.
                x = innerRect.Right - innerRect.Width * XBottom;
                y = innerRect.Y;
                AddPoint(pts, x, y);

                x = r.Right;
                y = r.Y + r.Height * YShoulder;
                AddPoint(pts, x, y);

                x = innerRect.Right;
                y = innerRect.Bottom - innerRect.Height * YShoulder;
                AddPoint(pts, x, y);

                x = r.Right - r.Width * XBottom;
                y = r.Bottom;
                AddPoint(pts, x, y);

                x = innerRect.X + innerRect.Width / 2;
                y = innerRect.Bottom;
                AddPoint(pts, x, y);

                x = r.X + r.Width * XBottom;
                y = r.Bottom;
                AddPoint(pts, x, y);

                x = innerRect.X;
                y = innerRect.Bottom - innerRect.Height * YShoulder;
                AddPoint(pts, x, y);
                
                x = r.X;
                y = r.Y + r.Height * YShoulder;
                AddPoint(pts, x, y);

                x = innerRect.X + innerRect.Width * XBottom;
                y = innerRect.Y;
                AddPoint(pts, x, y);
            }
        }

        /// <summary>
        /// Narrows the double coordinates to float and appends them in call order, which is the
        /// drawing order of the outline.
        /// </summary>
        private void AddPoint(List<PointF> vPoints, double x, double y)
        {
            PointF pt = new PointF();
            pt.X = (float)x;
            pt.Y = (float)y;
            vPoints.Add(pt);
        }

        /// <summary>
        /// Sizes the rectangle as r scaled by _minorRadius in each direction and centres it
        /// horizontally on StarCenter, which comes from the shape's _rect, not from the r argument.
        /// </summary>
        private RectangleF CalcInnerRectangle(RectangleF r)
        {
            RectangleF result = new RectangleF();
            PointF center = this.StarCenter;
            float width = (float)(r.Width * this._minorRadius);
            float height = (float)(r.Height * this._minorRadius);
            result.X = center.X - width / 2;
            // The inner rectangle is placed around StarCenter rather than centred in r, so its top
            // edge sits 0.4472 of its height above the centre; with height 100 the top is 44.72
            // above StarCenter.
            result.Y = (float)(center.Y - (1 - YCenterFactor) * height);
            result.Width = width;
            result.Height = height;
            return result;
        }
    }

    # endregion

    # region ShapeStar12Polygon

    /// <summary>
    /// 星型 星十二 图形类
    /// </summary>
    public class ShapeStar12Polygon : ShapeStarPolygon
    {
        /// <summary>
        /// Twelve vertices give six on each ellipse, 30 degrees apart; the ratio here replaces the
        /// base 0.4 by direct field assignment.
        /// </summary>
        public ShapeStar12Polygon()
        {
            _nSides = 12;
            _minorRadius = 0.576769728534907;
            this._type = (int)ShapeType.Star12;
        }

        public override object Clone()
        {
            ShapeStar12Polygon shape = new ShapeStar12Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar12Polygon shape = new ShapeStar12Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }
    }

    # endregion

    # region ShapeStar24Polygon

    /// <summary>
    /// 星型 星24 图形类
    /// </summary>
    public class ShapeStar24Polygon : ShapeStarPolygon
    {
        /// <summary>
        /// With ratio 0.8 and 24 vertices, twelve points sit on r's ellipse and twelve on the inner
        /// one, 15 degrees apart.
        /// </summary>
        public ShapeStar24Polygon()
        {
            _nSides = 24;
            _minorRadius = 0.8;
            this._type = (int)ShapeType.Star24;
        }

        public override object Clone()
        {
            ShapeStar24Polygon shape = new ShapeStar24Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar24Polygon shape = new ShapeStar24Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }
    }

    # endregion

    # region ShapeStar32Polygon

    /// <summary>
    /// 星型 星32 图形类
    /// </summary>
    public class ShapeStar32Polygon : ShapeStarPolygon
    {
        /// <summary>
        /// Same 0.8 ratio as the 24-vertex star, with 32 vertices split 16 and 16 between the two
        /// ellipses.
        /// </summary>
        public ShapeStar32Polygon()
        {
            _nSides = 32;
            _minorRadius = 0.8;
            this._type = (int)ShapeType.Star32;
        }

        public override object Clone()
        {
            ShapeStar32Polygon shape = new ShapeStar32Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar32Polygon shape = new ShapeStar32Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }
    }

    # endregion

    # region ShapeStar48Polygon

    /// <summary>
    /// 星型 星48 图形类
    /// </summary>
    public class ShapeStar48Polygon : ShapeStarPolygon
    {
        public ShapeStar48Polygon()
        {
            _nSides = 48;
            _minorRadius = 0.8;
            this._type = (int)ShapeType.Star48;
        }

        public override object Clone()
        {
            ShapeStar48Polygon shape = new ShapeStar48Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar48Polygon shape = new ShapeStar48Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }
    }

    # endregion

    # region ShapeStar64Polygon

    /// <summary>
    /// 星型 星64 图形类
    /// </summary>
    public class ShapeStar64Polygon : ShapeStarPolygon
    {
        public ShapeStar64Polygon()
        {
            _nSides = 64;
            _minorRadius = 0.8;
            this._type = (int)ShapeType.Star64;
        }

        public override object Clone()
        {
            ShapeStar64Polygon shape = new ShapeStar64Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataFrom(this);
            shape.UpdateRoundCornerPoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeStar64Polygon shape = new ShapeStar64Polygon();
            shape.Extent = this._rect;
            shape.MinorRadius = this._minorRadius;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }
    }

    # endregion

    # region ShapeStarPolygon

    /// <summary>
    /// 星型 多边形 图形类
    /// </summary>
    public abstract class ShapeStarPolygon : ShapeRegularPolygon
    {
        #region ShapeStarPolygon 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShapeStarPolygon()
        {
            // Default ratio for every star; subclass constructors run after this one and may
            // replace it.
            _minorRadius = 0.4;
        }

        #endregion

        #region ShapeStarPolygon 属性

        /// <summary>
        /// 星型 属性 MinorRadius
        /// </summary>
        public double MinorRadius
        {
            get { return _minorRadius; }
            // The clamp runs before the rebuild, so the outline is never built from a ratio
            // outside 0..1; a value of 1.3 is stored as 1.
            set
            {
                _minorRadius = value;
                this.ConstrainMinorRadius();
                // 设置完比例之后，这里要重新构建多边形图形数据
                UpdateOutlinePoints();
            }
        }

        /// <summary>
        /// 星型 属性 StarCenter
        /// </summary>
        public virtual PointF StarCenter
        {
            // Midpoint of the shape's _rect; it is virtual so ShapeStar10Polygon can move it.
            get
            {
                return new PointF(this._rect.X + this._rect.Width / 2,
                    this._rect.Y + this._rect.Height / 2);
            }
        }

        #endregion

        #region ShapeStarPolygon 私有成员变量

        /// <summary>
        /// Ratio between the inner vertex rectangle and the outer one, kept within 0..1 when set
        /// through MinorRadius but assigned directly by constructors.
        /// </summary>
        protected double _minorRadius;

        /// <summary>
        /// Total vertex count, outer and inner together; the base loop alternates between the two,
        /// so an even value gives an equal number of each.
        /// </summary>
        protected int _nSides = 8;

        #endregion

        #region ShapeStarPolygon 方法


        /// <summary>
        /// 由子类实现的方法，用于构造星型的多边形
        /// </summary>
        /// <param name="r">矩形外边框</param>
        /// <param name="pts">用于存储顶点坐标点的列表</param>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            // get the rectangle describing the inner vertices of the star
            RectangleF outlineRect = UtilGraphic.ZoomRectangleF(r, _minorRadius);

            if (!(pts == null
                || this._nSides <= 0
                || r.Width <= 0
                || r.Height <= 0))
            {
                pts.Clear();
                // make a star of nSides by defining the coordinates of its vertices
                for (int j = 0; j < this._nSides; j++)
                {
                    // Each step advances by 360 / _nSides degrees; with 8 vertices the angles are
                    // 0, 45, ..., 315.
                    double div = 360.0 / this._nSides;
                    double angle = div * j;
                    PointF p;

                    // Even indices land on r's ellipse and odd ones on outlineRect's, so with 8
                    // vertices the outer points are at 0, 90, 180 and 270 degrees and the inner
                    // points lie between them.
                    if (j % 2 == 0)
                        p = UtilGraphic.CalcPointOnEllipse(r, angle);
                    else
                        p = UtilGraphic.CalcPointOnEllipse(outlineRect, angle);

                    pts.Add(p);
                }
            }
        }

        /// <summary>
        /// 对 MinorRadius 这个比例因子做判断
        /// </summary>
        protected virtual void ConstrainMinorRadius()
        {
            // Comparisons with NaN are false, so a NaN ratio passes both checks unchanged.
            if (_minorRadius < 0)
                _minorRadius = 0;  // clamp to 0-1

            if (_minorRadius > 1)
                _minorRadius = 1;
        }

        #endregion
    }
    # endregion
}
