/*
 * Describes a parallelogram inside _rect whose top and bottom edges are each shortened by
 * SecondaryBaseOffset, with the slant set by ShearDirection. ConstructOutlinePoints turns these
 * values into four corner points. Each setter or flip calls UpdateOutlinePoints so the outline
 * stays in step. Flips only toggle the shear direction and then refresh effect resources. The area
 * is the base width minus the offset, times the height.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// 平行四边形形状
    /// </summary>
    public class ShapeParallelogram : ShapeBlock
    {
        #region 公共属性 IParallelogramShape

        public double SecondaryBaseOffset
        {
            get
            {
                return _secondaryBaseOffset;
            }
            set
            {
                _secondaryBaseOffset = value;
                // Negative offsets become 0, which gives a plain rectangle. The upper limit is
                // applied only when the points are built.
                if (_secondaryBaseOffset < 0)
                    _secondaryBaseOffset = 0;
                UpdateOutlinePoints();
            }
        }
        private double _secondaryBaseOffset;

        public ShearDirection ShearDirection
        {
            get
            {
                return _shearDirection;
            }
            set
            {
                _shearDirection = value;
                UpdateOutlinePoints();
            }
        }
        /// <summary>
        /// The shear starts as Right2Left.
        /// </summary>
        private ShearDirection _shearDirection = ShearDirection.Right2Left;

        #endregion

        #region 构造函数
        public ShapeParallelogram()
        {
            _type = (int)ShapeType.Parallelogram;
        }
        #endregion        

        #region 公共接口 实现 IParallelogramShape

        /// <summary>
        /// Toggling the direction mirrors the slant horizontally. The outline is rebuilt first, and
        /// then effect resources are refreshed for all settings.
        /// </summary>
        public void XFlipShape()
        {
            if (_shearDirection == ShearDirection.Left2Right)
                _shearDirection = ShearDirection.Right2Left;
            else
                _shearDirection = ShearDirection.Left2Right;

            UpdateOutlinePoints();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// Performs the same toggle as XFlipShape.
        /// </summary>
        public void YFlipShape()
        {
            if (_shearDirection == ShearDirection.Left2Right)
                _shearDirection = ShearDirection.Right2Left;
            else
                _shearDirection = ShearDirection.Left2Right;

            UpdateOutlinePoints();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        public void SetShearDirection(ShearDirection shearDirection)
        {
            _shearDirection = shearDirection;

            UpdateOutlinePoints();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// FlipResult.None and any other value leave the shape unchanged.
        /// </summary>
        public override void FlipShape(FlipResult flip)
        {
            switch (flip)
            {
                case FlipResult.FlipX:
                    XFlipShape();
                    break;
                case FlipResult.FlipY:
                    YFlipShape();
                    break;
                case FlipResult.None:
                default:
                    break;
            }
        }

        #endregion

        #region IShape 接口实现

        public override object Clone()
        {
            ShapeParallelogram shape = new ShapeParallelogram();

            shape.SetData(_rect);
            //设置行四边行参数
            shape.SecondaryBaseOffset = this.SecondaryBaseOffset;
            shape.ShearDirection = this.ShearDirection;

            shape.CopyCommonDataFrom(this);

            // Round-corner points are rebuilt after the common data is copied; the no-effect clone
            // below does not make this call.
            shape.UpdateRoundCornerPoints();

            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeParallelogram shape = new ShapeParallelogram();

            shape.SetData(_rect);
            //设置行四边行参数
            shape.SecondaryBaseOffset = this.SecondaryBaseOffset;
            shape.ShearDirection = this.ShearDirection;

            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        #endregion
               

        #region 实现ShapeBlock 方法

        //绘制主体多边形
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            double secondaryOffset = _secondaryBaseOffset;
            // The offset is capped at the width. For example, an offset of 30 on a 20-wide
            // rectangle acts as 20, and the shape collapses to a diagonal line.
            if (secondaryOffset >= r.Width)
                secondaryOffset = r.Width;

            pts.Clear();

            // For the rectangle (0,0,100,50) with offset 20, this branch gives (0,0), (80,0),
            // (100,50), (20,50), walking the corners clockwise from the top-left.
            if (_shearDirection == ShearDirection.Left2Right)
            {
                double x = r.Left;
                double y = r.Top;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Right - secondaryOffset;
                y = r.Top;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Right;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Left + secondaryOffset;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));
            }
            else
            {
                // The same rectangle and offset give (20,0), (100,0), (80,50), (0,50), so the
                // slant runs the other way.
                double x = r.Left + secondaryOffset;
                double y = r.Top;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Right;
                y = r.Top;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Right-secondaryOffset;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));

                x = r.Left;
                y = r.Bottom;
                pts.Add(new PointF((float)x, (float)y));
            }
        }        

        public override double CalcArea()
        {
            // Uses the uncapped offset and clamps a negative width to 0. For example, width 100,
            // offset 20 and height 50 give 80 × 50 = 4000.
            double height = _rect.Height;
            double width = _rect.Width - _secondaryBaseOffset;
            if (width < 0)
                width = 0;
            return width * height;
        }

        #endregion
    }
}
