/*
 * Builds, draws and edits the height handles for the four edges of a jagged rectangle, and turns
 * drags of those handles back into edge settings. JaggedRectControlPointsManager holds one
 * JaggedLineControlPoints per side (Top, Right, Bottom, Left). It derives each side's end points
 * from the rectangle and routes updates, drawing, moves and data reads to that side by BoxSide.
 * Each side controller passes the work to either its wavy-line helper or its
 * IrregularLineControlPoints, chosen by the pattern type stored at its last update.
 * IrregularLineControlPoints keeps a current and an original copy of the settings, builds a base
 * line and two parallel lines from the segment and the manager's heights, and turns a drag
 * position into a new Height and flip. UpdateControlPoints must run before moves, drawing or
 * GetData, because that is where the pattern type, settings and geometry are loaded.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Editor
{
    //曲折线控制点，可以处理曲折线，也可以处理水平线和垂直线。
    internal class IrregularLineControlPoints
    {
        /// <summary>
        /// End points passed to SetLine, in image coordinates (drawing converts them with
        /// Image2View). When the two are equal, HasIrregularLine is false and no handle or line is
        /// drawn.
        /// </summary>
        private PointF _ptOriginalFrom;
        private PointF _ptOriginalTo;

        /// <summary>
        /// The original segment shifted so its start lands on the first point produced by the
        /// manager; length and direction match the original.
        /// </summary>
        private PointF _ptLineFrom;
        private PointF _ptLineTo;

        /// <summary>
        /// The shifted segment trimmed by the start and end offsets. MovePointTo measures drag
        /// distance and side against this line and refuses to act when both ends coincide.
        /// </summary>
        private PointF _ptBaseLineFrom;
        private PointF _ptBaseLineTo;

        /// <summary>
        /// Parallel copy of the base line at TopHeight on the side selected by the true flag.
        /// </summary>
        private PointF _ptTopLineFrom;
        private PointF _ptTopLineTo;

        /// <summary>
        /// Parallel copy of the base line at BottomHeight on the opposite side (false flag).
        /// </summary>
        private PointF _ptBottomLineFrom;
        private PointF _ptBottomLineTo;

        /// <summary>
        /// Midpoints of the top and bottom lines; only one of them is exposed as HeightPoint.
        /// </summary>
        private PointF _topPoint;
        private PointF _bottomPoint;

        private IImageSpaceConverter _imageSpaceConverter = null;
        /// <summary>
        /// Edited by MovePointTo and fed back into UpdateLine, so the computed heights follow the
        /// latest drag.
        /// </summary>
        private IrregularLineSettings _currentSettings = null;
        /// <summary>
        /// Holds the values from Init unchanged. Offsets and both flip flags are read from here, so
        /// each drag sets VerticalFlip relative to the starting state rather than toggling the
        /// previous result.
        /// </summary>
        private IrregularLineSettings _originalSettings = null;

        /// <summary>
        /// Pattern type passed to the manager's UpdateLine on every recompute.
        /// </summary>
        private JaggedEdgeType _jaggedEdgeType;
        private IrregularLineManager _irregularLineManager = null;
        private SelectedShapeDrawHelper _selectedShapeDrawer = null;

        //是否使用顶点来调整高度。
        private bool _useTopPoint = false;

        #region 属性

        //是否存在曲折线。
        public bool HasIrregularLine
        {
            get
            {
                // Reset sets both ends to (0,0), so this stays false until a non-degenerate
                // segment is set.
                return (_ptOriginalFrom != _ptOriginalTo);
            }
        }

        //是否需要将控制点连起来，只有线段长度大于两端偏移之和时才需要绘制辅助线。
        public bool NeedDrawAssistingLine
        {
            get
            {
                // Worked example: a segment of length 100 with start offset 30 and end offset 40
                // gives 100 > 70, so the lines are drawn; offsets 60 and 50 give 100 > 110, false.
                // Offsets come from the original settings, not the current ones.
                bool result = false;
                if (HasIrregularLine)
                {
                    double lineLength = UtilGraphic.CalcDistForPoints(_ptOriginalFrom, _ptOriginalTo);
                    var offsetAtStart = _originalSettings.OffsetAtStartPoint;
                    var offsetAtEnd = _originalSettings.OffsetAtEndPoint; 
                    result = (lineLength > (offsetAtStart + offsetAtEnd));
                }

                return result;
            }
        }

        //曲折线的属性数据结构。
        public IrregularLineSettings IrregularLineSettings
        {
            get
            {
                return _currentSettings;
            }
        }

        //返回可以调整高度的那个点。
        public PointF HeightPoint
        {
            get
            {
                // _useTopPoint is set by DetermineActualControlPoint, so the handle sits on
                // whichever side has the larger height; equal heights select the bottom point.
                if (!_useTopPoint)
                    return _bottomPoint;
                else
                    return _topPoint;

            }
        }

        //返回上面的点。
        public PointF TopPoint
        {
            get
            {
                return _topPoint;
            }
        }

        //返回下面的点。
        public PointF BottomPoint
        {
            get
            {
                return _bottomPoint;
            }
        }

        //返回当前曲折线类型对应的基准线上的点。
        private IrregularLinePoints BaseLinePoints
        {
            get
            {
                return IrregularLineCollection.GetIrregularLine(_jaggedEdgeType);
            }
        }
        #endregion

        //初始化。
        public IrregularLineControlPoints(SelectedShapeDrawHelper selectedShapeDrawer)
        {
            // The settings objects are created once; Init copies into them, so the
            // IrregularLineSettings property always hands out the same live instance.
            _currentSettings = new IrregularLineSettings();
            _originalSettings = new IrregularLineSettings();
            _irregularLineManager = new IrregularLineManager();

            _selectedShapeDrawer = selectedShapeDrawer;

            // Starts with a degenerate segment so nothing is drawn before the first update.
            Reset();
        }

        //初始化。
        public void Init(IImageSpaceConverter imageSpaceConverter, JaggedEdgeType jaggedType,IrregularLineSettings settings)
        {
            // Clears the geometry first; after Init nothing is drawn until UpdateControlPoints
            // supplies two distinct end points.
            Reset();

            _imageSpaceConverter = imageSpaceConverter;
            _jaggedEdgeType = jaggedType; 

            // Both copies start equal; later drags change only the current copy.
            _currentSettings.CopyFrom(settings);
            _originalSettings.CopyFrom(settings);
        }

        //更新控制点。
        public void UpdateControlPoints(List<PointF> pts)
        {
            // With a null list the null-conditional yields null, and the comparison is false, so
            // null or one-point lists are ignored; points after the second are not used.
            if (pts?.Count > 1)
            {
                UpdateControlPoints(pts[0], pts[1]);
            }
        }

        //更新控制点。
        public void UpdateControlPoints(PointF ptFrom, PointF ptTo)
        {
            SetLine(ptFrom, ptTo);
        }

        //绘制控制点。
        public void Draw(Graphics g)
        {
            if (HasIrregularLine)
            {
                DrawAssistingLine(g);
                DrawControlPoints(g);
            }
        }

        //绘制控制点。
        public void DrawAssitingLineAndHeightPoint(Graphics g)
        {
            if (HasIrregularLine)
            {
                DrawAssistingLine(g);
                // The diamond marks TopPoint, converted to view coordinates, whatever the heights
                // are.
                var ptPaint = CoordConverterHelper.Image2View(_imageSpaceConverter, TopPoint);
                _selectedShapeDrawer.DrawDiamondPoint(g, ptPaint);
            }
        }

        //绘制控制点。
        public void DrawWithTransformation(Graphics g, PointF ptCenter)
        {
            if (HasIrregularLine)
            {
                // The centre is converted once to view space, because both helpers apply
                // RelateToPoint to points that are already in view coordinates.
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);
                DrawAssistingLineWithTransformation(g, ptCenter);
                DrawControlPointsWithTransformation(g, ptCenter);
            }
        }

        //重置。
        public void Reset()
        {
            // Every end point and both handle points go to the origin; the settings objects are
            // left as they are.
            _ptOriginalFrom = new PointF(0, 0);
            _ptOriginalTo = new PointF(0, 0);

            _ptLineFrom = _ptOriginalFrom;
            _ptLineTo = _ptOriginalTo;

            _ptTopLineFrom = _ptOriginalFrom;
            _ptTopLineTo = _ptOriginalTo;
            _ptBottomLineFrom = _ptOriginalFrom;
            _ptBottomLineTo = _ptOriginalTo;

            _topPoint = _ptOriginalFrom;
            _bottomPoint = _ptOriginalFrom;
        }

        //移动控制点到制定的位置，实际上是移动Y控制点控制的顶点。
        public bool MovePointTo(float x, float y)
        {
            // A zero-length base line has no direction and therefore no side, so the drag is
            // rejected and the settings stay unchanged. The stored control point positions are not
            // recomputed here; they move only on the next UpdateControlPoints.
            bool result = false;
            if (_ptBaseLineFrom == _ptBaseLineTo)
            {
                return false;
            }

            //计算点的坐标到直线的距离。
            PointF pt = new PointF(x, y);
            //注意：是计算相对于基准线的位置
            double distance = UtilGraphic.CalcDistanceToLine(_ptBaseLineFrom, _ptBaseLineTo, pt);
            //计算点坐标位于直线的那一边。
            PointLinePosition position = UtilGraphic.DeterminePointOnLineSide(_ptBaseLineFrom, _ptBaseLineTo, pt);
            // The drag distance matches only one of the two heights, so it is scaled up to a full
            // Height. Example: top 6 and bottom 4 give a sum of 10; dragging the top handle to
            // distance 12 sets Height = 12 * 10 / 6 = 20. When the matching part is zero or
            // negative, the distance is used as it is, which also avoids dividing by zero.
            double bottom = _irregularLineManager.BottomHeight;
            double top = _irregularLineManager.TopHeight;
            var heightSum = bottom + top;

            // Reset to the original value before each evaluation, so the result depends only on
            // the current drag position.
            _currentSettings.VerticalFlip = _originalSettings.VerticalFlip;
            switch (position)
            {
                // On the Right side, a top handle keeps the original flip, while a bottom handle
                // means the pattern must face the other way, so the flip is inverted. The Left
                // case mirrors this.
                case PointLinePosition.Right:
                    {
                        if (_useTopPoint)
                        {
                            if (top <= 0)
                            {
                                _currentSettings.Height = distance;
                            }
                            else
                            {
                                _currentSettings.Height = distance * heightSum / top;
                            }
                        }
                        else
                        {
                            if (bottom <= 0)
                            {
                                _currentSettings.Height = distance;
                            }
                            else
                            {
                                _currentSettings.Height = distance * heightSum / bottom;
                            }
                            _currentSettings.VerticalFlip = !(_originalSettings.VerticalFlip);
                        }
                        result = true;
                    }
                    break;
                // Left side: inverts the flip for the top handle and keeps it for the bottom
                // handle.
                case PointLinePosition.Left:
                    {
                        if (_useTopPoint)
                        {
                            if (top <= 0)
                            {
                                _currentSettings.Height = distance;
                            }
                            else
                            {
                                _currentSettings.Height = distance * heightSum / top;
                            }
                            _currentSettings.VerticalFlip = !(_originalSettings.VerticalFlip);
                        }
                        else
                        {
                            if (bottom <= 0)
                            {
                                _currentSettings.Height = distance;
                            }
                            else
                            {
                                _currentSettings.Height = distance * heightSum / bottom;
                            }
                        }
                        result = true;
                    }
                    break;
                // A point exactly on the base line flattens the edge to zero height.
                case PointLinePosition.On:
                    {
                        _currentSettings.Height = 0;
                        result = true;
                    }
                    break;
                // Any other position leaves result false, but VerticalFlip has already been
                // restored to the original value.
                default:
                    break;
            }

            if (result)
            {
                // AutoHeight is cleared for every handled position, including On.
                _currentSettings.AutoHeight = false;
            }

            return result;
        }

        //设置顶点，注意，只设置开始点和结束点。
        private void SetLine(PointF ptFrom, PointF ptTo)
        {
            // Besides Reset, this is the only place that sets the end points, and it always
            // recomputes everything that depends on them.
            _ptOriginalFrom = ptFrom;
            _ptOriginalTo = ptTo;
            UpdateControlPoints();
        }

        //更新控制点。
        private void UpdateControlPoints()
        {
            // Heights come from the current settings, while the offsets below come from the
            // original ones.
            _irregularLineManager.UpdateLine(_ptOriginalFrom, _ptOriginalTo, _jaggedEdgeType, _currentSettings);
            var heightBottom = _irregularLineManager.BottomHeight;
            var heightTop = _irregularLineManager.TopHeight;
            //直线左右偏移值。
            var leftOffsetOfLine = _originalSettings.OffsetAtStartPoint;
            var rightOffsetOfLine = _originalSettings.OffsetAtEndPoint;

            // When the manager yields no points, _ptLineFrom/_ptLineTo keep their previous values
            // (the origin right after Init).
            if (_irregularLineManager.Points.Count > 0)
            {
                _ptLineFrom = _irregularLineManager.Points[0];
                // Example: original start (10,10) and first manager point (10,7) give dx 0 and dy
                // -3, so the end point moves by (0,-3) as well.
                float dx = _ptLineFrom.X - _ptOriginalFrom.X;
                float dy = _ptLineFrom.Y - _ptOriginalFrom.Y;
                _ptLineTo = UtilGraphic.TranslatePoint(_ptOriginalTo, dx, dy);

                //水平翻转，开始点到结束点的方向发生了改变，相当于直线偏移了。
                if (_originalSettings.HorizontalFlip)
                {
                    // The shift distance is the magnitude of BasePointOffset, and its sign chooses
                    // the side: a negative value passes true.
                    var offset = Math.Abs(_irregularLineManager.BasePointOffset);
                    bool offsetSign = _irregularLineManager.BasePointOffset < 0;
                    UtilGraphic.TransferLineInParallel(_ptLineFrom, _ptLineTo, offset, offsetSign, out _ptLineFrom, out _ptLineTo);
                }
            }
            
            //计算实际的基准线，这条基准线是实际的直线左右偏移一定距离后得到的直线。
            _ptBaseLineFrom = UtilGraphic.CalcPointOnLine(_ptLineFrom, _ptLineTo, leftOffsetOfLine);
            _ptBaseLineTo = UtilGraphic.CalcPointOnLine(_ptLineTo, _ptLineFrom, rightOffsetOfLine);

            //计算平行线，包括上面的线和下面的线。
            UtilGraphic.TransferLineInParallel(_ptBaseLineFrom, _ptBaseLineTo, heightTop, true, out _ptTopLineFrom, out _ptTopLineTo);
            UtilGraphic.TransferLineInParallel(_ptBaseLineFrom, _ptBaseLineTo, heightBottom, false, out _ptBottomLineFrom, out _ptBottomLineTo);

            //计算控制点。
            CalcTopAndBottomPoints(out _topPoint, out _bottomPoint);
            // Must follow the height reads above, because it compares the same manager heights.
            DetermineActualControlPoint();
        }

        //计算上下控制点，用来显示这一点的，实际上显示的点只有一个，就是二者之一。
        private void CalcTopAndBottomPoints(out PointF topPoint, out PointF bottomPoint)
        {
            // The handle candidates are the midpoints of the two parallel lines.
            topPoint = UtilGraphic.CalcLineCenter(_ptTopLineFrom, _ptTopLineTo);
            bottomPoint = UtilGraphic.CalcLineCenter(_ptBottomLineFrom, _ptBottomLineTo);
        }

        //绘制上下两条平行的辅助线。
        private void DrawAssistingLine(Graphics g)
        {
            // Only the parallel lines depend on this length test; the diamond handle is drawn by
            // the caller either way.
            if (NeedDrawAssistingLine)
            {
                //注意要转换为视口坐标系，因为最终是在绘图区域绘制的。
                var ptTopLineFrom = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptTopLineFrom);
                var ptTopLineTo = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptTopLineTo);
                var ptBottomLineFrom = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptBottomLineFrom);
                var ptBottomLineTo = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptBottomLineTo);

                _selectedShapeDrawer.DrawAssistingLine(g, ptTopLineFrom, ptTopLineTo);
                _selectedShapeDrawer.DrawAssistingLine(g, ptBottomLineFrom, ptBottomLineTo);
            }
        }

        private void DrawAssistingLineWithTransformation(Graphics g, PointF ptCenterInViewCoord)
        {
            if (NeedDrawAssistingLine)
            {
                var ptTopLineFrom = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptTopLineFrom);
                var ptTopLineTo = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptTopLineTo);
                var ptBottomLineFrom = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptBottomLineFrom);
                var ptBottomLineTo = CoordConverterHelper.Image2View(_imageSpaceConverter, _ptBottomLineTo);

                // Each point is made relative to the view-space centre after conversion, keeping
                // both steps in the same space.
                UtilGraphic.RelateToPoint(ref ptTopLineFrom, ptCenterInViewCoord);
                UtilGraphic.RelateToPoint(ref ptTopLineTo, ptCenterInViewCoord);

                _selectedShapeDrawer.DrawAssistingLine(g, ptTopLineFrom, ptTopLineTo);

                UtilGraphic.RelateToPoint(ref ptBottomLineFrom, ptCenterInViewCoord);
                UtilGraphic.RelateToPoint(ref ptBottomLineTo, ptCenterInViewCoord);

                _selectedShapeDrawer.DrawAssistingLine(g, ptBottomLineFrom, ptBottomLineTo);
            }
        }

        private void DrawControlPoints(Graphics g)
        {
            if (HasIrregularLine)
            {
                var ptPaint = CoordConverterHelper.Image2View(_imageSpaceConverter, HeightPoint);

                _selectedShapeDrawer.DrawDiamondPoint(g, ptPaint);
            }
        }

        private void DrawControlPointsWithTransformation(Graphics g, PointF ptCenterInViewCoord)
        {
            if (HasIrregularLine)
            {
                var ptPaint = CoordConverterHelper.Image2View(_imageSpaceConverter, HeightPoint);
                UtilGraphic.RelateToPoint(ref ptPaint, ptCenterInViewCoord);

                _selectedShapeDrawer.DrawDiamondPoint(g, ptPaint);
            }
        }

        //确定具体使用的控制点。
        private void DetermineActualControlPoint()
        {
            // Strictly greater, so equal heights, including both zero, pick the bottom point.
            _useTopPoint = _irregularLineManager.TopHeight > _irregularLineManager.BottomHeight;
        }
    }

    /// <summary>
    /// One controller per rectangle side. It owns both a wavy and an irregular controller, and
    /// _linePattern decides which one each call reaches.
    /// </summary>
    internal class JaggedLineControlPoints
    {
        //本控制器所控制的边的枚举
        private BoxSide _side;

        //波浪线控制器。
        private WavyLineControlPoints _wavyLineControlPoints = null;

        //曲折线控制器。
        private IrregularLineControlPoints _irregularLineControlPoints = null;

        //曲尺线类型，默认是无效状态
        private JaggedEdgeType _linePattern = JaggedEdgeType.None;

        //获取和设置所控制的边的属性。
        public BoxSide Side
        {
            get
            {
                return _side;
            }
            set
            {
                _side = value;
            }
        }

        //返回波浪线控制器。
        public WavyLineControlPoints WavyLineControlPoints
        { 
            get
            {
                return _wavyLineControlPoints;
            }
        }

        //指示是否是波浪线控制器。
        public bool IsWavyLine
        {
            get
            {
                return JaggedLineHelper.IsWavyLine(_linePattern);
            }
        }

        //指示是否是曲折线拖动器。
        public bool IsIrregularLine
        {
            get
            {
                return JaggedLineHelper.IsIrregularLine(_linePattern);
            }
        }

        //初始化。
        public JaggedLineControlPoints(BoxSide side,SelectedShapeDrawHelper selectedShapeDraw)
        {
            // Both helpers are built up front and share the one draw helper, so changing the
            // pattern needs no new objects.
            _side = side;
            _wavyLineControlPoints = new WavyLineControlPoints(selectedShapeDraw);
            _irregularLineControlPoints = new IrregularLineControlPoints(selectedShapeDraw);
        }

        //根据特定的线段两个端点更新控制点。
        public void UpdateControlPoints(IImageSpaceConverter imageSpaceConverter, JaggedLineData data, PointF ptFrom, PointF ptTo)
        {
            // Both helpers are initialised whatever the pattern, so GetData can copy both
            // settings; only the active helper receives the segment.
            _linePattern = data.PatternType;
            _wavyLineControlPoints.Init(imageSpaceConverter, data.WavyLineData);
            _irregularLineControlPoints.Init(imageSpaceConverter, data.PatternType, data.IrregularLineData);

            if (IsWavyLine)
            {
                _wavyLineControlPoints.UpdateControlPoints(ptFrom, ptTo);
            }
            else if (IsIrregularLine)
            {
                _irregularLineControlPoints.UpdateControlPoints(ptFrom, ptTo);
            }
        }

        //获取控制点数据结构列表。
        public List<ControlPoint> GetControlPoints()
        {
            List<ControlPoint> list = new List<ControlPoint>();

            // The side is stored as the integer SubType; the editor casts it back to BoxSide to
            // route a drag to this controller.
            int subType = (int) _side;
            if (IsWavyLine)
            {
                var ptLine = _wavyLineControlPoints.WaveHeightPoint;
                ControlPoint pt = new ControlPoint(ControlPointType.WaveHeight, subType, ptLine.X, ptLine.Y);
                list.Add(pt);
            }
            else if (IsIrregularLine)
            {
                var ptLine = _irregularLineControlPoints.HeightPoint;
                ControlPoint pt = new ControlPoint(ControlPointType.IrregularHeight, subType, ptLine.X, ptLine.Y);
                list.Add(pt);
            }

            return list;
        }

        //绘制曲折线控制点，对于曲折线就是一个控制点，对于波浪线，是一条辅助线和一个控制点。
        public void DrawControlPoints(Graphics g)
        {
            if (IsWavyLine)
            {
                _wavyLineControlPoints.DrawAssitingLineAndHeightPoint(g);
            }
            else if (IsIrregularLine)
            {
                _irregularLineControlPoints.Draw(g);
            }
        }

        //绘制带有变换的曲折线控制点，就是变换后的图形。
        public void DrawControlPointsWithTransformation(Graphics g, PointF ptCenter)
        {
            if (IsWavyLine)
            {
                _wavyLineControlPoints.DrawAssitingLineAndHeightPointWithTransformation(g, ptCenter);
            }
            else if (IsIrregularLine)
            {
                _irregularLineControlPoints.DrawWithTransformation(g, ptCenter);
            }
        }

        //移动波浪线控制点。
        public bool MoveWavyLineHeightPointTo(float x, float y)
        {
            // Returns true for any wavy pattern; the wavy helper's own outcome is not checked.
            bool result = false;
            if (IsWavyLine)
            {
                _wavyLineControlPoints.MoveWaveHeightControlPointTo(x, y);
                result = true;
            }

            return result;
        }

        //移动曲折线控制点。
        public bool MoveIrregularLinePointTo(float x, float y)
        {
            bool result = false;
            if (IsIrregularLine)
            {
                // The result is false when the pattern is not irregular or when MovePointTo
                // rejects the position.
                result = _irregularLineControlPoints.MovePointTo(x, y);
            }

            return result;
        }

        //获取数据。
        public void GetData(JaggedLineData data)
        {
            // A null target is skipped. Otherwise the pattern and both settings are copied into
            // data's existing sub-objects.
            if (null == data)
            {
                return;
            }

            data.PatternType = _linePattern;
            data.IrregularLineData.CopyFrom(_irregularLineControlPoints.IrregularLineSettings);
            data.WavyLineData.CopyFrom(_wavyLineControlPoints.WavyLineSettings);
        }
    }

    /// <summary>
    /// Owns the four side controllers and maps rectangle geometry and JaggedRectData sides onto
    /// them.
    /// </summary>
    internal class JaggedRectControlPointsManager
    {
        //曲折线控制器列表。
        private List<JaggedLineControlPoints> _ptControllers;

        //用样式控制器初始化。
        public JaggedRectControlPointsManager(SelectedShapeDrawHelper selectedShapeDraw)
        {
            // This order (Top, Right, Bottom, Left) sets the order of handles in GetControlPoints
            // and the drawing order.
            _ptControllers = new List<JaggedLineControlPoints>();
            _ptControllers.Add(new JaggedLineControlPoints(BoxSide.Top, selectedShapeDraw));
            _ptControllers.Add(new JaggedLineControlPoints(BoxSide.Right, selectedShapeDraw));
            _ptControllers.Add(new JaggedLineControlPoints(BoxSide.Bottom, selectedShapeDraw));
            _ptControllers.Add(new JaggedLineControlPoints(BoxSide.Left, selectedShapeDraw));
        }

        //更新控制点。
        public void UpdateControlPoints(IImageSpaceConverter imageSpaceConverter, RectangleF r, JaggedRectData data)
        {
            foreach (var ctrl in _ptControllers)
            {
                // Sides whose data is null are skipped and keep their previous state.
                var lineData = GetJaggedLineData(data, ctrl.Side);
                if (null != lineData)
                {
                    GetEndPoints(r, ctrl.Side, out var ptFrom, out var ptTo);
                    ctrl.UpdateControlPoints(imageSpaceConverter, lineData, ptFrom, ptTo);
                }
            }
        }

        //获取控制点列表。
        public List<ControlPoint> GetControlPoints()
        {
            List<ControlPoint> list = new List<ControlPoint>();
            // Each side adds at most one handle, so the list holds zero to four points.
            foreach (var ctrl in _ptControllers)
            {
                List<ControlPoint> ptList = ctrl.GetControlPoints();
                list.AddRange(ptList);
            }

            return list;
        }

        //绘制控制点。
        public void DrawControlPoints(Graphics g)
        {
            foreach (var ctrl in _ptControllers)
            {
                ctrl.DrawControlPoints(g);
            }
        }

        //绘制带变换效果的控制点。
        public void DrawControlPointsWithTransformation(Graphics g, PointF ptCenter)
        {
            foreach (var ctrl in _ptControllers)
            {
                ctrl.DrawControlPointsWithTransformation(g, ptCenter);
            }
        }

        //根据边的类型进行处理。
        public bool MoveWaveHeightPointTo(BoxSide side, float x, float y)
        {
            bool result = false;
            JaggedLineControlPoints controller = GetController(side);
            if (null != controller)
            {
                result = controller.MoveWavyLineHeightPointTo(x, y);
            }

            return result;
        }

        //根据边的类型进行处理。
        public bool MoveIrregularPointTo(BoxSide side, float x, float y)
        {
            bool result = false;
            JaggedLineControlPoints controller = GetController(side);
            if (null != controller)
            {
                result = controller.MoveIrregularLinePointTo(x, y);
            }

            return result;
        }

        //获取数据。
        public void GetData(JaggedRectData data)
        {
            if (null == data)
            {
                return;
            }

            foreach (var ctrl in _ptControllers)
            {
                // A missing side yields null, which JaggedLineControlPoints.GetData ignores.
                var lineData = GetJaggedLineData(data, ctrl.Side);
                ctrl.GetData(lineData);
            }
        }

        //根据边的枚举获取边的数据。
        private JaggedLineData GetJaggedLineData(JaggedRectData data, BoxSide side)
        {
            // Null data and any side outside the four cases both return null.
            JaggedLineData lineData = null;
            if (null == data)
            {
                return null;
            }

            switch (side)
            {
                case BoxSide.Left:
                    lineData = data.LeftSide;
                    break;
                case BoxSide.Top:
                    lineData = data.TopSide;
                    break;
                case BoxSide.Right:
                    lineData = data.RightSide;
                    break;
                case BoxSide.Bottom:
                    lineData = data.BottomSide;
                    break;
                default:
                    break;
            }

            return lineData;
        }

        //根据边的枚举值获取边的两个端点坐标值。
        private void GetEndPoints(RectangleF r, BoxSide side, out PointF ptFrom, out PointF ptTo)
        {
            // Example with r = (0,0,100,50): Left runs (0,50)->(0,0), Top (0,0)->(100,0), Right
            // (100,50)->(100,0), Bottom (0,50)->(100,50). These directions set which side counts
            // as Left or Right in MovePointTo and where the parallel lines fall. Unknown sides
            // return (0,0) for both ends.
            ptFrom = new PointF();
            ptTo = new PointF();
            switch (side)
            {
                case BoxSide.Left:
                    ptFrom = new PointF(r.X, r.Bottom);
                    ptTo = new PointF(r.X, r.Y);
                    break;
                case BoxSide.Top:
                    ptFrom = new PointF(r.X, r.Y);
                    ptTo = new PointF(r.Right, r.Y);
                    break;
                case BoxSide.Right:
                    ptFrom = new PointF(r.Right, r.Bottom);
                    ptTo = new PointF(r.Right, r.Top);
                    break;
                case BoxSide.Bottom:
                    ptFrom = new PointF(r.X, r.Bottom);
                    ptTo = new PointF(r.Right, r.Bottom);
                    break;
                default:
                    break;
            }
        }

        //根据边的枚举值获取该边的曲折线控制器。
        private JaggedLineControlPoints GetController(BoxSide side)
        {
            // Linear search that returns the first controller with a matching side, or null if
            // none matches.
            JaggedLineControlPoints result = null;
            foreach (var ctrl in _ptControllers)
            {
                if (ctrl.Side == side)
                {
                    result = ctrl;
                    break;
                }
            }

            return result;
        }
    }
}
