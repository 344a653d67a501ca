/*
 * Edits a cross shape. Besides the base editor's handles, it adds one internal handle whose
 * position stands for the ratios CXInternal and CYInternal. ConstructInternalControlPoint turns
 * those ratios into a point right of and above the box center, and GetInternalSize turns a point
 * back into ratios clamped to 0–1. Moving the handle either writes the ratios straight onto a
 * given shape, or, for the editor's own shape, sends them as a Block change request through the
 * edit notifier. Only frame corners count as normalizable.
 */
using System.Drawing;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class CrossEditor : ShapeEditor
    {
        public CrossEditor()
            : base()
        {
            _supportBoundary = true;
        }

        #region stretch
        protected override RectangleF GetBodyBox()
        {
            return ((ShapeCross)this._shape).Box;
        }
        #endregion

        #region draw selected shape
        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, ControlPointType.BlockInternalPoint);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, _shape.Center, ControlPointType.BlockInternalPoint);
        }
        #endregion

        #region control point editing
        protected override void SetCustomControlPoints()
        {
            PointF pt = ConstructInternalControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.BlockInternalPoint, pt);
        }
        /// <summary>
        /// This overload changes the shape passed in directly, while the overload below asks for
        /// the change through an event.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeCross crossShape = shape as ShapeCross;
            if (ptControl.Type == ControlPointType.BlockInternalPoint)
            {
                double cxInternal, cyInternal;
                GetInternalSize(crossShape, x, y, out cxInternal, out cyInternal);
                crossShape.CXInternal = cxInternal;
                crossShape.CYInternal = cyInternal;
            }
        }
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeCross ct = _shape as ShapeCross;
            if (ptControl.Type == ControlPointType.BlockInternalPoint)
            {
                double cxInternal, cyInternal;
                GetInternalSize(ct, x, y, out cxInternal, out cyInternal);

                // Only the two ratios are filled into BlockData for the request.
                BlockData data = new BlockData();
                data.CXInternal = cxInternal;
                data.CYInternal = cyInternal;

                ShapeDataItem item = new ShapeDataItem(ShapePropertyType.Block, data);
                //modify mode,so fire ask to modify shape event.
                _editNotifier.FireEvent_AskToModifyShape(_shape, item);
            }
        }
        /// <summary>
        /// Example: a box of 100×60 at the origin has its center at (50,30). With CXInternal 0.4
        /// and CYInternal 0.5, the offsets are dRx = 20 and dRy = 15, so the handle sits at
        /// (70,15). A larger CYInternal gives a smaller y.
        /// </summary>
        protected virtual PointF ConstructInternalControlPoint()
        {
            ShapeCross ct = _shape as ShapeCross;
            RectangleF r = ct.Box;
            // center cpt
            PointF cpCenter = UtilGraphic.CalcRectangleFCenter(r);
            double dRx = ct.CXInternal * r.Width / 2;
            double dRy = ct.CYInternal * r.Height / 2;

            float cpInternalX = (float)(cpCenter.X + dRx); // internal cpt
            float cpInternalY = (float)(cpCenter.Y - dRy);
            return new PointF(cpInternalX, cpInternalY);
        }
        #endregion

        #region current handler.
        public override bool IsCurrentControlPointNormalizable()
        {
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }
        /// <summary>
        /// The position is always constrained with the corner rule, whichever handle is current.
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos,
            out float xImagePosNew, out float yImagePosNew)
        {
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }
        #endregion
        #region utility
        /// <summary>
        /// Clamps to the range 0 to 1; for example, −0.2 becomes 0 and 1.3 becomes 1.
        /// </summary>
        protected void ConstrainValue(ref double value)
        {
            if (value < 0)
                value = 0;

            if (value > 1)
                value = 1;
        }
        /// <summary>
        /// Reverses ConstructInternalControlPoint using BodyBox. With center (50,30) and a 100×60
        /// body, point (70,15) gives cx = 20 / 100 × 2 = 0.4 and cy = 15 / 60 × 2 = 0.5. Points
        /// left of or below the center clamp to 0.
        /// </summary>
        private void GetInternalSize(ShapeCross shape, float x, float y, out double cxRatio, out double cyRatio)
        {
            cxRatio = Constants.DefaultInternalSize;
            cyRatio = Constants.DefaultInternalSize;

            if (shape != null)
            {
                PointF ptCenter = shape.Center;
                RectangleF r = shape.BodyBox;

                // A zero width or height skips the division and keeps
                // Constants.DefaultInternalSize for that ratio, which is still clamped below.
                if (r.Width > 0)
                    cxRatio = (x - ptCenter.X) / shape.BodyBox.Width * 2;

                if (r.Height > 0)
                    cyRatio = (ptCenter.Y - y) / shape.BodyBox.Height * 2;

                ConstrainValue(ref cxRatio);
                ConstrainValue(ref cyRatio);
            }
        }
        #endregion

    }
}
