/*
 * Edits a selected ribbon: it draws its frame and a single tip handle, and constrains corner
 * handles. The tip handle sits on the vertical middle of the box, inset from the right edge by the
 * physical tip size. Dragging it turns the distance from the body's right edge into a new tip
 * width, either written straight into a given shape or sent as RibbonData through _editNotifier.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class RibbonEditor : ShapeEditor
    {
        public RibbonEditor()
        {
            // Turns on the frame and its resize handles, which the shared editor code checks
            // before drawing the frame.
            _supportBoundary = true;    // Support frame control.
        }

        protected override RectangleF GetBodyBox()
        {
            return ((ShapeRibbon)this._shape).BodyBox;
        }

        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, ControlPointType.RibbonTipPoint);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, this._shape.Center, ControlPointType.RibbonTipPoint);
        }

        protected override void SetCustomControlPoints()
        {
            PointF ptControl = this.ConstructTipControlPoint();
            this._controlPointManager.AddControlPoint(ControlPointType.RibbonTipPoint, ptControl);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeRibbon objRibbon = shape as ShapeRibbon;
            switch (ptControl.Type)
            {
                case ControlPointType.RibbonTipPoint:
                    // Writes the new tip size straight into the given shape rather than raising an
                    // edit request.
                    this.MoveTipPointTo(objRibbon, x, y);
                    break;
                default:
                    break;
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeRibbon objRibbon = this._shape as ShapeRibbon;
            RibbonData val = null;

            if (null != objRibbon)
            {
                switch (ptControl.Type)
                {
                    case ControlPointType.RibbonTipPoint:
                    {
                        // The tip width is measured leftward from the right edge of the body:
                        // right 200 and x 170 give 30.
                        double tipWidth = objRibbon.BodyBox.Right - x;
                        // CalcRibbonTipSize turns the physical width into the stored tip size
                        // before the request is sent.
                        val = new RibbonData(ShapeRibbon.CalcRibbonTipSize(objRibbon.BodyBox, tipWidth));
                        break;
                    }
                }

                // Unknown handle types leave val null, so no request is sent for them.
                if (null != val)
                {
                    ShapeDataItem item = new ShapeDataItem(ShapePropertyType.Ribbon, val);
                    this._editNotifier.FireEvent_AskToModifyShape(this._shape, item);
                }
            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // Only frame corners can be normalized, so ConstrainCurrentControlPoint is meant for
            // corner handles only.
            return (UtilEditShape.IsFrameCorner(this._currentControlPoint));
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew,
            out float yImagePosNew)
        {
            this.ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        private PointF ConstructTipControlPoint()
        {
            ShapeRibbon objRibbon = this._shape as ShapeRibbon;
            RectangleF rect = objRibbon.Box;
            double width = objRibbon.PhysicalRibbonTipSize;
            // The handle sits halfway between the top and bottom edges.
            double y = (rect.Y + rect.Bottom) / 2;

            return new PointF((float)(rect.Right - width), (float)y);
        }

        private void MoveTipPointTo(ShapeRibbon shape, float x, float y)
        {
            if (null != shape)
            {
                // Same width rule as the notifier path, but here SetPhysicalRibbonTipSize gets the
                // raw physical width.
                double tipWidth = shape.BodyBox.Right - x;
                shape.SetPhysicalRibbonTipSize(tipWidth);
            }
        }
    }
}
