/*
 * Lets the user place one or two jagged split lines across the selected shape, shades the region
 * those lines affect, and then reports the chosen split through IShapeEditNotifier. A start call
 * (HorizontalSplitShape, VerticalSplitShape, StartSplitShape or UpdateSplitInfo) takes the shape,
 * copies the line style and resets the positions. Mouse moves and clicks in image coordinates
 * update the fractional positions _startPos and _endPos, and UpdateActualSplitPosition turns them
 * into unrotated image-space points. Draw shifts the jagged line held by _jaggedLineManager by
 * offsets from the base line, rotates it with the shape and converts it to view coordinates.
 * Clicks move the status from WillSetStartingPosition to WillSetEndingPosition (skipped for
 * one-stage splits) and then to Done, which raises the split request.
 */
using System.Drawing;
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;


namespace minoTec.Editor
{
    /// <summary>
    /// 切割形状时，绘制切割线条、区域
    /// </summary>
    internal class ShapeSplitter
    {
        private IShapeEditNotifier _shapeEditNotifier;      // 通知绘图形状主体类的接口
        /// <summary>
        /// _jaggedLine is the splitter's own instance. Each start or update call copies the
        /// caller's data into it, and AskToFinishSplitShape copies it out again into the operation
        /// it sends.
        /// </summary>
        private JaggedLineData _jaggedLine;                 // 锯齿线数据
        private IImageSpaceConverter _imageSpaceConverter;  // 图片坐标转换接口
        private SelectedShapes _selectedShapes;             // 被选择的编辑形状

        /// <summary>
        /// Every start call sets this from the current selection, even when validation then fails.
        /// UpdateSplitInfo reuses it without selecting again, so before any start call it is null.
        /// </summary>
        private IShape _currentShape;                       // 正在分割的图片形状              
        private SplitStatus _status;                        // 切割形状的状态
        private LineOrientation _splitDirection;            // 切割线条朝向
        private SplitResult _splitResult;                   // 切割后形成的图形形状

        /// <summary>
        /// 切割线条的起始点，以线条长度的百分比计算，范围：0～1
        /// 切割第一条线时，原点的坐标。
        /// </summary>
        private double _originalStartPos;
        /// <summary>
        /// 第一条切割线条的位置参数，以线条长度的百分比计算，范围：0～1
        /// </summary>
        private double _startPos;
        /// <summary>
        /// 第二条切割线条的位置参数，以线条长度的百分比计算，范围：0～1
        /// </summary>
        private double _endPos;

        /// <summary>
        /// 切割线条的起点
        /// </summary>
        private PointF _ptStartLineFrom;
        /// <summary>
        /// 切割线条的终点
        /// </summary>
        private PointF _ptStartLineTo;

        /// <summary>
        /// 切割线条的起点
        /// </summary>
        private PointF _ptEndLineFrom;
        /// <summary>
        /// 切割线条的终点
        /// </summary>
        private PointF _ptEndLineTo;

        /// <summary>
        /// Base line of the split in unrotated image coordinates. For horizontal splits it is the
        /// top edge from left to right, and for vertical splits the left edge from bottom to top.
        /// The jagged line manager is built on this line, and every drawn line is this base line
        /// shifted by its offset from _ptOrgFrom.
        /// </summary>
        private PointF _ptOrgFrom;
        private PointF _ptOrgTo;

        /// <summary>
        /// 管理分割线的类实例
        /// </summary>
        private JaggedLineManager _jaggedLineManager;

        /// <summary>
        /// 是否处于工作状态
        /// </summary>
        public bool IsActive
        {
            // Only the two placement states count as active. Inactive and Done both return false,
            // so after the finishing click the splitter is no longer active and Draw shows
            // nothing.
            get { return _status == SplitStatus.WillSetStartingPosition || _status == SplitStatus.WillSetEndingPosition; }
        }

        /// <summary>
        /// 获取第一条切割线条的中心点坐标
        /// </summary>
        public PointF StartLineCenter
        {
            // Midpoint of the first split line in unrotated image coordinates, as last computed by
            // UpdateActualSplitPosition.
            get { return UtilGraphic.CalcLineCenter(_ptStartLineFrom, _ptStartLineTo); }
        }

        /// <summary>
        /// 是否只有1次切割动作
        /// </summary>
        private bool IsOneStageSplit
        {
            // Decided from _splitResult alone. MouseDown uses it to finish on the first click, and
            // Draw uses it to shade a region already in the first stage.
            get { return SplitShapeHelper.IsOneStageSplit(_splitResult); }
        }

        // 构造函数
        public ShapeSplitter(IShapeEditNotifier shapeEditNotifier, IImageSpaceConverter imageSpaceConverter, SelectedShapes selectedShapes)
        {
            _shapeEditNotifier = shapeEditNotifier;
            _imageSpaceConverter = imageSpaceConverter;
            _selectedShapes = selectedShapes;

            // Starts inactive, with the first line at the middle (0.5), the second at 0, a
            // horizontal direction and KeepMid; nothing is drawn until a start call succeeds.
            _status = SplitStatus.Inactive;
            InitSplitPosition();
            _splitDirection = LineOrientation.Horizontal;
            _splitResult = SplitResult.KeepMid;

            // 分割线使用数据
            _jaggedLine = new JaggedLineData();

            // 实例化分割线管理类
            _jaggedLineManager = new JaggedLineManager();
        }

        /// <summary>
        /// 水平切割形状，分割线条水平
        /// </summary>
        /// <param name="jaggedLine">锯齿线数据</param>
        /// <returns></returns>
        public bool HorizontalSplitShape(JaggedLineData jaggedLine)
        {
            // If validation fails the method returns false and the status is left unchanged,
            // though _currentShape already holds the newly selected shape.
            _currentShape = _selectedShapes.GetSelectedShape();
            if (!ValidateData(_currentShape, jaggedLine))
            {
                return false;
            }

            _jaggedLine.CopyFrom(jaggedLine);   // 记录当前使用的分割线效果

            _splitDirection = LineOrientation.Horizontal;
            // Must follow the direction assignment, because StartSplitting computes the line
            // points for _splitDirection.
            StartSplitting();

            return true;
        }

        /// <summary>
        /// 垂直切割形状，分割线条垂直
        /// </summary>
        /// <param name="jaggedLine">锯齿线数据</param>
        /// <returns></returns>
        public bool VerticalSplitShape(JaggedLineData jaggedLine)
        {
            // Same steps as HorizontalSplitShape with the vertical direction; the split lines then
            // run from the bottom edge of the box to the top edge.
            _currentShape = _selectedShapes.GetSelectedShape();
            if (!ValidateData(_currentShape, jaggedLine))
            {
                return false;
            }

            _jaggedLine.CopyFrom(jaggedLine);   // 记录当前使用的分割线效果

            _splitDirection = LineOrientation.Vertical;
            StartSplitting();

            return true;
        }

        /// <summary>
        /// 启动按指定方向切割形状分割动作
        /// </summary>
        /// <param name="splitDirection">分割线条的朝向</param>
        /// <param name="jaggedLine">锯齿线数据</param>
        /// <returns></returns>
        public bool StartSplitShape(LineOrientation splitDirection, JaggedLineData jaggedLine)
        {
            // General form of the two methods above, with the direction chosen by the caller.
            _currentShape = _selectedShapes.GetSelectedShape();
            if (!ValidateData(_currentShape, jaggedLine))
            {
                return false;
            }

            _jaggedLine.CopyFrom(jaggedLine);   // 记录当前使用的分割线效果

            _splitDirection = splitDirection;
            StartSplitting();

            return true;
        }

        /// <summary>
        /// 更新分割形状相关信息
        /// </summary>
        /// <param name="splitDirection">分割线条的朝向</param>
        /// <param name="splitResult">切割完成后，留住形状的那部分形状</param>
        /// <param name="jaggedLine">锯齿线数据</param>
        /// <returns></returns>
        public bool UpdateSplitInfo(LineOrientation splitDirection, SplitResult splitResult, JaggedLineData jaggedLine)
        {
            // Validates the shape chosen by the last start call instead of reading the selection
            // again.
            if (!ValidateData(_currentShape, jaggedLine))
            {
                return false;
            }

            _jaggedLine.CopyFrom(jaggedLine);   // 记录当前使用的分割线效果

            _splitDirection = splitDirection;
            _splitResult = splitResult;

            // Restarting returns the status to the first stage and the lines to their initial
            // positions, so any lines already placed are discarded.
            StartSplitting();

            return true;
        }

        /// <summary>
        /// 清除切割状态和位置数据
        /// </summary>
        public void Clear()
        {
            // Resets the status, positions, direction and all cached points; _splitResult,
            // _currentShape and the stored line style are kept.
            _status = SplitStatus.Inactive;
            InitSplitPosition();
            _splitDirection = LineOrientation.Horizontal;

            _ptStartLineFrom = new PointF();
            _ptStartLineTo = new PointF();
            _ptEndLineFrom = new PointF();
            _ptEndLineTo = new PointF();
            _ptOrgFrom = new PointF();
            _ptOrgTo = new PointF();
        }

        #region 绘图

        /// <summary>
        /// 绘制分割过程中的附加图像
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // Nothing is drawn in the Inactive or Done states. In the first stage a one-stage
            // split already shows the region bounded by its single line; otherwise only the first
            // line is shown until a click fixes it.
            switch (_status)
            {
                case SplitStatus.WillSetStartingPosition:
                    if (IsOneStageSplit)
                    {
                        DrawCutOffArea(g);
                    }
                    else
                    {
                        DrawStartingLine(g);
                    }
                    break;
                case SplitStatus.WillSetEndingPosition:
                    DrawCutOffArea(g);
                    break;
            }
        }

        /// <summary>
        /// 绘制将要实施分割的起始位置的线条
        /// </summary>
        /// <param name="g"></param>
        private void DrawStartingLine(Graphics g)
        {
            switch (_splitDirection)
            {
                case LineOrientation.Horizontal:
                    DrawHorizontalStartingLine(g);
                    break;
                case LineOrientation.Vertical:
                    DrawVerticalStartingLine(g);
                    break;
            }
        }

        /// <summary>
        /// 绘制将要实施分割的起始位置的线条，水平切割时才被调用
        /// </summary>
        /// <param name="g"></param>
        private void DrawHorizontalStartingLine(Graphics g)
        {
            double offsetX = 0;
            // Offset from the base line on the top edge down to the first line. For example, box
            // top 20, height 50 and _startPos 0.5 give 45 − 20 = 25. The x offset is 0 because
            // both lines span the same width.
            double offsetY = _ptStartLineFrom.Y - _ptOrgFrom.Y;

            List<PointF> pts = GetPointsInViewCoord(offsetX, offsetY);

            UtilDrawing.DrawLines(g, pts.ToArray(), Constants.DefaultHighLightDrawing, 1);
        }

        /// <summary>
        /// 绘制将要实施分割的起始位置的线条，垂直切割时才被调用
        /// </summary>
        /// <param name="g"></param>
        private void DrawVerticalStartingLine(Graphics g)
        {
            // Offset from the left edge to the first line; for example, box left 10, width 100 and
            // _startPos 0.5 give 60 − 10 = 50.
            double offsetX = _ptStartLineFrom.X - _ptOrgFrom.X;
            double offsetY = 0;

            List<PointF> pts = GetPointsInViewCoord(offsetX, offsetY);

            UtilDrawing.DrawLines(g, pts.ToArray(), Constants.DefaultHighLightDrawing, 1);
        }

        /// <summary>
        /// 绘制切割动作影响到的区域
        /// </summary>
        /// <param name="g"></param>
        private void DrawCutOffArea(Graphics g)
        {
            switch (_splitDirection)
            {
                case LineOrientation.Horizontal:
                    DrawHorizontalCutOffArea(g);
                    break;
                case LineOrientation.Vertical:
                    DrawVerticalCutOffArea(g);
                    break;
            }
        }

        /// <summary>
        /// 绘制切割动作影响到的区域，水平方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawHorizontalCutOffArea(Graphics g)
        {
            // KeepSecond shades the area below the first line, KeepFirst the area above it, and
            // KeepMid or any other value the band between the two lines.
            switch (_splitResult)
            {
                case SplitResult.KeepSecond:
                    DrawHorizontalCutOffBottomArea(g);
                    break;
                case SplitResult.KeepFirst:
                    DrawHorizontalCutOffTopArea(g);
                    break;
                default:
                    DrawHorizontalCutOffMidArea(g);
                    break;
            }
        }

        /// <summary>
        /// 绘制切割动作影响到的中间区域，水平方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawHorizontalCutOffMidArea(Graphics g)
        {
            double offsetX = 0;
            double offsetY1 = _ptStartLineFrom.Y - _ptOrgFrom.Y;
            // Before the mouse first moves in the second stage, _endPos is still 0, so the band
            // then runs from the top edge to the first line.
            double offsetY2 = _ptEndLineFrom.Y - _ptOrgFrom.Y;

            List<PointF> pts1InViewCoord = GetPointsInViewCoord(offsetX, offsetY1);
            List<PointF> pts2InViewCoord = GetPointsInViewCoord(offsetX, offsetY2);

            DrawCutOffPolygon(g, pts1InViewCoord, pts2InViewCoord);
        }

        /// <summary>
        /// 绘制切割动作影响到的顶部区域，水平方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawHorizontalCutOffTopArea(Graphics g)
        {
            double offsetX = 0;
            double offsetY1 = _ptStartLineFrom.Y - _ptOrgFrom.Y;

            List<PointF> pts1InViewCoord = GetPointsInViewCoord(offsetX, offsetY1);

            // Corners go through the same rotation and view conversion as the line. The polygon is
            // therefore top-left corner, line points, top-right corner, and it closes along the
            // top edge.
            PointF ptUnrotatedCornerTopLeft = GetCornerPointInViewCoord(RectCorner.LeftTop);
            PointF ptUnrotatedCornerTopRight = GetCornerPointInViewCoord(RectCorner.RightTop);

            List<PointF> pts = ConstructPolygonFromPoints(ptUnrotatedCornerTopLeft, pts1InViewCoord, ptUnrotatedCornerTopRight);

            FillCutOffPolygon(g, pts);
            DrawSplittingLine(g, pts1InViewCoord);
        }

        /// <summary>
        /// 绘制切割动作影响到的底部区域，水平方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawHorizontalCutOffBottomArea(Graphics g)
        {
            double offsetX = 0;
            double offsetY1 = _ptStartLineFrom.Y - _ptOrgFrom.Y;

            List<PointF> pts1InViewCoord = GetPointsInViewCoord(offsetX, offsetY1);

            // Same polygon built on the bottom corners, enclosing the area between the line and
            // the bottom edge.
            PointF ptUnrotatedCornerBottomLeft = GetCornerPointInViewCoord(RectCorner.LeftBottom);
            PointF ptUnrotatedCornerBottomRight = GetCornerPointInViewCoord(RectCorner.RightBottom);

            List<PointF> pts = ConstructPolygonFromPoints(ptUnrotatedCornerBottomLeft, pts1InViewCoord, ptUnrotatedCornerBottomRight);

            FillCutOffPolygon(g, pts);
            DrawSplittingLine(g, pts1InViewCoord);
        }

        /// <summary>
        /// 绘制切割动作影响到的区域，垂直方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawVerticalCutOffArea(Graphics g)
        {
            // KeepSecond shades the area right of the first line, KeepFirst the area left of it,
            // and other values the band between the two lines.
            switch (_splitResult)
            {
                case SplitResult.KeepSecond:
                    DrawVerticalCutOffRightArea(g);
                    break;
                case SplitResult.KeepFirst:
                    DrawVerticalCutOffLeftArea(g);
                    break;
                default:
                    DrawVerticalCutOffMidArea(g);
                    break;
            }
        }

        /// <summary>
        /// 绘制切割动作影响到的中间区域，垂直方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawVerticalCutOffMidArea(Graphics g)
        {
            double offsetX1 = _ptStartLineFrom.X - _ptOrgFrom.X;
            // For vertical splits the band lies between the two x offsets. Before the mouse moves
            // in the second stage the second offset is 0, which is the left edge.
            double offsetX2 = _ptEndLineFrom.X - _ptOrgFrom.X;
            double offsetY = 0;

            List<PointF> pts1InViewCoord = GetPointsInViewCoord(offsetX1, offsetY);
            List<PointF> pts2InViewCoord = GetPointsInViewCoord(offsetX2, offsetY);

            DrawCutOffPolygon(g, pts1InViewCoord, pts2InViewCoord);
        }

        /// <summary>
        /// 绘制切割动作影响到的左部区域，垂直方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawVerticalCutOffLeftArea(Graphics g)
        {
            double offsetX1 = _ptStartLineFrom.X - _ptOrgFrom.X;
            double offsetY = 0;

            List<PointF> pts1InViewCoord = GetPointsInViewCoord(offsetX1, offsetY);

            PointF ptUnrotatedCornerTopLeft = GetCornerPointInViewCoord(RectCorner.LeftTop);
            PointF ptUnrotatedCornerBottomLeft = GetCornerPointInViewCoord(RectCorner.LeftBottom);

            // The bottom corner comes first, matching the vertical base line, which is given to
            // the line manager from the bottom edge to the top edge.
            List<PointF> pts = ConstructPolygonFromPoints(ptUnrotatedCornerBottomLeft, pts1InViewCoord, ptUnrotatedCornerTopLeft);

            FillCutOffPolygon(g, pts);
            DrawSplittingLine(g, pts1InViewCoord);
        }

        /// <summary>
        /// 绘制切割动作影响到的右部区域，垂直方向时采用这个函数
        /// </summary>
        /// <param name="g"></param>
        private void DrawVerticalCutOffRightArea(Graphics g)
        {
            double offsetX1 = _ptStartLineFrom.X - _ptOrgFrom.X;
            double offsetY = 0;

            List<PointF> pts1InViewCoord = GetPointsInViewCoord(offsetX1, offsetY);

            PointF ptUnrotatedCornerTopRight = GetCornerPointInViewCoord(RectCorner.RightTop);
            PointF ptUnrotatedCornerBottomRight = GetCornerPointInViewCoord(RectCorner.RightBottom);

            // Same ordering as the left area, using the right corners, so the polygon encloses the
            // region right of the line.
            List<PointF> pts = ConstructPolygonFromPoints(ptUnrotatedCornerBottomRight, pts1InViewCoord, ptUnrotatedCornerTopRight);

            FillCutOffPolygon(g, pts);
            DrawSplittingLine(g, pts1InViewCoord);
        }

        /// <summary>
        /// 绘制切割影响的区域
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts1"></param>
        /// <param name="pts2"></param>
        private void DrawCutOffPolygon(Graphics g, List<PointF> pts1, List<PointF> pts2)
        {
            // UtilGraphic joins the two jagged lines into one polygon, and the overload below
            // skips a null list.
            List<PointF> ptsPolygon = UtilGraphic.ConstructPolygonsFrom2Lines(pts1, pts2);
            DrawCutOffPolygon(g, ptsPolygon);
        }

        /// <summary>
        /// 绘制切割影响的区域
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ptsPolygon"></param>
        private void DrawCutOffPolygon(Graphics g, List<PointF> ptsPolygon)
        {
            // Both fills and outlines the region. This is used for the band between two lines,
            // where no separate split line is drawn.
            if (ptsPolygon != null)
            {
                PointF[] pts = ptsPolygon.ToArray();

                UtilDrawing.FillPolygon(g, pts, Constants.DefaultHighLightCutOffColor);
                UtilDrawing.DrawPolygon(g, pts, Constants.DefaultHighLightDrawing, (float)1);
            }
        }

        /// <summary>
        /// 绘制切割影响的区域
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ptsPolygon"></param>
        private void FillCutOffPolygon(Graphics g, List<PointF> ptsPolygon)
        {
            // Used for regions on one side of a single line; DrawSplittingLine draws that line
            // separately afterwards.
            if (ptsPolygon != null)
            {
                PointF[] pts = ptsPolygon.ToArray();

                UtilDrawing.FillPolygon(g, pts, Constants.DefaultHighLightCutOffColor);
                // 不需要绘出外框，因为已经绘制出分割线
            }
        }

        /// <summary>
        /// 绘制分割线条
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        private void DrawSplittingLine(Graphics g, List<PointF> pts)
        {
            if (pts != null)
            {
                UtilDrawing.DrawLines(g, pts.ToArray(), Constants.DefaultHighLightDrawing, 1);
            }
        }

        #endregion 绘图

        /// <summary>
        /// 检查是否可以进行切割动作
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="jaggedLine"></param>
        /// <returns></returns>
        private bool ValidateData(IShape shape, JaggedLineData jaggedLine)
        {
            // Splitting needs a line style and a shape whose type supports splitting. The status
            // is not touched here, so a failed check leaves any running split as it was.
            if (jaggedLine == null)
            {
                return false;
            }

            if (!ShapeTypeInfo.SupportSplit(shape))
            {
                return false;
            }

            return true;
        }

        private void StartSplitting()
        {
            // Order matters here. Positions are reset before the points are computed, and the
            // manager receives the base line only after UpdateActualSplitPosition has set
            // _ptOrgFrom and _ptOrgTo. This is the only place the manager's line is set; later
            // mouse moves change only the offsets, because the base line depends just on the box
            // and the direction.
            _status = SplitStatus.WillSetStartingPosition;

            InitSplitPosition();

            UpdateActualSplitPosition();

            // 启动管理分割线的类实例，让它开始工作
            _jaggedLineManager.SetData(_jaggedLine);
            _jaggedLineManager.UpdateLine(_ptOrgFrom, _ptOrgTo);
        }

        /// <summary>
        /// 更新切割操作时涉及到的位置坐标
        /// 这个方法得到的坐标是没有经过旋转之前的原始坐标，是在图片坐标系里的坐标。
        /// 在进行切割动作时不支持形状旋转动作。
        /// </summary>
        private void UpdateActualSplitPosition()
        {
            // Converts the fractional positions into points on the unrotated BodyBox. Horizontal
            // example with box (10, 20, 100 × 50), _startPos 0.5 and _endPos 0: the first line
            // lies at y 45 from x 10 to 110, and the second lies at y 20 on the top edge. Vertical
            // example with the same box and positions: the first line lies at x 60 from y 70 to y
            // 20, and the second lies at x 10.
            RectangleF box = _currentShape.BodyBox;
            double left = box.X;  // 最左边的坐标
            double top = box.Y;   // 最上面的坐标
            double right = box.Right;
            double bottom = box.Bottom;

            switch (_splitDirection)
            {
                // 水平切割
                case LineOrientation.Horizontal:
                    _ptOrgFrom = new PointF((float)left, (float)top);
                    _ptOrgTo = new PointF((float)right, (float)top);

                    double height1 = _startPos * box.Height;
                    double height2 = _endPos * box.Height;
                    _ptStartLineFrom = new PointF((float)left, (float)(top + height1));
                    _ptStartLineTo = new PointF((float)right, (float)(top + height1));
                    
                    _ptEndLineFrom = new PointF((float)left, (float)(top + height2));
                    _ptEndLineTo = new PointF((float)right, (float)(top + height2));
                    break;

                // 垂直切割
                case LineOrientation.Vertical:
                    double width1 = _startPos * box.Width;
                    double width2 = _endPos * box.Width;
                    
                    // Y轴是倒着算高度的
                    _ptOrgFrom = new PointF((float)left, (float)bottom);   
                    _ptOrgTo = new PointF((float)left, (float)top);

                    _ptStartLineFrom = new PointF((float)(left + width1), (float)bottom);   
                    _ptStartLineTo = new PointF((float)(left + width1), (float)top);
                    
                    _ptEndLineFrom = new PointF((float)(left + width2), (float)bottom);
                    _ptEndLineTo = new PointF((float)(left + width2), (float)top);
                    break;
            }
        }

        private List<PointF> GetPointsInViewCoord(double offsetX, double offsetY)
        {
            // Rebuilds the jagged points at a resolution chosen from the current view, shifted by
            // the given offset from the base line, in unrotated image coordinates.
            ResolutionLevel resolution = ResolutionResolver.DetermineResolution(_imageSpaceConverter);

            List<PointF> pts = _jaggedLineManager.GetLinePoints(resolution, false, offsetX, offsetY);

            // 考虑形状的旋转情况
            if (_currentShape.InRotation)
            {
                // 需要注意的是图片形状被旋转前的分割线的坐标
                // 应首先旋转到形状旋转后的位置。
                UtilGraphic.RotatePointsInDegree(_currentShape.Center, pts, _currentShape.Rotation);
            }

            List<PointF> ptsInViewCoord;
            // Conversion to view coordinates comes last, after the rotation about the shape
            // centre, so the line follows the rotated shape on screen.
            CoordHelper.ConvertPoints2ViewCoord(_imageSpaceConverter, pts, out ptsInViewCoord);

            return ptsInViewCoord;
        }

        #region 鼠标事件处理

        /// <summary>
        /// 鼠标移动时，更新切割线条位置
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        /// <returns>线条位置是否改变</returns>
        public bool MouseMove(double xImage, double yImage)
        {
            // Only the two placement states react; in any other state a move reports no change.
            // Points are recomputed only when the fractional position changed, and that is what
            // the method returns.
            bool posChanged = false;
            switch (_status)
            {
                case SplitStatus.WillSetStartingPosition:
                    posChanged = UpdateStartSplitLinePosition(xImage, yImage);
                    break;
                case SplitStatus.WillSetEndingPosition:
                    posChanged = UpdateEndSplitLinePosition(xImage, yImage);
                    break;
            }

            if (posChanged)
            {
                UpdateActualSplitPosition();
            }

            return posChanged;
        }

        /// <summary>
        /// 鼠标按下时，确定切割线条位置并进入下一个状态
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        public void MouseDown(double xImage, double yImage)
        {
            bool posChanged = false;
            // The new status is applied only after the positions and points are updated, so
            // AskToFinishSplitShape sends the final positions. A one-stage split finishes on its
            // first click, and a two-stage split needs a second click; in other states the status
            // stays as it was.
            SplitStatus nextStatus = _status;
            switch (_status)
            {
                case SplitStatus.WillSetStartingPosition:
                    posChanged = UpdateStartSplitLinePosition(xImage, yImage);
                    nextStatus = IsOneStageSplit ? SplitStatus.Done : SplitStatus.WillSetEndingPosition;
                    break;
                case SplitStatus.WillSetEndingPosition:
                    posChanged = UpdateEndSplitLinePosition(xImage, yImage);
                    nextStatus = SplitStatus.Done;
                    break;
            }

            if (posChanged)
            {
                UpdateActualSplitPosition();
            }

            _status = nextStatus;
            if (_status == SplitStatus.Done)
            {
                AskToFinishSplitShape();
            }
        }

        /// <summary>
        /// 根据鼠标位置，更新线条位置数据
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool UpdateStartSplitLinePosition(double x, double y)
        {
            // Both _originalStartPos and _startPos follow the mouse here. _originalStartPos keeps
            // the first line's place, because the second stage may swap _startPos.
            double pos = CalcLinePosition(x, y);
            
            bool posChanged = !UtilValue.DoubleValueIdentical(pos, _startPos);
            if (posChanged)
            {
                _originalStartPos = pos;
                _startPos = pos;
            }

            return posChanged;
        }

        /// <summary>
        /// 根据鼠标位置，更新线条位置数据
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool UpdateEndSplitLinePosition(double x, double y)
        {
            double pos = CalcLinePosition(x, y);

            bool posChanged = !UtilValue.DoubleValueIdentical(pos, _endPos);
            if (posChanged)
            {
                _endPos = pos;
                // Keeps _startPos no greater than _endPos, whichever side the second line is on.
                // With the first line fixed at 0.5: mouse at 0.8 gives start 0.5 and end 0.8;
                // mouse at 0.3 gives start 0.3 and end 0.5; mouse at exactly 0.5 takes the else
                // branch, so both become 0.5.
                if (_endPos > _originalStartPos)
                {
                    // 新线条位于旧线条之下，起始线条使用旧位置
                    _startPos = _originalStartPos;
                }
                else
                {
                    // 新线条位于旧线条之上，起始线条使用新位置
                    _startPos = _endPos;
                    _endPos = _originalStartPos;
                }
            }

            return posChanged;
        }

        /// <summary>
        /// 计算线条位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private double CalcLinePosition(double x, double y)
        {
            double pos = 0;
            // Returns 0 when the direction matches neither case.
            switch (_splitDirection)
            {
                case LineOrientation.Horizontal:
                    pos = CalcHorizontalLinePosition(x, y);
                    break;
                case LineOrientation.Vertical:
                    pos = CalcVerticalLinePosition(x, y);
                    break;
            }
            return pos;
        }

        /// <summary>
        /// 计算水平方向的线条位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private double CalcHorizontalLinePosition(double x, double y)
        {
            double pos = 0;

            RectangleF box = _currentShape.BodyBox;
            double height = box.Height;
            // A zero or negative height cannot be divided by, so the position falls back to 0, the
            // top edge.
            if (height <= 0)
            {
                return 0;
            }
            
            // 鼠标位置数据需要还原到形状未被旋转之前的状态
            if (_currentShape.InRotation)
            {
                UtilTransform.RotatePoint(_currentShape.Rotation, _currentShape.Center, ref x, ref y);
            }

            // Fraction of the box height, clamped to 0–1. For example, with box top 20 and height
            // 50: y 45 gives 0.5, y 100 gives 1.6 clamped to 1, and y 0 gives −0.4 clamped to 0.
            pos = (y - box.Y) / height;

            UtilValueRange.ClampDouble(ref pos, 0, 1);
            return pos;
        }

        /// <summary>
        /// 计算垂直方向的线条位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private double CalcVerticalLinePosition(double x, double y)
        {
            double pos = 0;

            RectangleF box = _currentShape.BodyBox;
            double width = box.Width;
            if (width <= 0)
            {
                return 0;
            }

            // 鼠标位置数据需要还原到形状未被旋转之前的状态
            if (_currentShape.InRotation)
            {
                UtilTransform.RotatePoint(_currentShape.Rotation, _currentShape.Center, ref x, ref y);
            }

            // Fraction of the box width, clamped to 0–1. For example, with box left 10 and width
            // 100: x 85 gives 0.75, and x 200 gives 1.
            pos = (x - box.X) / width;

            UtilValueRange.ClampDouble(ref pos, 0, 1);
            return pos;
        }

        /// <summary>
        /// 让外部模块知道，进行形状分割动作的准备工作已处理完毕。具体的处理动作可由外部模块发起。
        /// </summary>
        private void AskToFinishSplitShape()
        {
            // Packs a new operation with the line style, direction, both positions and the part to
            // keep. For a one-stage split _endPos is still 0 from InitSplitPosition.
            SplitShapeOperation data = new SplitShapeOperation();
            data.JaggedLine.CopyFrom(_jaggedLine);
            data.SplitDirection = _splitDirection;
            data.StartPosition = _startPos;
            data.EndPosition = _endPos;
            data.SplitResult = _splitResult;
            
            // The splitter does not cut the shape itself; it only raises the request with the
            // current shape and leaves the status at Done.
            _shapeEditNotifier.FireEvent_AskToSplitShape(_currentShape, data);
        }

        #endregion 鼠标事件处理

        #region 坐标转换、计算

        /// <summary>
        /// 初始化分割线位置
        /// </summary>
        private void InitSplitPosition()
        {
            // New splits start with the first line across the middle. _endPos 0 puts the second
            // line on the top or left edge until the mouse moves in the second stage.
            _originalStartPos = 0.5;
            _startPos = _originalStartPos;
            _endPos = 0;
        }

        /// <summary>
        /// 获取图片形状的指定顶点所在位置，进行必要的坐标转换和旋转角度计算
        /// 计算得到的坐标为视图显示坐标
        /// </summary>
        /// <param name="corner">图片形状的顶点序号</param>
        /// <returns>顶点在视图坐标里的坐标，已经经历过旋转角度变换</returns>
        private PointF GetCornerPointInViewCoord(RectCorner corner)
        {
            // Uses the same rotate-then-convert steps as GetPointsInViewCoord, so the corners and
            // the jagged lines meet on screen.
            PointF pt = UtilGraphic.GetCorner(_currentShape.BodyBox, corner);   // 获取角点坐标

            // 考虑形状的旋转情况
            if (_currentShape.InRotation)
            {
                UtilGraphic.RotatePointInDegree(_currentShape.Center, ref pt, _currentShape.Rotation);
            }

            // 坐标系转换
            CoordHelper.ConvertPoint2ViewCoord(_imageSpaceConverter, ref pt);

            return pt;
        }

        private List<PointF> ConstructPolygonFromPoints(PointF ptStart, List<PointF> ptsIntermediate, PointF ptEnd)
        {
            // The list is start corner, line points, end corner; the polygon closes from the end
            // corner back to the start corner.
            List<PointF> pts = new List<PointF>();
            pts.Add(ptStart);
            pts.AddRange(ptsIntermediate);
            pts.Add(ptEnd);

            return pts;
        }

        #endregion 坐标转换、计算

    }
}
