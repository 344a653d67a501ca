namespace minoTec.Render
{
    using minoTec.Interface;
    using minoTec.Utility;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Thought-bubble callout: a cloud body filling the box, and a tail of three ovals that shrink
    /// from the box toward the tip (CloudTip). A tip inside the box draws no tail. The outline and
    /// ovals are kept in image coordinates for hit testing; drawing rebuilds them in view
    /// coordinates.
    /// </summary>
    public class ShapeCalloutCloud : ShapeCalloutBoxRect
    {
        // Initialised here, not in the constructor, because the base constructor already calls
        // UpdateTipTriangle.
        private readonly CloudData _cloudData = new CloudData();
        private readonly CloudTip _cloudTip = new CloudTip();

        public ShapeCalloutCloud()
        {
            _type = (int)ShapeType.CalloutCloud;
        }

        /// <summary>
        /// Outline of the cloud body in image coordinates.
        /// </summary>
        public List<PointF> OutlinePoints
        {
            get { return _cloudData.Border.Points; }
        }

        /// <summary>
        /// Bounds of the tail ovals in image coordinates, big to small; empty when the tip is in
        /// the box.
        /// </summary>
        public List<RectangleF> GetOvalTips()
        {
            if (IsPointInBox(_rect, _ptTip))
            {
                return new List<RectangleF>();
            }
            return _cloudTip.GetOvalsExtent();
        }

        public override object Clone()
        {
            ShapeCalloutCloud shape = new ShapeCalloutCloud();
            shape.SetBox(_rect);
            shape.SetTip(_ptTip);
            shape.CopyCommonDataFrom(this);
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeCalloutCloud shape = new ShapeCalloutCloud();
            shape.SetBox(_rect);
            shape.SetTip(_ptTip);
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            base.TranslateShape(xDelta, yDelta);
            UpdateCloud();
        }

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = _ptTip;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            using (GraphicsPath path = ConstructCloudPath(r, pt))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, styleSettings);
            }
        }

        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            return ConstructCloudPath(r, UtilGraphic.CalcRectangleFCenter(r));
        }

        /// <summary>
        /// Every change of box or tip comes through here, so the image-space outline and tail are
        /// rebuilt with the triangle.
        /// </summary>
        protected override void UpdateTipTriangle()
        {
            base.UpdateTipTriangle();
            UpdateCloud();
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            using (GraphicsPath path = ConstructCloudPath(r, ptTip))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, _styleSettings);
            }
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, IShapeBodyDrawer bodyDrawer)
        {
            using (GraphicsPath path = ConstructCloudPath(r, ptTip))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, bodyDrawer);
            }
        }

        protected override void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            double xOffsetShadow, yOffsetShadow;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffsetShadow, out yOffsetShadow);

            r.Offset((float)xOffsetShadow, (float)yOffsetShadow);
            UtilGraphic.TranslatePoint(ref ptTip, (float)xOffsetShadow, (float)yOffsetShadow);

            StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            using (GraphicsPath path = ConstructCloudPath(r, ptTip))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, shadowStyleSettings);
            }
        }

        private void UpdateCloud()
        {
            _cloudData.SetExtents(_rect);
            _cloudTip.UpdateCloudTip(_rect, _ptTip);
        }

        /// <summary>
        /// The cloud outline of rBox, then one ellipse per tail oval; winding fill keeps an oval
        /// that overlaps the outline filled.
        /// </summary>
        private GraphicsPath ConstructCloudPath(RectangleF rBox, PointF ptTip)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Winding);

            CloudData cloud = new CloudData();
            cloud.SetExtents(rBox);
            if (cloud.Border.PointCount > 2)
            {
                path.AddPolygon(cloud.Border.Points.ToArray());
            }

            if (!IsPointInBox(rBox, ptTip))
            {
                CloudTip tip = new CloudTip();
                tip.UpdateCloudTip(rBox, ptTip);
                foreach (RectangleF r in tip.GetOvalsExtent())
                {
                    path.AddEllipse(r);
                }
            }

            return path;
        }
    }
}
