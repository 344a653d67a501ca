/*
 * Edits a three-point arc through start, end and mid control points. The points are drawn either
 * in image space or transformed around the shape's center. One move path changes a given shape
 * directly. The other copies the current data into an Arc2Data, changes one field, and asks the
 * notifier to modify the shape. The mid handle is stored as a distance relative to the start-end
 * chord rather than as a point. Start and end each snap around the opposite endpoint.
 */
using System;
using System.Drawing; //PointF Graphics

using minoTec.Interface; // ControlPoint
using minoTec.Render; //ShapeArc2
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// We have some common control points for shapes.
    /// Every shape needs to be moved. Every shape may have such control points for its styles.
    /// We use an inherited class from this BasicEditor to add customized control points.
    /// </summary>
    internal class Arc2Editor : ShapeEditor
    {
        public Arc2Editor()
        {
            // Boundary handles are turned off, so only the three arc points are offered.
            this._supportBoundary = false;
        }

        #region "Draw"

        /// <summary>
        /// Each control point type is drawn in turn.
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            // in Image Space
            EditorHelper.DrawControlPoints(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, ControlPointType.ArcStart);
            EditorHelper.DrawControlPoints(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, ControlPointType.ArcEnd);
            EditorHelper.DrawControlPoints(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, ControlPointType.ArcMid);
        }

        /// <summary>
        /// The transformed variant passes the shape center, so the points are drawn under the
        /// shape's transformation around it.
        /// </summary>
        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            // in Model Space
            EditorHelper.DrawControlPointsWithTransformation(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, this._shape.Center, ControlPointType.ArcStart);
            EditorHelper.DrawControlPointsWithTransformation(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, this._shape.Center, ControlPointType.ArcEnd);
            EditorHelper.DrawControlPointsWithTransformation(g, this._controlPointManager, this._imageSpaceConverter,
                this._selectedShapeDrawer, this._shape.Center, ControlPointType.ArcMid);
        }

        #endregion

        #region "SetControlPoints"
        protected override void SetCustomControlPoints()
        {
            ShapeArc2 shape = this._shape as ShapeArc2;
            // The mid point is read back from the shape, so the handle shows where the arc
            // actually bends.
            this._controlPointManager.AddControlPoint(ControlPointType.ArcStart, shape.StartingPoint);
            this._controlPointManager.AddControlPoint(ControlPointType.ArcEnd, shape.EndingPoint);
            this._controlPointManager.AddControlPoint(ControlPointType.ArcMid, shape.MidPoint);
        }

        #endregion

        #region "Configure"

        /// <summary>
        /// Changes the given arc in place. A shape that is not a ShapeArc2 is left alone.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeArc2 arc = shape as ShapeArc2;
            if (arc != null)
            {
                PointF ptNew = new PointF(x, y);
                switch (ptControl.Type)
                {
                    case ControlPointType.ArcStart:
                        {
                            arc.StartingPoint = ptNew;
                        }
                        break;
                    case ControlPointType.ArcEnd:
                        {
                            arc.EndingPoint = ptNew;
                        }
                        break;
                    case ControlPointType.ArcMid:
                        {
                            arc.SetMidPoint(ptNew);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeDataItem paraData = null;
            // arcData is filled from the current shape, so the fields not changed below keep their
            // present values.
            Arc2Data arcData = new Arc2Data();
            ShapeArc2 arc = this._shape as ShapeArc2;
            if (arc != null)
            {
                ShapeArc2.GetShapeData(arc, arcData);
                PointF ptNew = new PointF(x, y);
                switch (ptControl.Type)
                {
                    case ControlPointType.ArcStart:
                        {
                            arcData.StartingPoint = ptNew;
                        }
                        break;
                    case ControlPointType.ArcEnd:
                        {
                            arcData.EndingPoint = ptNew;
                        }
                        break;
                    case ControlPointType.ArcMid:
                        {
                            //We need to resize the diameter of the arc.
                            double distMidPt =
                                ShapeArc2.CalcMidPointDistance(arc.StartingPoint, arc.EndingPoint, ptNew);
                            // The distance is measured against the arc's current start and end,
                            // not against values in arcData.
                            arcData.MidPointDistance = distMidPt;
                        }
                        break;
                    default:
                        break;
                }
                // The event fires for any control type. An unmatched type sends the current data
                // unchanged.
                paraData = new ShapeDataItem(ShapePropertyType.Arc2Data, arcData);
                this._editNotifier.FireEvent_AskToModifyShape(this._shape, paraData);
            }
        }

        #endregion

        #region "Rotation"

        /// <summary>
        /// Only start and end can be snapped; the mid handle is not.
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            if (this._currentControlPoint == null)
            {
                return false;
            }
            else
            {
                if (this._currentControlPoint.Type == ControlPointType.ArcStart)
                {
                    return true;
                }
                else if (this._currentControlPoint.Type == ControlPointType.ArcEnd)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Each endpoint is snapped around the other one. With no current control point, or a shape
        /// that is not an arc, the input is returned unchanged.
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
            ShapeArc2 arc2 = null;
            if (this._currentControlPoint != null
                && (arc2 = this._shape as ShapeArc2) != null)
            {
                switch (this._currentControlPoint.Type)
                {
                    case ControlPointType.ArcStart:
                        {
                            this.NormalizeStartingPoint(arc2, xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
                        }
                        break;
                    case ControlPointType.ArcEnd:
                        {
                            this.NormalizeEndingPoint(arc2, xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The start point is rotated around the current end point.
        /// </summary>
        private void NormalizeStartingPoint(ShapeArc2 shape, float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
            if (shape != null)
            {
                PointF ptEnd = shape.EndingPoint;
                RotationNormalizer.GetInstance().NormalizeRotation(ptEnd.X, ptEnd.Y, ref xImagePosNew, ref yImagePosNew);
            }
        }

        /// <summary>
        /// The end point is rotated around the current start point.
        /// </summary>
        private void NormalizeEndingPoint(ShapeArc2 shape, float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
            if (shape != null)
            {
                PointF ptStart = shape.StartingPoint;
                RotationNormalizer.GetInstance().NormalizeRotation(ptStart.X, ptStart.Y, ref xImagePosNew, ref yImagePosNew);
            }
        }
        #endregion
    }
}
