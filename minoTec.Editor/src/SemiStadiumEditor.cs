/*
 * Extends StadiumEditor for ShapeSemiStadium. It replaces the custom handles with a single
 * ArcHeight handle on the top edge of the body box. Dragging that handle horizontally sets the arc
 * height, measured from the edge that Direction names. The overload taking an IShape sets the
 * physical height on that shape directly. The other overload sends an arc-height ratio through
 * _editNotifier for _shape. Frame resizes apply a flip after the base resize.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Editor
{
    public class SemiStadiumEditor : StadiumEditor
    {
        protected override void SetCustomControlPoints()
        {
            PointF ptPosition = ConstructArcHeightPoint();

            _controlPointManager.AddControlPoint(ControlPointType.ArcHeight, ptPosition);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeSemiStadium semistadium = shape as ShapeSemiStadium;

            if (semistadium != null)
            {
                ControlPointType type = ptControl.Type;
                if (type == ControlPointType.ArcHeight)
                {
                    double arcHeightPhysical = CalcArcHeight(semistadium, x);
                    semistadium.SetPhysicalArcHeight(arcHeightPhysical);
                }
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeSemiStadium semistadium = _shape as ShapeSemiStadium;

            if (semistadium != null)
            {
                ControlPointType type = ptControl.Type;
                if (type == ControlPointType.ArcHeight)
                {
                    double arcHeightPhysical = CalcArcHeight(semistadium, x);


                    ShapeDataItem item = ShapeDataItemHelper.CreateArcHeightData(
                        semistadium.CalculateArcHeightRatio(arcHeightPhysical));
                    _editNotifier.FireEvent_AskToModifyShape(_shape, item);
                }
            }
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            ShapeSemiStadium ss = shape as ShapeSemiStadium;
            // The old box is captured before the base resize because the flip decision needs the
            // pre-resize bounds.
            RectangleF boxOld = ss.BodyBox;

            base.MoveFrameControlPointTo(shape, type, x, y);

            // Determine the flip state
            FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(boxOld, type, x, y);

            ss.FlipShape(flip);
        }

        private PointF ConstructArcHeightPoint()
        {
            ShapeSemiStadium ss = _shape as ShapeSemiStadium;
            RectangleF bodyBox = ss.BodyBox;
            double nHeight = ss.PhysicalArcHeight;

            // if only one control point on vertical middle point, cannot reconstruct control point
            // in one move operation
            double x = ss.Direction == HorizontalDirection.Left ? bodyBox.X + nHeight : bodyBox.Right - nHeight;
            double y = bodyBox.Y;
            PointF ptArcHeight = new PointF((float)x, (float)y);

            return ptArcHeight;
        }

        /// <summary>
        /// Left measures x from the left edge and Right from the right edge. Only negative results
        /// are raised to 0; there is no upper limit here. Example: Left edge 50 with x = 80 gives
        /// 30, while x = 40 gives 0. A null shape, or any other direction, gives 0.
        /// </summary>
        public static double CalcArcHeight(ShapeSemiStadium shape, double x)
        {
            double height = 0;

            if (shape != null)
            {
                RectangleF shapeBodyBox = shape.BodyBox;

                switch (shape.Direction)
                {
                    case minoTec.Interface.HorizontalDirection.Left:
                        height = x - shapeBodyBox.Left;
                        break;
                    case minoTec.Interface.HorizontalDirection.Right:
                        height = shapeBodyBox.Right - x;
                        break;
               }
            }

            if (height < 0)
            {
                height = 0;
            }

            return height;
        }

    }
}
