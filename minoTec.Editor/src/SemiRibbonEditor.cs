/*
 * Edits ShapeSemiRibbon shapes. Besides the frame handles, it adds one tip handle whose horizontal
 * offset from the left or right edge, chosen by Direction, sets the tip size. A move is applied in
 * one of two ways. The overload taking an IShape changes that shape directly. The overload without
 * one packs the new size into a Ribbon ShapeDataItem and asks _editNotifier to apply it to _shape.
 * Frame resizes also flip the ribbon as UtilEditShape.DetermineFlipForBoxResize decides from the
 * old box and the handle position. CalcPhysicalTipSize is the shared conversion from x to tip
 * size.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    public class SemiRibbonEditor : ShapeEditor
    {
        public SemiRibbonEditor()
        {
            _supportBoundary = true;
        }

        protected override RectangleF GetBodyBox()
        {
            ShapeSemiRibbon shape = _shape as ShapeSemiRibbon;

            return shape.BodyBox;
        }
		
        public override void DrawControlPoints(Graphics g)
        {
            // The tip handle is drawn with the RibbonTipPoint type so it differs from frame
            // handles.
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.RibbonTipPoint);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, 
                _shape.Center, ControlPointType.RibbonTipPoint);
        }

        /// <summary>
        /// Adds the single tip handle at the position ConstructTipControlPoint derives from the
        /// current tip size.
        /// </summary>
        protected override void SetCustomControlPoints()
        {
            PointF ptPosition = ConstructTipControlPoint();

            _controlPointManager.AddControlPoint(ControlPointType.RibbonTipPoint, ptPosition);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeSemiRibbon ribbon = shape as ShapeSemiRibbon;
            ControlPointType typePoint = ptControl.Type;

            // Only the tip handle is handled here; other custom types leave the shape unchanged.
            if (typePoint == ControlPointType.RibbonTipPoint)
            {
                MoveTipPointTo(ribbon, x, y);
            }

        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeSemiRibbon ribbon = _shape as ShapeSemiRibbon;

            RibbonData ribbonSize = null;
            if (ribbon != null)
            {
                ControlPointType activeControlPonitType = ptControl.Type;

                if(activeControlPonitType == ControlPointType.RibbonTipPoint)
                {
                    // The physical size is turned into the ribbon's stored tip value by
                    // CalcRibbonTipSize against the body box, and that value is what goes into the
                    // request.
                    double physicalTipSize = CalcPhysicalTipSize(ribbon, x);
                    ribbonSize = new RibbonData(ShapeSemiRibbon.CalcRibbonTipSize(ribbon.BodyBox, physicalTipSize));
                }

                if(ribbonSize != null)
                {
                    ShapeDataItem item = new ShapeDataItem(ShapePropertyType.Ribbon,  ribbonSize);
                    _editNotifier.FireEvent_AskToModifyShape(_shape, item);
                }
                
            }
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            ShapeSemiRibbon ribbon = shape as ShapeSemiRibbon;
            // The box is read before the base resize because the flip decision compares the handle
            // position with the pre-resize box.
            RectangleF boxOld = ribbon.BodyBox;

            base.MoveFrameControlPointTo(shape, type, x, y);

            // Determine the flip state
            FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(boxOld, type, x, y);

            ribbon.FlipShape(flip);
        }

        /// <summary>
        /// Only frame corners may be normalized, so the tip handle and edge handles are never
        /// constrained.
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        private PointF ConstructTipControlPoint()
        {
            ShapeSemiRibbon ribbon = _shape as ShapeSemiRibbon;
            RectangleF bodyBox = ribbon.BodyBox;
            double nTipSize = ribbon.PhysicalRibbonTipSize;

            // The tip handle sits at the vertical centre of the body box.
            float yMiddle = (float)(((bodyBox.Y + bodyBox.Bottom) / 2.0));
            // if only one control point on vertical middle point, cannot reconstruct control point
            // in one move operation
            PointF ptTip = new PointF(
                (float)(ribbon.Direction == HorizontalDirection.Left ? bodyBox.X + nTipSize : bodyBox.Right - nTipSize),
                yMiddle);

            return ptTip;
        }

        private void MoveTipPointTo(ShapeSemiRibbon shape, float x, float y)
        {
            if (shape != null)
            {
                // Writes straight to the given shape with no notifier involved.
                double physicalTipSize = CalcPhysicalTipSize(shape, x);

                shape.SetPhysicalRibbonTipSize(physicalTipSize);
            }
        }

        /// <summary>
        /// Measures from the left edge for Left and from the right edge otherwise, then limits the
        /// result to 0 through the body width. Example: Right = 300 with x = 260 gives 40, while x
        /// = 320 gives -20, which becomes 0. A null shape gives 0.
        /// </summary>
        public static double CalcPhysicalTipSize(ShapeSemiRibbon shape, double x)
        {
            double physicalTipSize = 0;

            if (shape != null)
            {
                RectangleF shapeBodyBox = shape.BodyBox;
                physicalTipSize = shape.Direction == HorizontalDirection.Left ? x - shapeBodyBox.Left : shapeBodyBox.Right - x;

                UtilValueRange.ClampDouble(ref physicalTipSize, 0.0, shapeBodyBox.Width);
            }

            return physicalTipSize;
        }
		
    }
}
