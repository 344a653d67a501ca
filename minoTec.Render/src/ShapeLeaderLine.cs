/*
 * Models and draws a leader line: a polyline that runs from a start point along one axis to a mid
 * point and then on to a target point, with an optional text label and an optional outline shape
 * (oval, rectangle, rounded rectangle, diamond, hexagon or octagon) attached at the start.
 * Geometry is stored in image coordinates. The property setters other than BodyBox, the
 * translations, SetAssociatedShapeSize and both clone paths end in UpdateTransientData, which
 * recomputes the mid point, label box, shape box, polygon outline and round-corner points from the
 * stored fields. Draw converts the line to view coordinates and then paints shadow, glow and
 * content. DrawShapeMask and the solid shadow reuse DrawContent with other style settings or
 * offset points, and the label and shape boxes are placed by switching on the pointing direction
 * and the text position type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Keeps the stored inputs (start, target, direction, mid-point distance, label, text position,
    /// associated shape) apart from the transient values derived from them. Code that changes an
    /// input directly, instead of through a setter, must call UpdateTransientData afterwards, or
    /// the extents, hit boxes and drawn line go stale.
    /// </summary>
    public class ShapeLeaderLine : Shape
    {
        #region Constants
        /// <summary>
        /// Input corner radius for the rounded-rectangle associated shape. DrawRoundedRectangle
        /// passes it through ShapeHelper.CalcPhysicalRectangleCornerRadius together with the
        /// view-space box, and draws with the returned value rather than this one.
        /// </summary>
        public const double DefaultRoundedRectRadius = 0.4;
        #endregion

        #region Member Variables
        /// <summary>
        /// Start of the line and the anchor for both the associated shape box and the default label
        /// position, in image coordinates.
        /// </summary>
        private PointF _ptStart = new PointF();
        /// <summary>
        /// End of the line; TranslateMainBody leaves it in place while the start moves.
        /// </summary>
        private PointF _ptPointTo = new PointF();
        /// <summary>
        /// Axis of the first segment. Unknown puts the mid point on the start point, and it falls
        /// into the Right branches when the label and shape boxes are placed.
        /// </summary>
        private PointingDirection _direction = PointingDirection.Unknown;
        /// <summary>
        /// Length of the first segment in image units, kept at zero or above by its setter.
        /// </summary>
        private double _midPointDistance = 0;
        private TextPosition _textPositionInfo = new TextPosition();
        private LineLabel _lineLabel = new LineLabel();
        private AssociatedShapeInfo _associatedShape = new AssociatedShapeInfo();


        // Transient data.
        private PointF _ptMid = new PointF();
        /// <summary>
        /// Label bounds in image coordinates, measured with the current font and set by
        /// CalcTextBox; it feeds Extent.
        /// </summary>
        private RectangleF _labelTextExtents = new RectangleF();
        /// <summary>
        /// Associated-shape bounds in image coordinates. It is the source for the polygon outline
        /// and is reported as BodyBox, and any value written through BodyBox is replaced on the
        /// next UpdateTransientData.
        /// </summary>
        private RectangleF _associatedShapeExtents = new RectangleF();
        /// <summary>
        /// Polygon corners of the associated shape in image coordinates, rebuilt by
        /// UpdateOutlinePoints. Drawing does not read this list; it builds a fresh outline from the
        /// view-space box instead.
        /// </summary>
        protected List<PointF> _ptsOutline = new List<PointF>();
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Only tags the instance with the leader-line shape type. All points start at the origin,
        /// so the transient data stays at its defaults until a setter or UpdateTransientData runs.
        /// </summary>
        public ShapeLeaderLine()
        {
            _type = (int)ShapeType.LeaderLine;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Moving the start drags the mid point, the label box and the associated shape box with
        /// it, because all three are derived from it on update.
        /// </summary>
        public PointF StartPoint
        {
            get { return _ptStart; }
            set 
            { 
                _ptStart = value;
                UpdateTransientData();
            }
        }

        /// <summary>
        /// Changing the direction swaps which axis the first segment follows and picks another
        /// placement rule for the label and the shape box.
        /// </summary>
        public PointingDirection Direction
        {
            get { return _direction; }
            set 
            { 
                _direction = value;
                UpdateTransientData();
            }
        }

        public PointF PointTo
        {
            get { return _ptPointTo; }
            set
            {
                _ptPointTo = value;
                UpdateTransientData();
            }
        }

        /// <summary>
        /// Negative input is clamped to zero: setting -5 stores 0, so the mid point coincides with
        /// the start and the first segment collapses.
        /// </summary>
        public double MidPointDistance
        {
            get { return _midPointDistance; }
            set
            {
                _midPointDistance = value;
                if (_midPointDistance < 0)
                    _midPointDistance = 0;
                UpdateTransientData();
            }
        }

        /// <summary>
        /// The whole object is replaced here. Editing a member of the returned instance in place
        /// does not trigger an update, which is why CopyDataTo calls UpdateTransientData itself
        /// after copying into these objects.
        /// </summary>
        public TextPosition TextPositionInfo
        {
            get { return _textPositionInfo; }
            set
            {
                _textPositionInfo = value;

                UpdateTransientData();
            }
        }

        public LineLabel LineLabel
        {
            get { return _lineLabel; }
            set
            {
                _lineLabel = value;
                UpdateTransientData();
            }
        }

        /// <summary>
        /// Read-only. It is valid only after UpdateTransientData has run following the last change
        /// to the start, direction or distance.
        /// </summary>
        public PointF MidPoint
        {
            get { return _ptMid; }
        }

        public RectangleF LabelExtents
        {
            get { return _labelTextExtents; }
        }

        public AssociatedShapeInfo AssociatedShape
        {
            get { return _associatedShape; }
            set
            {
                _associatedShape = value;

                UpdateTransientData();
            }
        }

        public RectangleF AssociatedShapeExtents
        {
            get { return _associatedShapeExtents; }
        }
        
        /// <summary>
        /// A null associated-shape object counts as no shape, the same as the None type.
        /// </summary>
        public bool HasAssociatedShape
        {
            get
            {
                if (_associatedShape != null)
                    return _associatedShape.AssociatedShapeType != AssociatedShapeType.None;
                else
                    return false;
            }
        }

        #region Override Shape's Member in Base Class
        /// <summary>
        /// Union of the bounds of the three raw line points, the label box and the associated shape
        /// box. Start (100,50), mid (60,50) and target (60,120) alone give x 60 to 100 and y 50 to
        /// 120, and the label and shape boxes can only widen that. The rounded line is not used
        /// here.
        /// </summary>
        public override RectangleF Extent
        {
            get 
            {
                RectangleF rfLine = UtilGraphic.CalcExtents(new List<PointF>(){_ptStart, _ptMid, _ptPointTo});
                return  UtilGraphic.UnionRectangles(rfLine, _labelTextExtents, _associatedShapeExtents);
            }
        }

        /// <summary>
        /// The shape reports a body box only when an associated shape is set, and that box is the
        /// associated shape's extents.
        /// </summary>
        public override bool HasBodyBox
        {
            get 
            {
                return HasAssociatedShape;
            }
        }

        public override RectangleF BodyBox
        {
            get
            {
                return _associatedShapeExtents;
            }

            set
            {
                _associatedShapeExtents = value;
            }
        }
        #endregion Override Shape's Member in Base Class

        #endregion

        #region Public Methods
        /// <summary>
        /// The order matters. The mid point must exist before the label box, which is placed
        /// relative to it, and before the round-corner points, which include it. The shape box must
        /// be computed before the outline points, which are built from it.
        /// </summary>
        public void UpdateTransientData()
        {
            // Calculate the middle point.
            _ptMid = CalcMidPointPosition();

            // Calculate the extents for text.
            _labelTextExtents = CalcTextBox();

            _associatedShapeExtents = CalcAssociatedShapeBox();

            // Re-initialize the outline points.
            UpdateOutlinePoints();

            UpdateRoundCornerPoints();
        }

        /// <summary>
        /// Negative sizes are clamped to zero on each axis, so (-10, 20) is stored as (0, 20). The
        /// update afterwards resizes the shape box and its polygon outline.
        /// </summary>
        public void SetAssociatedShapeSize(double width, double height)
        {
            if (width < 0)
                width = 0;
            if (height < 0)
                height = 0;

            _associatedShape.Size = new SizeF((float)width, (float)height);

            UpdateTransientData();
        }

        /// <summary>
        /// Paints in order: shadow, then glow, then the content on top. A null Graphics skips
        /// drawing, while a null converter is handled inside GetPointingLineInViewCoord by using a
        /// zoom of 1.
        /// </summary>
        public override void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if(g == null)
            {
                return;
            }

            // 1. Convert "pointing line points" from image coord to view coord.
            List<PointF> ptsLine = GetPointingLineInViewCoord(imageSpaceConverter);

            // 2. Convert mid-point position from image coord to view coord.
            PointF ptMid = _ptMid;
            // ptMid is a local copy of the struct, so converting it by ref leaves the stored
            // image-space mid point unchanged.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

            // 3. Draw the shadow if necessary.
            DrawContentShadow(g, imageSpaceConverter, ptMid, ptsLine, _styleSettings);

            // 4. Draw glow if needed.
            DrawContentGlow(g, imageSpaceConverter);

            // 5. Draw the content.
            DrawContent(g, imageSpaceConverter, ptMid, ptsLine, _styleSettings);
        }
        #endregion


        #region Define Abstract Method in Base Class
        /// <summary>
        /// The final UpdateTransientData is needed because CopyDataTo runs before the common data
        /// is copied. Values that depend on style settings, such as the label box measured with the
        /// font and the round-corner points, are recomputed once the source's styles are in place.
        /// </summary>
        public override object Clone()
        {
            ShapeLeaderLine sln = new ShapeLeaderLine();

            CopyDataTo(sln);                // Copy the data specific to ShapeLeaderLine
            sln.CopyCommonDataFrom(this);   // Copy the data in Shape
            sln.UpdateTransientData();      // Update the transient data.

            return sln;
        }
        #endregion Define Abstract Method in Base Class

        
        #region Define Virtual Method in Base Class
        /// <summary>
        /// Same sequence as Clone, except that the common data is copied without the effect
        /// resources; the geometry is recomputed at the end for the same reason.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeLeaderLine sln = new ShapeLeaderLine();

            CopyDataTo(sln);
            sln.CopyCommonDataWithoutEffectFrom(this);
            sln.UpdateTransientData();

            return sln;
        }
        #endregion

        #region Define Abstract Method in Base Class
        /// <summary>
        /// Moves both ends by the same delta, so the whole line shifts rigidly. The mid point,
        /// label and shape box follow when the data is recomputed.
        /// </summary>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            _ptStart.X += xDelta;
            _ptStart.Y += yDelta;
            _ptPointTo.X += xDelta;
            _ptPointTo.Y += yDelta;
            
            UpdateTransientData();
        }

        /// <summary>
        /// Only the start moves while the target stays fixed, so the line bends to keep pointing at
        /// the same spot. The mid point, the label and the associated shape move with the start.
        /// </summary>
        public override void TranslateMainBody(double xDelta, double yDelta)
        {
            // Translate the start point.
            _ptStart.X = (float)(_ptStart.X + xDelta);
            _ptStart.Y = (float)(_ptStart.Y + yDelta);

            // Update all the extents.
            UpdateTransientData();
        }


        /// <summary>
        /// Uses the same geometry as Draw but draws no shadow or glow. The style comes from
        /// UtilStyleSettings for the given mask type, so the mask follows the outline DrawContent
        /// produces.
        /// </summary>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // 1. Calculate the pointing line in view coordinate system.
            List<PointF> ptsLine = GetPointingLineInViewCoord(imageSpaceConverter);

            // 2. Convert mid-point position to view coordinate system.
            PointF ptMid = _ptMid;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

            // 3. Retrieve the mask style settings according to the input mask type.
            StyleSettings ss = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            // 4. Draw the content borrowing from the DrawContent() method.
            DrawContent(g, imageSpaceConverter, ptMid, ptsLine, ss);
        }


        /// <summary>
        /// Feeds the raw start, mid and target points in image coordinates to the round-corner
        /// manager with the current round-corner effect settings. GetPointingLineInViewCoord later
        /// reads the result at the current zoom.
        /// </summary>
        public override void UpdateRoundCornerPoints()
        {
            List<PointF> allpts = new List<PointF>();
            allpts.Add(_ptStart);
            allpts.Add(_ptMid); // Actually, _ptMid is not necessary in calculating round corner points, but current RoundCornersCalculator needs three points at least.
            allpts.Add(_ptPointTo);

            _roundConersManager.UpdatePoints(allpts, _styleSettings.EffectSettings.RoundCorners, false);
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Copies the stored inputs only. The three sub-objects are copied member-wise into the
        /// target's existing instances, and the target's setters already trigger updates along the
        /// way. A null target is ignored.
        /// </summary>
        private void CopyDataTo(ShapeLeaderLine obj)
        {
            if (obj != null)
            {
                obj.StartPoint = _ptStart;
                obj.PointTo = _ptPointTo;
                obj.Direction = _direction;
                obj.MidPointDistance = _midPointDistance;
                obj.TextPositionInfo.CopyFrom(_textPositionInfo);
                obj.LineLabel.CopyFrom(_lineLabel);
                obj.AssociatedShape.CopyFrom(_associatedShape);
                // Needed because the CopyFrom calls above change objects in place without passing
                // through a setter, so nothing else would refresh the label and shape boxes after
                // them.
                obj.UpdateTransientData();
            }
        }

        private PointF CalcMidPointPosition()
        {
            return CalcMidPointPosition(_ptStart, _direction, _midPointDistance);
        }

        /// <summary>
        /// With no converter, zoom defaults to 1. Rounded points are requested only when the corner
        /// radius is positive. A null result, or one with three points or fewer, falls back to the
        /// plain start, mid and target polyline. Either list is then converted to view coordinates,
        /// and DrawContent takes its first point as the start.
        /// </summary>
        private List<PointF> GetPointingLineInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            double zoomFactor = imageSpaceConverter != null ? imageSpaceConverter.ZoomFactor : 1;

            List<PointF> ptsLine = null;
            if (_styleSettings.EffectSettings.RoundCorners.Radius > 0)
            {
                ptsLine = _roundConersManager.GetPoints(zoomFactor);
            }
    
            if (ptsLine == null || ptsLine.Count <= 3)
            {
                ptsLine = new List<PointF>();

                ptsLine.Add(_ptStart);
                ptsLine.Add(_ptMid);
                ptsLine.Add(_ptPointTo);
            }

            List<PointF> ptsLineView;
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, ptsLine, out ptsLineView);

            return ptsLineView;
        }

        /// <summary>
        /// Draws the associated shape first, then the line over it, then the label on top. The font
        /// is built from the given style settings and the converter, and it is disposed when
        /// drawing ends. The view-space start from the line list anchors both the shape and the
        /// label.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                 PointF ptMid, List<PointF> ptsLine, StyleSettings styleSettings)
        {
            PointF ptStart = ptsLine[0];

            // Construct the font according to FontSettings and IImageSpaceConverter.
            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, styleSettings.FontSettings))
            {
                // 1. Draw Associated Shape
                DrawAssociatedShape(g, imageSpaceConverter, ptStart, styleSettings);
               
                // 2. Draw pointing line.
                ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, ptsLine.ToArray(), styleSettings.LineSettings);

                // 3. Draw label text if needed.
                DrawLabelText(g, imageSpaceConverter, fnt, ptStart, ptMid, _direction, styleSettings.TextEffect, styleSettings.FontSettings);
            }
        }

        /// <summary>
        /// Blurred shadows go to the base blur routine, which only needs the converter. Solid
        /// shadows redraw the content with offset points.
        /// </summary>
        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptMid,
                                       List<PointF> ptsLine, StyleSettings styleSettings)
        {
            if (IsNecessaryToDrawShadow())
            {
                if (IsBlurShadow)
                {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    DrawSolidContentShadow(g, imageSpaceConverter, ptMid, ptsLine);
                }                    
            }
        }

        /// <summary>
        /// Works on a new list of points so that the line list Draw later passes to DrawContent
        /// keeps its original positions. ptMid is a value parameter, so offsetting it by ref
        /// changes only this local copy.
        /// </summary>
        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptMid, 
                                       List<PointF> ptsLine)
        {
            // 1. Retrieve the shadow offset in view coordinate.
            double xOffsetView, yOffsetView;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffsetView, out yOffsetView);

            // 2. translate the points according shadow offset.
            UtilGraphic.TranslatePoint(ref ptMid, (float)xOffsetView, (float)yOffsetView);
            List<PointF> ptsLineShadow = new List<PointF>();
            ptsLineShadow.AddRange(ptsLine);
            UtilGraphic.TranslatePoints(ptsLineShadow, (float)xOffsetView, (float)yOffsetView);

            // 3. Create style settings for shadow according to current shape style settings.
            StyleSettings ss = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            // 4. Reuse the DrawContent method to draw the content shadow.
            DrawContent(g, imageSpaceConverter, ptMid, ptsLineShadow, ss);
        }

        /// <summary>
        /// Nothing is drawn when the label text is null, empty or whitespace only. The stored
        /// image-space offset is scaled to view distance before placement, so the gap between label
        /// and line grows with zoom.
        /// </summary>
        private void DrawLabelText(Graphics g, IImageSpaceConverter imageSpaceConverter, Font fnt, 
                                   PointF ptStart, PointF ptMid, PointingDirection direction,
                                   TextEffectSettings textEffect, FontSettings fontSettings)
        {
            if (!string.IsNullOrWhiteSpace(_lineLabel.Text))
            {
                // 1. Convert the text offset into view coordinate system.
                Offset ofs = new Offset();
                ofs.X = imageSpaceConverter.DistanceImageToView(_textPositionInfo.Offset.X);
                ofs.Y = imageSpaceConverter.DistanceImageToView(_textPositionInfo.Offset.Y);

                // Calculate the text positon using text box method
                float xView, yView;
                CalcLabelTextCenterInViewCoord(ptStart, ptMid, fnt, ofs, out xView, out yView);
              
                // If need rotate with line.
                if (_lineLabel.RotateWithLine)
                {
                    // Calculate the rotation radian.
                    double rotationRadian = CalcTextRotation(direction);

                    DrawText(g, imageSpaceConverter, fnt, xView, yView, rotationRadian, textEffect, fontSettings);
                }
                else
                {
                    DrawText(g, imageSpaceConverter, fnt, xView, yView, textEffect, fontSettings);
                }
            }
        }

        /// <summary>
        /// The box is built from the view-space start point with the size scaled to view distance,
        /// so it matches the line at any zoom. Diamond, hexagon and octagon share one polygon path,
        /// and None draws nothing.
        /// </summary>
        private void DrawAssociatedShape(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptStart, StyleSettings styleSettings)
        {
            // Get the associated shape box in view coordinate.
            RectangleF rf = CalcAssociatedShapeBoxInViewCoord(imageSpaceConverter, ptStart, _direction, _associatedShape.Size);
            switch (_associatedShape.AssociatedShapeType)
            {
                case AssociatedShapeType.None:
                    // Do nothing
                    break;
                case AssociatedShapeType.Oval:
                    DrawOval(g, imageSpaceConverter, rf, styleSettings);
                    break;
                case AssociatedShapeType.Rectangle:
                    DrawRectangle(g, imageSpaceConverter, rf, styleSettings);
                    break;
                case AssociatedShapeType.RoundedRectangle:
                    DrawRoundedRectangle(g, imageSpaceConverter, rf, styleSettings);
                    break;
                case AssociatedShapeType.Diamond:
                case AssociatedShapeType.Hexagon:
                case AssociatedShapeType.Octagon:
                    PointF[] pts = GetOutlinePointsInBoundary(rf);
                    DrawRegularPolygon(g, imageSpaceConverter, pts, styleSettings);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The outline is drawn after the switch whatever the fill type, so a shape with
        /// FillType.None still shows its border. A color or gradient brush is sized to the box,
        /// which keeps gradients aligned with the oval.
        /// </summary>
        private void DrawOval(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.None:
                    // Do nothing
                    break;
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        if(br != null)
                        {
                            g.FillEllipse(br, r);
                        }
                    }
                    break;
                case FillType.Image://Draw texture.
                    ShapeRenderHelper.FillOvalWithImageContent(g, imageSpaceConverter, r, _resManager, styleSettings.FillSettings);
                    break;
                case FillType.CurrentImage:
                    ShapeRenderHelper.FillOvalWithCurrentImageContent(g, imageSpaceConverter, r, _picBox,
                                                                      styleSettings.FillSettings.FillWithCurrentImageSettings);
                    break;
                default:
                    break;
            }
            // Draw line with style.
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, r);
        }

        /// <summary>
        /// Drawn as a rounded rectangle with radius 0 for both the image fills and the outline,
        /// which yields square corners.
        /// </summary>
        private void DrawRectangle(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.None:
                    // Do nothing
                    break;
                case FillType.Color:
                case FillType.Gradient:
                    using(Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        if (br != null)
                        {
                            g.FillRectangle(br, r);
                        }
                    }
                    break;
                case FillType.Image://Draw texture.
                    ShapeRenderHelper.FillRectangleWithImageContent(g, imageSpaceConverter, r, 0, _resManager, styleSettings.FillSettings);
                    break;
                case FillType.CurrentImage:
                    ShapeRenderHelper.FillRectangleWithCurrentImageContent(g, imageSpaceConverter, r, 0, _picBox,
                                                                           styleSettings.FillSettings.FillWithCurrentImageSettings);
                    break;
                default:
                    break;
            }

            // Draw line with style.
            ShapeHelper.DrawRoundRectangle(g, imageSpaceConverter, styleSettings.LineSettings, r, 0);
        }

        /// <summary>
        /// The default radius is first passed through CalcPhysicalRectangleCornerRadius with the
        /// view-space box, and the value it returns drives both the fill and the outline so that
        /// their corners match.
        /// </summary>
        private void DrawRoundedRectangle(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            // Calculate the corner radius.
            double cornerRadius = DefaultRoundedRectRadius;
            cornerRadius = ShapeHelper.CalcPhysicalRectangleCornerRadius(r, cornerRadius);

            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.None:
                    // Do nothing
                    break;
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        DrawHelper.FillRectangleWithBrush(g, br, r, (float)cornerRadius);
                    }
                    break;
                case FillType.Image://Draw texture.
                    ShapeRenderHelper.FillRectangleWithImageContent(g, imageSpaceConverter, r, (float)cornerRadius, _resManager, styleSettings.FillSettings);
                    break;
                case FillType.CurrentImage:
                    ShapeRenderHelper.FillRectangleWithCurrentImageContent(g, imageSpaceConverter, r, (float)cornerRadius, _picBox,
                                                                            styleSettings.FillSettings.FillWithCurrentImageSettings);
                    break;
                default:
                    break;
            }

            // Draw line with style.
            ShapeHelper.DrawRoundRectangle(g, imageSpaceConverter, styleSettings.LineSettings, r, (float)cornerRadius);
        }

        /// <summary>
        /// Fewer than two points draws nothing. The gradient brush is sized to the polygon's
        /// bounds, and the image fills clip to the polygon points.
        /// </summary>
        private void DrawRegularPolygon(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts,
                                        StyleSettings styleSettings)
        {
            if (pts == null || pts.Length <= 1)
                return;

            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.None:
                    // Do nothing
                    break;
                case FillType.Color:
                case FillType.Gradient:
                    RectangleF r = UtilGraphic.CalcExtents(pts);
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        if(br != null)
                        {
                            g.FillPolygon(br, pts);
                        }
                    }
                    break;
                case FillType.Image://Draw texture.
                    FillImageContent(g, imageSpaceConverter, pts);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, pts);
                    break;
                default:
                    break;
            }

            // Draw line with style.
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, pts);
        }



        /// <summary>
        /// Unrotated path. It raises the rendering quality on the Graphics before drawing and then
        /// picks effect or plain text depending on UseTextEffect.
        /// </summary>
        private void DrawText(Graphics g, IImageSpaceConverter imageSpaceConverter, Font font,
                              float xView, float yView, TextEffectSettings textEffect,
                              FontSettings fontSettings)
        {
            UtilDrawing.SetHighQualityForGraphics(g);
            if (textEffect.UseTextEffect)
            {
                DrawTextWithTextEffect(g, imageSpaceConverter, font, xView, yView,
                                       textEffect, fontSettings);
            }
            else
            {
                DrawTextWithSimpleFont(g, font, xView, yView, fontSettings);
            }
        }

        /// <summary>
        /// Plain text is drawn in the font color only, centered on the given view point, with the
        /// label's right-to-left flag honored.
        /// </summary>
        private void DrawTextWithSimpleFont(Graphics g, Font font, float xView, float yView, 
                                      FontSettings fontSettings)
        {
            Color clr = UtilGeneralConversion.SimpleColorToColor(fontSettings.Color);
            ShapeHelper.DrawStringAtCenter(g, _lineLabel.Text, _lineLabel.RightToLeft, clr, font, xView, yView);
        }

        /// <summary>
        /// Layers are drawn in this order: shadow, then the outline of the text path, then the body
        /// fill over it. The path is built once, centered on the view point, and disposed
        /// afterwards.
        /// </summary>
        private void DrawTextWithTextEffect(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                      Font font, float xView, float yView,
                                      TextEffectSettings textEffect, FontSettings fontSettings)
        {
            PointF ptCenter = new PointF(xView, yView);

            // Draw text shadow first.
            DrawTextShadow(g, imageSpaceConverter, ptCenter, font, textEffect);

            // Create path text.
            using (GraphicsPath gp = DrawHelper.CreateStringPathAtCenter(_lineLabel.Text, font, _lineLabel.RightToLeft, ptCenter))
            {
                // Draw text outline
                ShapeHelper.DrawPathWithSimpleColor(g, gp, imageSpaceConverter, textEffect.TextOutline);

                // Fill text body.
                FillTextBody(g, imageSpaceConverter, gp, textEffect);
            }
        }

        /// <summary>
        /// Blur level above zero together with a shadow controller uses the controller's
        /// label-shadow routine. Otherwise, including blur with no controller, ShadowDrawer draws
        /// the shadow. When UseShadow is off, nothing is drawn.
        /// </summary>
        private void DrawTextShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, 
                                    PointF ptCenter, Font fnt, TextEffectSettings textEffect)
        {
            bool useShadow = textEffect.ShadowSettings.UseShadow;
            bool IsBlurShadow = textEffect.ShadowSettings.BlurLevel > 0;
            if (useShadow)
            {
                if (IsBlurShadow && _shadowController != null)
                {
                    _shadowController.DrawLineLabelTextShadow(g, this, textEffect, imageSpaceConverter, ptCenter); 
                }
                else
                {
                    ShadowDrawer.DrawTextShadow(g, imageSpaceConverter, fnt, _lineLabel.Text, textEffect.TextOutline, textEffect.ShadowSettings, _lineLabel.RightToLeft, ptCenter);
                }
            }
        }

        /// <summary>
        /// Rotated counterpart of the DrawText overload above, with the rotation angle passed down
        /// in radians.
        /// </summary>
        private void DrawText(Graphics g, IImageSpaceConverter imageSpaceConverter, Font font,
                              float xView, float yView, double rotationRadian, 
                              TextEffectSettings textEffect, FontSettings fontSettings)
        {
            UtilDrawing.SetHighQualityForGraphics(g);
            if (textEffect.UseTextEffect)
            {
                DrawTextWithTextEffect(g, imageSpaceConverter, font, xView, yView, rotationRadian,
                                       textEffect, fontSettings);
            }
            else
            {
                DrawTextWithSimpleFont(g, font, xView, yView, rotationRadian, fontSettings);
            }
        }

        /// <summary>
        /// The view-space center is converted back to image space before
        /// PerformGraphicsTranformation, which applies the transform around that point. The text is
        /// then drawn at the origin. The Graphics state is saved first and restored in finally, so
        /// the rotation does not leak into later drawing even if drawing throws.
        /// </summary>
        private void DrawTextWithTextEffect(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                      Font font, float xView, float yView, double rotationRadian,
                                      TextEffectSettings textEffect, FontSettings fontSettings)
        {
            PointF ptPos = new PointF(xView, yView);

            ptPos = CoordHelper.ConvertPointFromViewToImage(imageSpaceConverter, ptPos);

            GraphicsState gs = g.Save();
            try
            {
                // Rotate the graphics to apply text orientation.
                // Note: here the rotation axis is text center.
                double rotationDegree = UnitConverter.Radian2Degree(rotationRadian);
                PerformGraphicsTranformation(g, imageSpaceConverter, ptPos, rotationDegree);

                // Set the center to (0, 0)
                PointF ptCenter = new PointF(0, 0);
                DrawTextShadow(g, imageSpaceConverter, ptCenter, font, textEffect);

                // Create path text.
                using (GraphicsPath gp = DrawHelper.CreateStringPathAtCenter(_lineLabel.Text, font, _lineLabel.RightToLeft, ptCenter))
                {
                    // Draw text outline
                    ShapeHelper.DrawPathWithSimpleColor(g, gp, imageSpaceConverter, textEffect.TextOutline);

                    // Fill text body.
                    FillTextBody(g, imageSpaceConverter, gp, textEffect);
                }
            }
            finally
            {
                g.Restore(gs);
            }
        }

        /// <summary>
        /// Rotation is handled inside ShapeHelper.DrawStringAtCenter, which gets the same center
        /// point as the unrotated call plus the angle.
        /// </summary>
        private void DrawTextWithSimpleFont(Graphics g, Font font, float xView, float yView, double rotationRadian, 
                                            FontSettings fontSettings)
        {
            Color clr = UtilGeneralConversion.SimpleColorToColor(fontSettings.Color);
            
            ShapeHelper.DrawStringAtCenter(g, _lineLabel.Text, _lineLabel.RightToLeft, clr, font, xView, yView, rotationRadian);
        }

        /// <summary>
        /// Measures the label with a screen Graphics and the style font built without a converter.
        /// For a rotated label on a vertical line the size is swapped: 60 by 14 becomes 14 by 60,
        /// because the text runs along the line. The box is then placed against the image-space
        /// start and mid points.
        /// </summary>
        private RectangleF CalcTextBox()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                using (Font fnt = ShapeHelper.ConstructFont(null, _styleSettings.FontSettings))
                {
                    SizeF sz = g.MeasureString(_lineLabel.Text, fnt);

                    // If rotate with line, need to exchange width/height
                    if (_lineLabel.RotateWithLine)
                    {
                        switch (_direction)
                        {
                            case PointingDirection.Up:
                            case PointingDirection.Down:
                                sz = new SizeF(sz.Height, sz.Width);
                                break;
                        }
                    }

                    return CalcTextBox(_ptStart, _ptMid, sz, _textPositionInfo.Offset);
                }
            }
        }

        /// <summary>
        /// View-space counterpart used at draw time. It is measured with the zoom-dependent font
        /// passed in and placed with the view points and the view-space offset, so it can differ
        /// from the stored label extents.
        /// </summary>
        private RectangleF CalcTextBox(PointF ptStart, PointF ptMid, Font fnt, Offset textOffset)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                // Calculate the text extents
                SizeF sz = g.MeasureString(_lineLabel.Text, fnt);

                // If rotate with line, need to exchange width/height
                if (_lineLabel.RotateWithLine)
                {
                    switch (_direction)
                    {
                        case PointingDirection.Up:
                        case PointingDirection.Down:
                            sz = new SizeF(sz.Height, sz.Width);
                            break;
                    }
                }

                // Calculate the position.
                return CalcTextBox(ptStart, ptMid, sz, textOffset);
            }
        }

        /// <summary>
        /// Chooses the placement rule by direction. Right and Unknown share the default branch. The
        /// measured size is kept as the box size, so only the top-left corner depends on the rule.
        /// </summary>
        private RectangleF CalcTextBox(PointF ptStart, PointF ptMid, SizeF szText, Offset textOffset)
        {
            double x, y;

            switch (_direction)
            {
                case PointingDirection.Left:
                    CalcTextPosition_DirectionLeft(szText, ptStart, ptMid, textOffset, out x, out y);
                    break;
                case PointingDirection.Up:
                    CalcTextPosition_DirectionUp(szText, ptStart, ptMid, textOffset, out x, out y);
                    break;
                case PointingDirection.Down:
                    CalcTextPosition_DirectionDown(szText, ptStart, ptMid, textOffset, out x, out y);
                    break;
                default:
                    CalcTextPosition_DirectionRight(szText, ptStart, ptMid, textOffset, out x, out y);
                    break;
            }

            return new RectangleF((float)x, (float)y, szText.Width, szText.Height);
        }

        /// <summary>
        /// Left direction: by default the label sits to the right of the start point and is
        /// centered vertically on it. Left places it left of the mid point. Top and Bottom
        /// center it over or under the middle of the start-to-mid segment.
        /// </summary>
        private void CalcTextPosition_DirectionLeft(SizeF szText, PointF ptStart, PointF ptMid, Offset textOffset, out double x, out double y)
        {
            // Example with the default position: start (100,50) and a 40 by 10 label give a
            // top-left of (100,45) before the offset. With the Left position and mid (60,50), it
            // is (20,45).
            double halfHeight = szText.Height / 2;
            double halfWidth = szText.Width / 2;
            switch (_textPositionInfo.PositionType)
            {
                case TextPositionType.Left:
                    x = ptMid.X - szText.Width;
                    y = ptMid.Y - halfHeight;
                    break;
                case TextPositionType.Top:
                    x = (ptStart.X + ptMid.X) / 2 - halfWidth;
                    y = ptStart.Y - szText.Height;
                    break;
                case TextPositionType.Bottom:
                    x = (ptStart.X + ptMid.X) / 2 - halfWidth;
                    y = ptStart.Y;
                    break;
                default:
                    x = ptStart.X;
                    y = ptStart.Y - halfHeight;
                    break;
            }

            // The user offset is applied after every placement rule, so it shifts the label the
            // same way whichever position type is chosen.
            x += textOffset.X;
            y += textOffset.Y;
        }

        /// <summary>
        /// Right direction: by default the label's right edge touches the start point. Right starts
        /// it at the mid point. Top and Bottom center it horizontally on the middle of the
        /// first segment.
        /// </summary>
        private void CalcTextPosition_DirectionRight(SizeF szText, PointF ptStart, PointF ptMid, Offset textOffset, out double x, out double y)
        {
            // Example with the default position: start (100,50) and a 40 by 10 label give (60,45),
            // so the label ends at the start. With the Top position and mid (140,50), it is
            // (100,40).
            double halfHeight = szText.Height / 2;
            double halfWidth = szText.Width / 2;

            switch (_textPositionInfo.PositionType)
            {
                case TextPositionType.Right:
                    x = ptMid.X;
                    y = ptMid.Y - halfHeight;
                    break;
                case TextPositionType.Top:
                    x = (ptStart.X + ptMid.X) / 2 - halfWidth;
                    y = ptStart.Y - szText.Height;
                    break;
                case TextPositionType.Bottom:
                    x = (ptStart.X + ptMid.X) / 2 - halfWidth;
                    y = ptStart.Y;
                    break;
                default:
                    x = ptStart.X - szText.Width;
                    y = ptStart.Y - halfHeight;
                    break;
            }

            x += textOffset.X;
            y += textOffset.Y;
        }

        /// <summary>
        /// Up direction: by default the label hangs centered below the start point. Top centers
        /// it just above the mid point. Left and Right put it left or right of the middle of the
        /// first segment.
        /// </summary>
        private void CalcTextPosition_DirectionUp(SizeF szText, PointF ptStart, PointF ptMid, Offset textOffset, out double x, out double y)
        {
            // Example with the default position: start (100,50) and a 40 by 10 label give (80,50),
            // hanging below the start. With the Top position and mid (100,10), it is (80,0).
            double halfHeight = szText.Height / 2;
            double halfWidth = szText.Width / 2;
            switch (_textPositionInfo.PositionType)
            {
                case TextPositionType.Left:
                    x = ptStart.X - szText.Width;
                    y = (ptStart.Y + ptMid.Y) / 2 - halfHeight;
                    break;
                case TextPositionType.Top:
                    x = ptMid.X - halfWidth;
                    y = ptMid.Y - szText.Height;
                    break;
                case TextPositionType.Right:
                    x = ptStart.X;
                    y = (ptStart.Y + ptMid.Y) / 2 - halfHeight;
                    break;
                default:
                    x = ptStart.X - halfWidth;
                    y = ptStart.Y;
                    break;
            }

            x += textOffset.X;
            y += textOffset.Y;
        }

        /// <summary>
        /// Down direction: by default the label sits centered above the start point. Bottom
        /// centers it just below the mid point. Left and Right put it beside the middle of the
        /// first segment.
        /// </summary>
        private void CalcTextPosition_DirectionDown(SizeF szText, PointF ptStart, PointF ptMid, Offset textOffset, out double x, out double y)
        {
            // Example with the default position: start (100,50) and a 40 by 10 label give (80,40),
            // just above the start. With the Bottom position and mid (100,90), it is (80,90).
            double halfHeight = szText.Height / 2;
            double halfWidth = szText.Width / 2;
            switch (_textPositionInfo.PositionType)
            {
                case TextPositionType.Left:
                    x = ptStart.X - szText.Width;
                    y = (ptStart.Y + ptMid.Y) / 2 - halfHeight;
                    break;
                case TextPositionType.Bottom:
                    x = ptMid.X - halfWidth;
                    y = ptMid.Y;
                    break;
                case TextPositionType.Right:
                    x = ptStart.X;
                    y = (ptStart.Y + ptMid.Y) / 2 - halfHeight;
                    break;
                default:
                    x = ptStart.X - halfWidth;
                    y = ptStart.Y - szText.Height;
                    break;
            }

            x += textOffset.X;
            y += textOffset.Y;
        }

        /// <summary>
        /// Returns the center of the view-space label box, because the text routines draw centered
        /// on a point rather than from a corner.
        /// </summary>
        private void CalcLabelTextCenterInViewCoord(PointF ptStart, PointF ptMid, Font fnt, Offset textOffset, out float x, out float y)
        {
            RectangleF rfLabel = CalcTextBox(ptStart, ptMid, fnt, textOffset);
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rfLabel);
            x = ptCenter.X;
            y = ptCenter.Y;
        }

        private RectangleF CalcAssociatedShapeBox()
        {
            return CalcAssociatedShapeBox(_ptStart, _direction, _associatedShape.Size);
        }

        /// <summary>
        /// Places the box on the side of the start opposite to the pointing direction, centered
        /// across the line. Example for Right or Unknown: start (100,50) and size 40 by 20 give
        /// (60,40,40,20). Left gives (100,40), Up (80,50) and Down (80,30).
        /// </summary>
        private RectangleF CalcAssociatedShapeBox(PointF ptStart, PointingDirection direction, SizeF sz)
        {
            double x, y;

            switch (direction)
            {
                case PointingDirection.Left:
                    x = ptStart.X;
                    y = ptStart.Y - sz.Height / 2;
                    break;
                case PointingDirection.Up:
                    x = ptStart.X - sz.Width / 2;
                    y = ptStart.Y;
                    break;
                case PointingDirection.Down:
                    x = ptStart.X - sz.Width / 2;
                    y = ptStart.Y - sz.Height;
                    break;
                default:
                    x = ptStart.X - sz.Width;
                    y = ptStart.Y - sz.Height / 2;
                    break;
            }

            return new RectangleF((float)x, (float)y, sz.Width, sz.Height);
        }

        /// <summary>
        /// Scales only the size to view distance. The start point passed in is already in view
        /// coordinates, so the same placement rule yields the on-screen box.
        /// </summary>
        private RectangleF CalcAssociatedShapeBoxInViewCoord(IImageSpaceConverter imageSpaceConverter, PointF ptStartInView, 
                                                  PointingDirection direction, SizeF sz)
        {
            // Convert the associated shape size in image space to view space.
            double visualWidth = imageSpaceConverter.DistanceImageToView(sz.Width);
            double visualHeight = imageSpaceConverter.DistanceImageToView(sz.Height);

            sz = new SizeF((float)visualWidth, (float)visualHeight);

            return CalcAssociatedShapeBox(ptStartInView, direction, sz);
        }

        /// <summary>
        /// Up turns the text -90 degrees and Down turns it 90. Left, Right and Unknown stay at 0. A
        /// flipped label adds 180 degrees, so flipped Down gives 3π/2 and flipped Up gives π/2.
        /// </summary>
        private double CalcTextRotation(PointingDirection direction)
        {
            double rad = 0.0;
            // Calculate the rotation based on pointing direction.
            switch (direction)
            {
                case PointingDirection.Up:
                    rad = -Math.PI / 2.0;
                    break;
                case PointingDirection.Down:
                    rad = Math.PI / 2.0;
                    break;
                default:
                    break;
            }

            if (_lineLabel.IsFlipped)
            {
                rad += Math.PI;
                if (rad > Math.PI * 2)
                    rad -= Math.PI * 2;
            }

            return rad;
        }

        /// <summary>
        /// Clears the list first, so shapes other than the polygon types leave it empty. It reuses
        /// the same fractions as CalcOutlinePoints so that the stored and drawn outlines agree.
        /// </summary>
        private void UpdateOutlinePoints()
        {
            _ptsOutline.Clear();
            switch (_associatedShape.AssociatedShapeType)
            {
                case AssociatedShapeType.Diamond:
                    ConstructDiamondOutlinePoints(_associatedShapeExtents, _ptsOutline);
                    break;
                case AssociatedShapeType.Hexagon:
                    ConstructHexagonOutlinePoints(_associatedShapeExtents, 0.25, _ptsOutline);
                    break;
                case AssociatedShapeType.Octagon:
                    ConstructOctagonOutlinePoints(_associatedShapeExtents, 0.2928932188134525, _ptsOutline);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds an outline in a new list for any box. Drawing uses it with the view-space box, so
        /// the stored image-space outline is not affected.
        /// </summary>
        private List<PointF > CalcOutlinePoints(RectangleF associatedShapeExtents, AssociatedShapeType associatedShapeType)
        {
            List<PointF> ppts = new List<PointF>();
            switch (associatedShapeType)
            {
                case AssociatedShapeType.Diamond:
                    ConstructDiamondOutlinePoints(associatedShapeExtents, ppts);
                    break;
                case AssociatedShapeType.Hexagon:
                    ConstructHexagonOutlinePoints(associatedShapeExtents, 0.25, ppts);
                    break;
                case AssociatedShapeType.Octagon:
                    ConstructOctagonOutlinePoints(associatedShapeExtents, 0.2928932188134525, ppts);
                    break;
                default:
                    break;
            }
            return ppts;
        }

        /// <summary>
        /// Uses the midpoints of the four edges, clockwise from the top. A box at (0,0) of 40 by 20
        /// gives (20,0), (40,10), (20,20) and (0,10).
        /// </summary>
        private void ConstructDiamondOutlinePoints(RectangleF r, List<PointF> pts)
        {
            if (pts == null)
                return;

            pts.Clear();

            pts.Add(new PointF(r.X + r.Width / 2.0f, r.Y));
            pts.Add(new PointF(r.Right, r.Y + r.Height / 2.0f));
            pts.Add(new PointF(r.X + r.Width / 2.0f, r.Bottom));
            pts.Add(new PointF(r.Left, r.Y + r.Height / 2.0f));
        }

        /// <summary>
        /// The top and bottom edges are inset by the fraction of the width at each end, and the
        /// side points sit at mid-height. For a box 40 wide with 0.25, xLeft is 10 and xRight is
        /// 30, and the points run clockwise from the top-left.
        /// </summary>
        private void ConstructHexagonOutlinePoints(RectangleF r, double xStartPosition, List<PointF> pts)
        {
            if (pts == null)
                return;

            float xLeft = (float)(r.X + xStartPosition * r.Width);
            float xRight = (float)(r.Right - xStartPosition * r.Width);

            pts.Clear();

            pts.Add(new PointF(xLeft, r.Y));
            pts.Add(new PointF(xRight, r.Y));
            pts.Add(new PointF(r.Right, r.Y + r.Height / 2.0f));
            pts.Add(new PointF(xRight, r.Bottom));
            pts.Add(new PointF(xLeft, r.Bottom));
            pts.Add(new PointF(r.X, r.Y + r.Height / 2.0f));
        }

        /// <summary>
        /// The horizontal cut is the width times the fraction. The vertical cut uses the same
        /// length but no more than half the height, so the side points never cross. A 100 by 20 box
        /// with the fraction used here gets a horizontal cut near 29.3 and a vertical cut of 10.
        /// </summary>
        private void ConstructOctagonOutlinePoints(RectangleF r, double xStartPosition, List<PointF> pts)
        {
            if (pts == null)
                return;

            float xHorizontal,yVertical;
            xHorizontal = (float)(r.Width * xStartPosition);                                    // Shape's Horizontal W.
            yVertical = xHorizontal < r.Height / 2 ? xHorizontal : r.Height / 2;

            pts.Clear();

            pts.Add(new PointF(r.X + xHorizontal, r.Y));
            pts.Add(new PointF(r.Right - xHorizontal, r.Y));
            pts.Add(new PointF(r.Right, r.Y + yVertical));
            pts.Add(new PointF(r.Right, r.Bottom - yVertical));
            pts.Add(new PointF(r.Right - xHorizontal, r.Bottom));
            pts.Add(new PointF(r.X + xHorizontal, r.Bottom));
            pts.Add(new PointF(r.X, r.Bottom - yVertical));
            pts.Add(new PointF(r.X, r.Y + yVertical));
        }

        /// <summary>
        /// Converts the outline for the given box to an array for the GDI+ polygon calls.
        /// Non-polygon shape types give an empty array, which DrawRegularPolygon ignores.
        /// </summary>
        private PointF[] GetOutlinePointsInBoundary(RectangleF r)
        {
            List<PointF> ptOutlines = CalcOutlinePoints(r,_associatedShape.AssociatedShapeType);
            return ptOutlines.ToArray();
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Moves the start along one axis by the distance, with y growing downward so that Up
        /// subtracts. Start (10,20), Up and 30 give (10,-10). Unknown returns the start unchanged,
        /// and the distance is not clamped here.
        /// </summary>
        public static PointF CalcMidPointPosition(PointF ptStart, PointingDirection direction, double midPointDistance)
        {
            double x = ptStart.X;
            double y = ptStart.Y;
            switch (direction)
            {
                case PointingDirection.Left:
                    x = ptStart.X - midPointDistance;
                    break;
                case PointingDirection.Up:
                    y = ptStart.Y - midPointDistance;
                    break;
                case PointingDirection.Right:
                    x = ptStart.X + midPointDistance;
                    break;
                case PointingDirection.Down:
                    y = ptStart.Y + midPointDistance;
                    break;
                default:
                    break;
            }

            return new PointF((float)x, (float)y);
        }
        #endregion
    }
}
