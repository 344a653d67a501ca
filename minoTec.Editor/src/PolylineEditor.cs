/*
 * Edits a selected ShapeLine. Each point of the line becomes a Vertex control point. A wavy-line
 * helper adds three more points (wave start offset, wave end offset, wave height) only while the
 * line's style has a wavy line. Drags reach the two MoveCustomControlPointTo overloads. The
 * overload given a shape changes that shape directly. The overload without one builds a new point
 * list or a new settings copy and asks the edit notifier to apply it to the current shape. Drawing
 * converts image coordinates to view coordinates, and the transformed variants then make them
 * relative to the shape center.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Editor
{
    internal class PolylineEditor : ShapeEditor
    {
        /// <summary>
        /// Holds the wave control point positions and the wavy-line settings they edit.
        /// UpdateWavyLineControlPoints refills it from the current shape's points and style, and
        /// the move methods read its settings back into the shape.
        /// </summary>
        private WavyLineControlPoints _wavyLineControlPoints;

        /// <summary>
        /// True only for a ShapeLine with at least three points while _supportBoundary is set. A
        /// two-point line, or any other shape type, gets no frame. For example, PointCount 2
        /// returns false and PointCount 3 returns true.
        /// </summary>
        protected override bool SupportBoundary
        {
            get
            {
                ShapeLine line = _shape as ShapeLine;
                if (line == null)
                {
                    return false;
                }
                if (_supportBoundary)
                {
                    return (line.PointCount >= 3);
                }
                return false;
            }
        }

        #region Constructor

        /// <summary>
        /// The base constructor has already run at this point, so the wavy helper receives whatever
        /// drawer the base assigned to _selectedShapeDrawer. Setting _supportBoundary here leaves
        /// the point count as the only test in SupportBoundary.
        /// </summary>
        public PolylineEditor()
        {
            _supportBoundary = true;
            _wavyLineControlPoints = new WavyLineControlPoints(_selectedShapeDrawer);
        }

        #endregion

        /// <summary>
        /// Converts both the body box and the center to view coordinates, then makes the box
        /// relative to that center before drawing. Nothing is drawn when SupportBoundary is false,
        /// so lines with two points show no frame.
        /// </summary>
        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (SupportBoundary)
            {
                RectangleF rBody = GetBodyBox();
                rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
                PointF ptCenter = _shape.Center;
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);

                UtilGraphic.RelateToPoint(ref rBody, ptCenter);
                _selectedShapeDrawer.DrawFrame(g, rBody);
            }
        }

        #region Control points

        /// <summary>
        /// Only Vertex points go through the circle drawer. The wave handles are drawn separately
        /// by the wavy helper, which keeps its own positions.
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            List<PointF> controlPoints = _controlPointManager.GetControlPoints(ControlPointType.Vertex);
            controlPoints = CoordConverterHelper.Image2View(_imageSpaceConverter, controlPoints);
            _selectedShapeDrawer.DrawCirclePoints(g, controlPoints);

            _wavyLineControlPoints.Draw(g);
        }

        /// <summary>
        /// The vertex points are converted to view space and made relative to the converted center.
        /// The wavy helper, by contrast, receives _shape.Center in image coordinates. The wave
        /// handles are drawn only when a vertex list came back.
        /// </summary>
        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            PointF[] controlPoints = null;
            List<PointF> list = _controlPointManager.GetControlPoints(ControlPointType.Vertex);
            list = CoordConverterHelper.Image2View(_imageSpaceConverter, list);
            if (list != null)
            {
                controlPoints = list.ToArray();
            }
            if (controlPoints != null)
            {
                PointF ptCenter = _shape.Center;
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);
                UtilGraphic.RelateToPoint(controlPoints, ptCenter);
                _selectedShapeDrawer.DrawCirclePoints(g, controlPoints);

                _wavyLineControlPoints.DrawWithTransformation(g, _shape.Center);
            }
        }

        /// <summary>
        /// Adds one Vertex control point per line point, in point order. The index that
        /// SearchControlPointByType later returns is used as the point index by MoveVertex and
        /// NormalizeVertex. A shape that is not a ShapeLine gets no points and no wave handles.
        /// </summary>
        protected override void SetCustomControlPoints()
        {
            ShapeLine line = _shape as ShapeLine;
            if (line == null)
            {
                return;
            }

            // add normal control points
            List<PointF> listDraw = line.GetData();
            if (listDraw != null)
            {
                foreach (PointF ptImagePos in listDraw)
                {
                    _controlPointManager.AddControlPoint(ControlPointType.Vertex, ptImagePos);
                }
            }

            // Runs after the vertices are added, so the wave handles follow the vertex points and
            // reflect the current wavy settings.
            UpdateWavyLineControlPoints();
        }
        #endregion

        #region Move

        /// <summary>
        /// Applies the move straight to the shape passed in. For wave handles,
        /// UpdateWavyLineForShape copies the helper's changed settings into that shape's style.
        /// Control point types not listed here are ignored.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl,
                                                         float x, float y)
        {
            ShapeLine line = shape as ShapeLine;
            switch (ptControl.Type)
            {
                case ControlPointType.Vertex:
                    MoveVertex(line, ptControl, x, y);
                    break;
                case ControlPointType.WaveOffsetAtStart:
                    _wavyLineControlPoints.MoveOffsetStartControlPointTo(x, y);
                    UpdateWavyLineForShape(line);
                    break;
                case ControlPointType.WaveOffsetAtEnd:
                    _wavyLineControlPoints.MoveOffsetEndControlPointTo(x, y);
                    UpdateWavyLineForShape(line);
                    break;
                case ControlPointType.WaveHeight:
                    _wavyLineControlPoints.MoveWaveHeightControlPointTo(x, y);
                    UpdateWavyLineForShape(line);
                    break;
            }
        }

        /// <summary>
        /// Leaves _shape untouched. Vertex moves and wave-handle moves each end in a modify request
        /// raised through the edit notifier, carrying either a new point list or a new settings
        /// copy.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl,
                                                         float x, float y)
        {
            switch (ptControl.Type)
            {
                case ControlPointType.Vertex:
                    MoveVertex(ptControl, x, y);
                    break;
                case ControlPointType.WaveOffsetAtStart:
                    _wavyLineControlPoints.MoveOffsetStartControlPointTo(x, y);
                    AskToUpdateWavyLineForCurrentShape();
                    break;
                case ControlPointType.WaveOffsetAtEnd:
                    _wavyLineControlPoints.MoveOffsetEndControlPointTo(x, y);
                    AskToUpdateWavyLineForCurrentShape();
                    break;
                case ControlPointType.WaveHeight:
                    _wavyLineControlPoints.MoveWaveHeightControlPointTo(x, y);
                    AskToUpdateWavyLineForCurrentShape();
                    break;
            }
        }

        /// <summary>
        /// The body box must be read before the base resize changes the shape. The flip is worked
        /// out from that original box, the dragged frame point type and the target position, and is
        /// then applied to the line through FlipShape.
        /// </summary>
        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type,
                                                        float x, float y)
        {
            ShapeLine line = shape as ShapeLine;
            RectangleF rOrg = line.BodyBox;
            base.MoveFrameControlPointTo(shape, type, x, y);

            FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize(rOrg, type, x, y);
            line.FlipShape(flipResult);
        }

        /// <summary>
        /// Returns false when no point is current. Frame corners and vertices can be normalized,
        /// while wave handles and other frame points cannot.
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            if (_currentControlPoint == null)
            {
                return false;
            }

            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                return true;
            }

            return (_currentControlPoint.Type == ControlPointType.Vertex);
        }

        /// <summary>
        /// The outputs start as the raw input, so a point that is neither a corner nor a vertex, or
        /// no current point at all, passes through unchanged. A vertex is looked up by its control
        /// point index before NormalizeVertex runs.
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos,
                                                          out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
            if (_currentControlPoint != null)
            {
                if (UtilEditShape.IsFrameCorner(_currentControlPoint))
                {
                    ConstrainCornerControlPoint(xImagePos, yImagePos,
                                                out xImagePosNew, out yImagePosNew);
                }
                else if (_currentControlPoint.Type == ControlPointType.Vertex)
                {
                    int index = _controlPointManager.SearchControlPointByType(_currentControlPoint);
                    NormalizeVertex(index, xImagePos, yImagePos, ref xImagePosNew, ref yImagePosNew);
                }
            }
        }

        /// <summary>
        /// Needs both rotation support for the shape type and at least three points, the same count
        /// that SupportBoundary uses.
        /// </summary>
        protected override bool ShapeSupportsRotation()
        {
            ShapeLine line = _shape as ShapeLine;
            if ((line != null) && ShapeTypeInfo.SupportRotation(_shape.Type))
            {
                return (line.PointCount >= 3);  // if only two points, there is no rotation
            }
            return false;
        }
        #endregion

        #region Private implementation

        /// <summary>
        /// Gets the reference point from the previous vertex, or from vertex 1 when vertex 0 is
        /// dragged. For example, index 3 uses point 2 and index 0 uses point 1. If the line has
        /// fewer than two points or the index is negative, the outputs keep the values the caller
        /// set.
        /// </summary>
        private void NormalizeVertex(int index, float xImagePos, float yImagePos,
                                     ref float xImagePosNew, ref float yImagePosNew)
        {
            ShapeLine line = _shape as ShapeLine;
            int count = line.PointCount;
            if (count <= 1 || index < 0)
            {
                return;
            }

            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            // Only a rotated line with more than two points is handled in rotated space. The
            // position is turned by the shape rotation about the center, normalized, then turned
            // back by the negative angle.
            bool shapeInRotation = _shape.InRotation && (count > 2);
            if (shapeInRotation)
            {
                RotatePointInImageCoord(_shape.Rotation, _shape.Center,
                    ref xImagePosNew, ref yImagePosNew);
            }


            // when rotate, track point should not be transformed with rotation
            PointF ptRel = (index == 0) ? line.GetPoint(1) : line.GetPoint(index - 1);
            RotationNormalizer.GetInstance().NormalizeRotation(ptRel.X, ptRel.Y,
                    ref xImagePosNew, ref yImagePosNew);

            if (shapeInRotation)
            {
                RotatePointInImageCoord(-_shape.Rotation, _shape.Center,
                                        ref xImagePosNew, ref yImagePosNew);
            }
        }

        /// <summary>
        /// Reinitialises the helper from the current converter and the shape's wavy settings, then
        /// recomputes the handle positions from the line's points. When no wavy line results, all
        /// three wave handles are removed so that none stay on screen or stay hit-testable.
        /// </summary>
        private void UpdateWavyLineControlPoints()
        {
            ShapeLine line = _shape as ShapeLine;
            if (line == null)
            {
                return;
            }

            _wavyLineControlPoints.Init(_imageSpaceConverter, _shape.StyleSettings.EffectSettings.WavyLineSettings);
            List<PointF> listDraw = line.GetData();
            _wavyLineControlPoints.UpdateControlPoints(listDraw);

            if (_wavyLineControlPoints.HasWavyLine)
            {
                _controlPointManager.SetControlPoint(ControlPointType.WaveOffsetAtStart, _wavyLineControlPoints.WaveStartPoint);
                _controlPointManager.SetControlPoint(ControlPointType.WaveOffsetAtEnd, _wavyLineControlPoints.WaveEndPoint);
                _controlPointManager.SetControlPoint(ControlPointType.WaveHeight, _wavyLineControlPoints.WaveHeightPoint);
            }
            else
            {
                _controlPointManager.RemoveControlPointByType(ControlPointType.WaveOffsetAtStart);
                _controlPointManager.RemoveControlPointByType(ControlPointType.WaveOffsetAtEnd);
                _controlPointManager.RemoveControlPointByType(ControlPointType.WaveHeight);
            }
        }

        /// <summary>
        /// A vertex that is not found (index below zero) is ignored. Otherwise the grid guide may
        /// adjust x and y before the point moves, so the line lands on the suggested position.
        /// </summary>
        protected virtual void MoveVertex(ShapeLine shape, ControlPoint ptControl,
                                          float x, float y)
        {
            int index = _controlPointManager.SearchControlPointByType(ptControl);
            if (index >= 0)
            {
                _gridGuideController.GetSuggestedPosition(shape, ref x, ref y);
                shape.MovePointTo(index, x, y);
            }
        }

        /// <summary>
        /// Clones the point list so that _shape keeps its points until the modify request is
        /// handled. The index is checked against the list size before one point is replaced.
        /// </summary>
        protected virtual void MoveVertex(ControlPoint ptControl,
                                          float x, float y)
        {
            ShapeLine sl = _shape as ShapeLine;
            int index = _controlPointManager.SearchControlPointByType(ptControl);
            List<PointF> list = UtilData.ClonePoints(sl.GetData());
            if (list != null && index >= 0 && index < list.Count)
            {
                PointF ptPos = list[index];
                // The suggested position is taken for _shape itself, since no separate shape is
                // passed to this overload.
                _gridGuideController.GetSuggestedPosition(_shape, ref x, ref y);
                ptPos.X = x;
                ptPos.Y = y;
                list[index] = ptPos;
                ShapeDataItem item = new ShapeDataItem(ShapePropertyType.Points, list);
                _editNotifier.FireEvent_AskToModifyShape(_shape, item);
            }
        }

        /// <summary>
        /// A null shape is skipped. The settings are copied into the style first, and the wavy
        /// resource is rebuilt after, so it is built from the new values.
        /// </summary>
        private void UpdateWavyLineForShape(ShapeLine shape)
        {
            if (shape != null)
            {
                shape.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom(_wavyLineControlPoints.WavyLineSettings);
                shape.UpdateWavyLineResource();
            }
        }

        /// <summary>
        /// The request carries its own copy of the settings, separate from the helper's object that
        /// later drags keep changing.
        /// </summary>
        private void AskToUpdateWavyLineForCurrentShape()
        {
            WavyLineSettings settings = new WavyLineSettings();
            settings.CopyFrom(_wavyLineControlPoints.WavyLineSettings);

            ShapeDataItem item = new ShapeDataItem(ShapePropertyType.WavyLineData, settings);
            _editNotifier.FireEvent_AskToModifyShape(_shape, item);
        }

        #endregion
    }
}
