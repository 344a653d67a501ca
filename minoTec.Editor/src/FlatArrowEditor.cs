/*
 * Lets the user reshape a flat block arrow by dragging two shoulder handles, in addition to the
 * frame handles inherited from BlockArrowEditor. SetShape copies the arrow's BaseWidth, HeadWidth
 * and HeadWidth2 into _currentData. Each drag turns the pointer position into new width fractions,
 * checks them with ShapeFlatArrow.ValidateOutlinePoints, and stores them in _currentData only when
 * they pass. One MoveCustomControlPointTo overload writes _currentData straight onto a given
 * shape, while the other sends a clone of it through _editNotifier as a modify request. The
 * shape's ArrowDirection decides both where the second shoulder sits and how a position maps back
 * to HeadWidth2.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class FlatArrowEditor : BlockArrowEditor
    {
        /// <summary>
        /// Holds the last accepted width fractions; a drag that fails validation leaves them
        /// unchanged, so whatever is written or sent afterwards is the previous valid state.
        /// </summary>
        protected FlatArrowData _currentData;

        public FlatArrowEditor()
        {
            _currentData = new FlatArrowData();

            // Sets the inherited _supportBoundary flag for this editor; what the flag enables is
            // decided in the base class.
            _supportBoundary = true;
        }

        public override void SetShape(IShape shape)
        {
            base.SetShape(shape);

            // If the shape is not a ShapeFlatArrow, the cast gives null and GetDataFromShape does
            // nothing, so _currentData keeps its previous values.
            GetDataFromShape(shape as ShapeFlatArrow, _currentData);
        }

        public override void DrawControlPoints(Graphics g)
        {
            // Both shoulder types are passed to the helper along with the control point manager;
            // the transformed variant below also gets the shape center.
            EditorHelper.DrawControlPoints2(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer
                                            , new ControlPointType[] { ControlPointType.ArrowShoulder, ControlPointType.ArrowShoulder2 });
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation2(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, _shape.Center,
                                                              new ControlPointType[] { ControlPointType.ArrowShoulder, ControlPointType.ArrowShoulder2 });
        }

        protected override void SetCustomControlPoints()
        {
            // The first shoulder position comes from the inherited ConstructShoulderControlPoint,
            // and the second from ConstructShoulderControlPoint2 in this class.
            PointF ptShoulder = ConstructShoulderControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.ArrowShoulder, ptShoulder);

            ptShoulder = ConstructShoulderControlPoint2();
            _controlPointManager.AddControlPoint(ControlPointType.ArrowShoulder2, ptShoulder);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeFlatArrow objShape = shape as ShapeFlatArrow;

            switch (ptControl.Type)
            {
                case ControlPointType.ArrowShoulder:

                    float baseWidth, headWidth;
                    // ArrowShoulder changes base width and head width together; HeadWidth2 is
                    // taken from the shape only so the validation sees the full outline.
                    GetBaseAndHeadWidth(objShape, ptControl, x, y, out baseWidth, out headWidth);

                    // check the boundary
                    if (ShapeFlatArrow.ValidateOutlinePoints(objShape.Box, objShape.Direction, baseWidth, headWidth, objShape.HeadWidth2))
                    {
                        _currentData.BaseWidth = baseWidth;
                        _currentData.HeadWidth = headWidth;
                        _currentData.HeadWidth2 = objShape.HeadWidth2;
                    }

                    // This runs even when validation failed, in which case it writes the last
                    // accepted widths from _currentData back onto the shape instead of the
                    // rejected ones.
                    UpdateShapeWidthData(objShape, _currentData);

                    break;

                case ControlPointType.ArrowShoulder2:

                    float headWidth2;
                    // ArrowShoulder2 changes only HeadWidth2; base width and head width are taken
                    // unchanged from the shape.
                    GetHeadWidth2(objShape, ptControl, x, y, out headWidth2);

                    // check the boundary
                    if (ShapeFlatArrow.ValidateOutlinePoints(objShape.Box, objShape.Direction, objShape.BaseWidth, objShape.HeadWidth, headWidth2))
                    {
                        _currentData.BaseWidth = objShape.BaseWidth;
                        _currentData.HeadWidth = objShape.HeadWidth;
                        _currentData.HeadWidth2 = headWidth2;
                    }

                    UpdateShapeWidthData(objShape, _currentData);

                    break;
            }
        }

        /// <summary>
        /// Unlike the overload above, this one never writes to a shape; it works on _shape and asks
        /// for the change through an event.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            switch (ptControl.Type)
            {
                case ControlPointType.ArrowShoulder:

                    MoveArrowShoulderPointTo(ptControl, x, y);

                    break;

                case ControlPointType.ArrowShoulder2:

                    MoveArrowShoulderPoint2To(ptControl, x, y);

                    break;
            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        /// <summary>
        /// Places the second shoulder handle on the box edge that matches the direction; any
        /// direction other than Left, Up or Down is handled as Right.
        /// </summary>
        private PointF ConstructShoulderControlPoint2()
        {
            PointF ptShoulder;

            ArrowDirection direction = (_shape as ShapeFlatArrow).Direction;

            switch (direction)
            {
                case ArrowDirection.Left:
                    ptShoulder = ConstructShoulderControlPointLeft2();
                    break;

                case ArrowDirection.Up:
                    ptShoulder = ConstructShoulderControlPointUp2();
                    break;

                case ArrowDirection.Down:
                    ptShoulder = ConstructShoulderControlPointDown2();
                    break;

                default:
                    ptShoulder = ConstructShoulderControlPointRight2();
                    break;
            }

            return ptShoulder;
        }

        private PointF ConstructShoulderControlPointRight2()
        {
            ShapeFlatArrow shape = _shape as ShapeFlatArrow;

            RectangleF box = shape.Box;
            float x, y;

            // For a right-pointing arrow HeadWidth2 is measured leftward from the right edge. With
            // Left 100, Width 200 and HeadWidth2 0.25, x = 100 + 200 * 0.75 = 250, and
            // CalcArrowHeadWidth2Right maps that back to (300 - 250) / 200 = 0.25.
            x = (float)(box.Left + box.Width * (1 - shape.HeadWidth2));
            y = box.Top;

            return new PointF(x, y);
        }

        private PointF ConstructShoulderControlPointLeft2()
        {
            ShapeFlatArrow shape = _shape as ShapeFlatArrow;

            RectangleF box = shape.Box;
            float x, y;

            // Mirror of the right case: the fraction is measured from the left edge, so HeadWidth2
            // 0.25 on the same box gives x = 150.
            x = (float)(box.Left + box.Width * shape.HeadWidth2);
            y = box.Top;

            return new PointF(x, y);
        }

        private PointF ConstructShoulderControlPointUp2()
        {
            ShapeFlatArrow shape = _shape as ShapeFlatArrow;

            RectangleF box = shape.Box;
            float x, y;

            x = box.Left;
            // Up and Down keep the handle on the left edge; for Up the fraction is measured down
            // from the top.
            y = (float)(box.Top + box.Height * shape.HeadWidth2);

            return new PointF(x, y);
        }

        private PointF ConstructShoulderControlPointDown2()
        {
            ShapeFlatArrow shape = _shape as ShapeFlatArrow;

            RectangleF box = shape.Box;
            float x, y;

            x = box.Left;
            // Measured upward from the bottom edge, which is the inverse of
            // CalcArrowHeadWidth2Down.
            y = (float)(box.Bottom - box.Height * shape.HeadWidth2);

            return new PointF(x, y);
        }

        private void MoveArrowShoulderPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeFlatArrow objShape = _shape as ShapeFlatArrow;

            float baseWidth, headWidth;
            // Same computation as the ArrowShoulder case of the shape overload, except that the
            // result is sent as a request instead of being written to the shape.
            GetBaseAndHeadWidth(objShape, ptControl, x, y, out baseWidth, out headWidth);

            // check the boundary
            if (ShapeFlatArrow.ValidateOutlinePoints(objShape.Box, objShape.Direction,baseWidth,headWidth, objShape.HeadWidth2))
            {
                _currentData.BaseWidth = baseWidth;
                _currentData.HeadWidth = headWidth;
                _currentData.HeadWidth2 = objShape.HeadWidth2;
            }

            // 发出更新图形数据内容的事件
            FlatArrowData tmpData = _currentData.Clone() as FlatArrowData;
            // The clone, not _currentData itself, goes into the ShapeDataItem tagged FlatArrow
            // that the notifier passes along with _shape.
            ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.FlatArrow, tmpData);
            _editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
        }

        private void MoveArrowShoulderPoint2To(ControlPoint ptControl, float x, float y)
        {
            ShapeFlatArrow objShape = _shape as ShapeFlatArrow;

            float headWidth2;
            GetHeadWidth2(objShape, ptControl, x, y, out headWidth2);

            // check the boundary
            if (ShapeFlatArrow.ValidateOutlinePoints(objShape.Box, objShape.Direction, objShape.BaseWidth, objShape.HeadWidth, headWidth2))
            {
                _currentData.BaseWidth = objShape.BaseWidth;
                _currentData.HeadWidth = objShape.HeadWidth;
                _currentData.HeadWidth2 = headWidth2;
            }

            // 发出更新图形数据内容的事件
            FlatArrowData tmpData = _currentData.Clone() as FlatArrowData;
            ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.FlatArrow, tmpData);
            _editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
        }

        private void CalcArrowHeadWidth2Right(RectangleF r, PointF ptShoulder, out float headWidth2)
        {
            headWidth2 = 0;

            // Gives the share of the box width between the dragged point and the right edge; a
            // zero or negative width cannot be divided by, so it falls back to 1.0.
            if (r.Width > 0)
            {
                headWidth2 = (r.Right - ptShoulder.X) / r.Width;
            }
            else
            {
                headWidth2 = 1.0f;
            }

            // The raw ratio leaves the 0 to 1 range when the pointer is dragged past the box, so
            // it always goes through the inherited ConstrainValue.
            ConstrainValue(ref headWidth2);
        }

        private void CalcArrowHeadWidth2Left(RectangleF r, PointF ptShoulder, out float headWidth2)
        {
            headWidth2 = 0;

            if (r.Width > 0)
            {
                headWidth2 = (ptShoulder.X - r.Left) / r.Width;
            }
            else
            {
                headWidth2 = 1.0f;
            }

            ConstrainValue(ref headWidth2);
        }

        private void CalcArrowHeadWidth2Up(RectangleF r, PointF ptShoulder, out float headWidth2)
        {
            headWidth2 = 0;

            if (r.Height > 0)
            {
                headWidth2 = (ptShoulder.Y - r.Top) / r.Height;
            }
            else
            {
                headWidth2 = 1.0f;
            }

            ConstrainValue(ref headWidth2);
        }

        private void CalcArrowHeadWidth2Down(RectangleF r, PointF ptShoulder, out float headWidth2)
        {
            headWidth2 = 0;

            if (r.Height > 0)
            {
                // Measured from the bottom edge, so dragging the handle toward the top raises the
                // fraction.
                headWidth2 = (r.Bottom - ptShoulder.Y) / r.Height;
            }
            else
            {
                headWidth2 = 1.0f;
            }

            ConstrainValue(ref headWidth2);
        }

        private void GetHeadWidth2(ShapeFlatArrow objShape, ControlPoint ptControl, float x, float y
                                   , out float headWidth2)
        {
            RectangleF rImage = objShape.Box;
            PointF ptPosHead = new PointF(x, y);

            // ptControl is not used here; only the pointer position and the shape's box affect the
            // result.
            CalcArrowHeadWidth2(rImage, ptPosHead, out headWidth2);
        }

        private void CalcArrowHeadWidth2(RectangleF r, PointF ptShoulder, out float headWidth2)
        {
            // Uses the same direction dispatch as ConstructShoulderControlPoint2, so a point built
            // there maps back to the fraction it came from.
            ArrowDirection direction = (_shape as ShapeFlatArrow).Direction;

            switch (direction)
            {
                case ArrowDirection.Left:
                    CalcArrowHeadWidth2Left(r, ptShoulder, out headWidth2);
                    break;

                case ArrowDirection.Up:
                    CalcArrowHeadWidth2Up(r, ptShoulder, out headWidth2);
                    break;

                case ArrowDirection.Down:
                    CalcArrowHeadWidth2Down(r, ptShoulder, out headWidth2);
                    break;

                default:
                    CalcArrowHeadWidth2Right(r, ptShoulder, out headWidth2);
                    break;
            }
        }

        private void UpdateShapeWidthData(ShapeFlatArrow shape, FlatArrowData data)
        {
            // A null shape or null data is skipped without any error.
            if (shape != null && data != null)
            {
                shape.BaseWidth = data.BaseWidth;
                shape.HeadWidth = data.HeadWidth;
                shape.HeadWidth2 = data.HeadWidth2;
            }
        }

        private void GetDataFromShape(ShapeFlatArrow shape, FlatArrowData data)
        {
            // Copies in the opposite direction to UpdateShapeWidthData; SetShape uses it to seed
            // _currentData.
            if (shape != null && data != null)
            {
                data.BaseWidth = shape.BaseWidth;
                data.HeadWidth = shape.HeadWidth;
                data.HeadWidth2 = shape.HeadWidth2;
            }
        }
    }
}
