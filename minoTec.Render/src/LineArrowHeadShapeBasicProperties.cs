/*
 * Snapshot of the arrow-head shape properties that LineArrowHeadDrawer changes while drawing and
 * restores afterwards: rotation, body box, fill and line colour, outline thickness and centre.
 */
using System.Drawing;

using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用来保存线段箭头形状的一些可以修改属性。LineArrowHeadDrawer中需要使用该类的对象。
    /// </summary>
    class LineArrowHeadShapeBasicProperties
    {
        public double Rotation
        {
            get;
            set;
        }

        public RectangleF BodyBox
        {
            get;
            set;
        }

        public SimpleColor FillColor
        {
            get;
            set;
        }

        public SimpleColor LineColor
        {
            get;
            set;
        }

        public double OutlineThickness
        {
            get;
            set;
        }

        public PointF Center
        {
            get;
            set;
        }

        /// <summary>
        /// The colour objects are created here because the drawer fills them with CopyFrom instead
        /// of assigning them.
        /// </summary>
        public LineArrowHeadShapeBasicProperties()
        {
            FillColor = new SimpleColor();
            LineColor = new SimpleColor();
            BodyBox = new RectangleF();
        }
    }
}
