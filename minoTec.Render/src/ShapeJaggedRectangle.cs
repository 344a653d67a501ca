/*
 * Models a rectangle whose four edges may each be jagged or curved lines, generated by a data
 * manager from JaggedRectData. When the rectangle, the data or the position changes, the manager
 * receives the current rectangle. The four edges are then joined into one closed outline at low,
 * mid and high resolution. Drawing picks a resolution from the view zoom, converts the points to
 * view coordinates and paints shadow, glow, fill, text and border. Extent and length come from the
 * high-resolution outline rather than the stored rectangle.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render {
    public class ShapeJaggedRectangle : ShapeRectangle {

        /// <summary>
        /// A new data object also gets a new manager, because the manager is constructed around one
        /// data object; the outline is rebuilt from both afterwards.
        /// </summary>
        public JaggedRectData JaggedRectData {
            get {
                return _data;
            }
            set {
                _data = value;
                _dataManager = new JaggedRectDataManager(_data);
                UpdateOutlinePoints();
            }
        }

        /// <summary>
        /// Setting the body box first regenerates the outline for the new size, then refreshes
        /// effect resources for all settings so effects match the new outline.
        /// </summary>
        public override RectangleF BodyBox {
            get {
                return _rect;
            }

            set {
                _rect = value;
                UpdateDataWithNewSize();
                UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }

        /// <summary>
        /// The bounding box of the high-resolution outline, so it follows the generated edges
        /// rather than _rect.
        /// </summary>
        public override RectangleF Extent {
            get {
                return UtilGraphic.CalcExtents(_outlinePoints.HighResolutionPoints);
            }
        }
    
        public ShapeJaggedRectangle() {
            _type = (int)ShapeType.JaggedRectangle;
            _outlinePoints = new PointsInDifferentResolutions();
            _data = new JaggedRectData();
            _dataManager = new JaggedRectDataManager(_data);
        }

        /// <summary>
        /// Copies the values into the existing data object, which is the one the manager was built
        /// with, so no new manager is needed before the rebuild.
        /// </summary>
        public void SetData(JaggedRectData data) {
            JaggedRectData.CopyFrom(data);
            UpdateOutlinePoints();
        }

        public PointF[] GetOutlinePointsInViewCoord(IImageSpaceConverter imageSpaceConverter) {
            List<PointF> listPts = GetOutlinePoints(imageSpaceConverter);

            List<PointF> listDest;
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, listPts, out listDest);

            return listDest.ToArray();
        }

        /// <summary>
        /// Without a converter, zoom 0 is passed to GetPoints; otherwise the converter's zoom
        /// selects which of the three cached point sets is returned.
        /// </summary>
        public List<PointF> GetOutlinePoints(IImageSpaceConverter imageSpaceConverter) {
            double zoomFactor = imageSpaceConverter?.ZoomFactor ?? 0.0f;
            return _outlinePoints.GetPoints(zoomFactor);
        }

        #region Draw ShapeRectangle

        /// <summary>
        /// The outline is already in view coordinates. A body drawer, when given, replaces the
        /// normal fill with clipped custom drawing, and the polygon border is still stroked.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer) {
            if (g == null) {
                return;
            }

            RectangleF r = _rect;
            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);

            DrawContentShadow(g, imageSpaceConverter, pts);
            DrawContentGlow(g, imageSpaceConverter);
            if (bodyDrawer == null) {
                DrawContent(g, imageSpaceConverter, pts);
            }
            else {
                DrawContent(g, imageSpaceConverter, pts, bodyDrawer);
            }
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter) {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer) {
            if (g == null) {
                return;
            }

            PointF center = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);

            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            // An empty outline draws nothing at all, including shadow and glow.
            if (pts == null || pts.Length == 0) {
                return;
            }

            // The points are made relative to the shape's view-space center, the same step the
            // other transformed draw paths apply to their rectangle.
            UtilGraphic.RelateToPoint(pts, center);

            DrawContentShadow(g, imageSpaceConverter, pts);
            DrawContentGlow(g, imageSpaceConverter);
            if (bodyDrawer == null) {
                DrawContent(g, imageSpaceConverter, pts);
            }
            else {
                DrawContent(g, imageSpaceConverter, pts, bodyDrawer);
            }
        }

        #endregion // Draw ShapeRectangle

        #region Draw for ShapeEffect

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType) {
            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);

            if (g == null || pts == null || pts.Length == 0) {
                return;
            }

            // Mask drawing uses style settings derived for the mask type and skips shadow and
            // glow; only the polygon content is drawn.
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            DrawContent(g, imageSpaceConverter, pts, styleSettings);
        }

        #endregion // Draw for ShapeEffect

        /// <summary>
        /// For this shape a size change only means rebuilding all three outline resolutions from
        /// the current rectangle and data.
        /// </summary>
        protected override void UpdateDataWithNewSize() {
            UpdateOutlinePoints();
        }

        #region Implementation of ICloneable

        public override object Clone() {
            ShapeJaggedRectangle shape = new ShapeJaggedRectangle();
            // The jagged data is copied first, so any outline rebuild triggered while setting the
            // rectangle already sees the copied edges.
            shape.JaggedRectData.CopyFrom(this.JaggedRectData);

            shape.SetData(_rect);
            shape.CopyCommonDataFrom(this);

            return shape;
        }

        public override IShape CloneWithoutEffectResources() {
            ShapeJaggedRectangle shape = new ShapeJaggedRectangle();
            shape.JaggedRectData.CopyFrom(this.JaggedRectData);

            shape.SetData(_rect);
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }
        #endregion // Implementation of ICloneable


        /// <summary>
        /// After the base moves the rectangle, the cached outline is regenerated; otherwise drawing
        /// and Extent would stay at the old position.
        /// </summary>
        public override void TranslateShape(float xDelta, float yDelta) {
            base.TranslateShape(xDelta, yDelta);
            UpdateDataWithNewSize();
        }

        /// <summary>
        /// The outline is rebuilt after the base refresh, so the cached points match the current
        /// rectangle.
        /// </summary>
        public override void UpdateResource() {
            base.UpdateResource();

            UpdateDataWithNewSize();
        }

        /// <summary>
        /// Length is measured along the high-resolution outline points rather than the rectangle's
        /// sides.
        /// </summary>
        public override LengthMeasurement CalcLength() {
            return LengthMeasurementHelper.CalcLengthForLines(_outlinePoints.HighResolutionPoints, true, true);
        }

        // If there's a non-Straight line attached, the end point is needs to be added,
        // This is to ensure it's smooth (since the tangent at the end point of some curve is not 45 degree, please check "CalcTangentOfBezier")
        private void AddJaggedLine(List<PointF> ptsDest, List<PointF> ptsSrc, bool isPreviousLineStraight = true, bool isNextLineStraight = true) {
            if (ptsDest == null || ptsSrc == null) {
                return;
            }

            // A two-point edge adds its start only when the previous edge is straight and that
            // point is not already last. It adds its end only when the next edge is straight.
            if (ptsSrc.Count == 2) {
                if (isPreviousLineStraight && !IsDuplicatedWithLastPoint(ptsDest, ptsSrc[0])) {
                    ptsDest.Add(ptsSrc[0]);
                }
                if (isNextLineStraight) {
                    ptsDest.Add(ptsSrc[1]);
                }
            } else {
                // For longer edges, capacity is reserved once. Every point is added except a first
                // point equal to the current last one, so a shared corner is not repeated.
                ptsDest.Capacity = ptsDest.Count + ptsSrc.Count;
                bool first = true;
                foreach (PointF pt in ptsSrc) {
                    if (first) {
                        first = false;
                        if (!IsDuplicatedWithLastPoint(ptsDest, pt)) {
                            ptsDest.Add(pt);
                        }
                    } else {
                        ptsDest.Add(pt);
                    }
                }
            }
        }

        private bool IsDuplicatedWithLastPoint(List<PointF> ptsDest, PointF ptsTest) {
            // Exact float equality is used, so corners that differ only by rounding are both kept.
            if (ptsDest.Count > 0 && ptsTest == ptsDest[ptsDest.Count-1]) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// _data holds the edge definitions, _dataManager turns them into point lists for the
        /// current rectangle, and _outlinePoints caches the joined outline per resolution level.
        /// </summary>
        private JaggedRectData _data;
        private JaggedRectDataManager _dataManager;
        private PointsInDifferentResolutions _outlinePoints;

        #region Draw Content

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts) {
            DrawContent(g, imageSpaceConverter, pts, _styleSettings);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, StyleSettings styleSettings) {
            // Fewer than two points draw nothing, so neither text nor border appears.
            if (pts == null || pts.Length <= 1) {
                return;
            }

            // Gradient and colour fills use a brush sized to the outline's bounding box. Image
            // fills use the image helpers. Any other fill type paints no body but still gets text
            // and border.
            switch (styleSettings.FillSettings.FillType) {
                case FillType.Gradient:
                case FillType.Color:
                    RectangleF rectExtent = UtilGraphic.CalcExtents(pts);
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, rectExtent)) {
                        if (br != null) {
                            g.FillPolygon(br, pts);
                        }
                    }
                    break;
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, pts);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, pts);
                    break;

                default:
                    break;
            }

            // Text is drawn after the fill and before the border, so the border lies over the
            // text.
            DrawTextBlock(g, imageSpaceConverter, pts);

            ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, pts);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, IShapeBodyDrawer bodyDrawer) {
            // The body drawer paints while a clip set to the outline polygon is in effect for the
            // using block; the border is stroked afterwards with the drawer's own line settings.
            using (new AutoClipRegionSetter(g, DrawHelper.CreatePolygonPath(pts))) {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            ShapeHelper.DrawPolygon(g, imageSpaceConverter, bodyDrawer.LineSettings, pts);
        }

        #endregion // Draw Content

        #region Draw Shadow

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts) {
            if (IsNecessaryToDrawShadow()) {
                if (IsBlurShadow) {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else {
                    DrawSolidContentShadow(g, imageSpaceConverter, pts);
                }
            }
        }

        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts) {
            if (pts == null) {
                return;
            }
            double offsetX, offsetY;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out offsetX, out offsetY);

            // The points are cloned so that translating the shadow does not move the array the
            // caller draws next.
            PointF[] sptsShadow = (PointF[]) pts.Clone();
            UtilGraphic.TranslatePoints(sptsShadow, (float)offsetX, (float)offsetY);

            // The solid shadow goes through the same fill-and-border routine, using shadow style
            // settings.
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            DrawContent(g, imageSpaceConverter, sptsShadow, styleSettings);
        }

        #endregion // Draw Shadow

        private void UpdateOutlinePoints() {
            // The manager must get the current rectangle before any edge is generated, or all
            // three levels would be built from a stale size.
            _dataManager.UpdateRectangle(_rect);
            UpdateOutlinePoints(ResolutionLevel.Low);
            UpdateOutlinePoints(ResolutionLevel.Mid);
            UpdateOutlinePoints(ResolutionLevel.High);
        }

        private void UpdateOutlinePoints(ResolutionLevel resolution) {
            List<PointF> pts = new List<PointF>();

            // Edges are collected and appended in the order top, right, bottom, left, so the
            // outline walks around the rectangle once.
            List<PointF> ptsTop = _dataManager.GetTopLine(resolution, false);
            List<PointF> ptsRight = _dataManager.GetRightLine(resolution, true);
            List<PointF> ptsBot = _dataManager.GetBottomLine(resolution, true);
            List<PointF> ptsLeft = _dataManager.GetLeftLine(resolution, false);

            // If there's a non-Straight line attached, the end point is needs to be added,
            // This is to ensure it's smooth (since the tangent at the end point of some curve is not 45 degree, please check "CalcTangentOfBezier")
            bool isTopStraight = !IsHorizontalJaggedLine(ptsTop);
            // An edge counts as straight when it has at most two points that lie on one horizontal
            // or vertical line. A two-point top edge from (0,0) to (10,2) counts as jagged.
            bool isRightStraight = !IsVerticalJaggedLine(ptsRight);
            bool isBotStraight = !IsHorizontalJaggedLine(ptsBot);
            bool isLeftStraight = !IsVerticalJaggedLine(ptsLeft);

            // Each edge gets the straightness of the neighbour before it and the neighbour after
            // it, and these decide whether its own endpoints are added.
            AddJaggedLine(pts, ptsTop, isLeftStraight, isRightStraight);
            AddJaggedLine(pts, ptsRight, isTopStraight, isBotStraight);
            AddJaggedLine(pts, ptsBot, isRightStraight, isLeftStraight);
            AddJaggedLine(pts, ptsLeft, isBotStraight, isTopStraight);

            // Remove duplicated point of start-point/end-point
            int lastIndex = pts.Count - 1;
            // If the left edge ends where the top edge began, that closing duplicate is removed,
            // because the polygon closes itself.
            if (pts[0] == pts[lastIndex]) {
                pts.RemoveAt(lastIndex);
            }

            _outlinePoints.SetPoints(resolution, pts);
        }

        /// <summary>
        /// True for more than two points, or for two points at different heights; null, empty and
        /// single-point lists count as straight.
        /// </summary>
        private bool IsHorizontalJaggedLine(List<PointF> pts) {
            int count = pts?.Count ?? 0;

            if (count > 2) {
                return true;
            }
            else if (count == 2 && pts[0].Y != pts[1].Y) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The same rule on the X axis: two points with different X values count as jagged.
        /// </summary>
        private bool IsVerticalJaggedLine(List<PointF> pts) {
            int count = pts?.Count ?? 0;

            if (count > 2) {
                return true;
            }
            else if (count == 2 && pts[0].X != pts[1].X) {
                return true;
            }
            return false;
        }
    }
}
