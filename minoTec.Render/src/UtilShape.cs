/*
 * Static helpers fit shapes into views and images, measure their rotated extents, and move default
 * style settings between shapes and a DrawingSettings object. The DrawShape overloads narrow down
 * to one core method. That method measures the rotated extent, picks a zoom factor, builds an
 * ImageSpaceConverter for the view, and recenters the shape before drawing it, so drawing changes
 * the shape's position. Auto-size checks apply only to text shapes, and group checks look at
 * direct children only. UtilShapeGraphic builds the corner point lists for rounded rectangle
 * variants.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    public class UtilShape
    {
        /// <summary>
        /// Returns null for a non-positive size, so callers must check the result. Otherwise the
        /// bitmap is cleared to the background color and the shape is fitted into it with no zoom
        /// cap.
        /// </summary>
        static public Bitmap CreateShapeImage(IShape shape, int wImage, int hImage, Color crBackground)
        {
            if (wImage <= 0 || hImage <= 0)
            {
                return null;
            }
            Bitmap bit = new Bitmap(wImage, hImage);
            UtilDrawing.ClearImage(bit, crBackground);
            DrawShapeOnImage(bit, wImage, hImage, shape);
            return bit;

        }

        /// <summary>
        /// Uses the unrotated Extent's midpoint and translates the shape so that midpoint lands on
        /// (x, y). For example, Extent (10,20,40,60) has its midpoint at (30,50), so a target of
        /// (100,100) translates by (70,50).
        /// </summary>
        static public void CenterShapeAt(IShape shape, float x, float y)
        {
            if (shape != null)
            {
                RectangleF extent = shape.Extent;

                float cx = (extent.Left + extent.Right) / 2;
                float cy = (extent.Top + extent.Bottom) / 2;

                float dx = x - cx;
                float dy = y - cy;

                shape.TranslateShape(dx, dy);
            }
        }

        /// <summary>
        /// Unlike CenterShapeAt, this aligns the top-left corner of the rotated body-box bounds
        /// with (x, y), so a rotated shape's visible corner lands on the point.
        /// </summary>
        static public void MoveShapeTo(IShape shape, float x, float y)
        {
            if (shape != null)
            {
                RectangleF r = UtilShape.CalcShapeBodyBox(shape);

                float dx = x - r.Left;
                float dy = y - r.Top;

                shape.TranslateShape(dx, dy);
            }
        }

        /// <summary>
        /// Rotated shapes report the axis-aligned bounds of their rotated Extent. Unrotated shapes
        /// return Extent as is.
        /// </summary>
        static public RectangleF CalcShapeExtents(IShape shape)
        {
            if (shape.InRotation)
            {
                return CalcRectangleExtent(shape.Extent, shape.Rotation);
            }
            return shape.Extent;
        }

        /// <summary>
        /// Null or empty input gives an empty rectangle. Seeding with the first shape's bounds
        /// keeps the origin out of the union unless a shape really covers it.
        /// </summary>
        static public RectangleF CalcShapesExtents(List<IShape> shapes)
        {
            RectangleF extents = new RectangleF();

            int nCount = (shapes == null) ? 0 : shapes.Count;
            if (nCount <= 0)
            {
                return extents;
            }
            extents = CalcShapeExtents(shapes[0]);
            for (int i = 1; i < nCount; i++)
            {
                RectangleF r = CalcShapeExtents(shapes[i]);
                extents = UtilGraphic.UnionRectangle(extents, r);
            }
            return extents;
        }

        //Certain shape need this function.
        static public RectangleF CalcShapeBodyBox(IShape shape)
        {
            // Mirrors CalcShapeExtents, but works on BodyBox instead of Extent.
            if (shape.InRotation)
            {
                return CalcRectangleExtent(shape.BodyBox, shape.Rotation);
            }
            return shape.BodyBox;
        }

        /// <summary>
        /// Keeps the largest absolute x and y shadow offsets over all shapes, counted separately.
        /// The result can pair the x of one shape with the y of another. Null input yields (0,0).
        /// </summary>
        static public void CalcMaxShadowOffsetForShapes(List<IShape> shapes, out double xOffset, out double yOffset)
        {
            xOffset = 0;
            yOffset = 0;
            if (shapes == null)
            {
                return;
            }
            foreach (IShape shape in shapes)
            {
                double x;
                double y;
                ShadowDrawer.CalcShapeShadowOffset(shape, out x, out y);
                x = Math.Abs(x);
                y = Math.Abs(y);
                if (x > xOffset)
                {
                    xOffset = x;
                }
                if (y > yOffset)
                {
                    yOffset = y;
                }
            }
        }

        /// <summary>
        /// Single-shape form of the method above: both outputs are the absolute shadow offsets, or
        /// zero for a null shape.
        /// </summary>
        static public void CalcMaxShadowOffsetForShape(IShape shape, out double xOffset, out double yOffset)
        {
            xOffset = 0;
            yOffset = 0;
            if (shape == null)
            {
                return;
            }
            double x;
            double y;
            ShadowDrawer.CalcShapeShadowOffset(shape, out x, out y);
            x = Math.Abs(x);
            y = Math.Abs(y);
            if (x > xOffset)
            {
                xOffset = x;
            }
            if (y > yOffset)
            {
                yOffset = y;
            }
        }

        static public void DrawShape(Graphics g, int viewWidth, int viewHeight, IShape shape, float maxZoomFactor)
        {
            // Treats the view as starting at (0,0).
            DrawShape(g, 0, 0, viewWidth, viewHeight, shape, maxZoomFactor);
        }

        static public void DrawShape(Graphics g, Rectangle r, Margin margin, IShape shape, float maxZoomFactor)
        {
            // The margins shrink the drawing area on every side. The values are truncated to int,
            // so fractional margins lose their remainder.
            float x = (float)(r.X + margin.Left);
            float y = r.Y + margin.Top;
            float width = r.Width - margin.Left - margin.Right;
            float height = r.Height - margin.Top - margin.Bottom;

            DrawShape(g, (int)x, (int)y, (int)width, (int)height, shape, maxZoomFactor);
        
        }

        static public void DrawShape(Graphics g, int x, int y, int viewWidth, int viewHeight, IShape shape, float maxZoomFactor)
        {
            // The shape is recentered in place at the view's center in image space, so callers see
            // its position changed after drawing.
            if (g == null || shape == null || viewWidth <= 0 || viewHeight <= 0)
            {
                return;
            }
            RectangleF extents = CalcShapeExtents(shape);
            // A line-like shape with one zero dimension is still drawn. Only a shape with both
            // dimensions non-positive is skipped.
            if (viewWidth <= 0 || viewHeight <= 0 ||
                (extents.Width <= 0 && extents.Height <= 0))
            {
                return;
            }

            // A non-positive result means nothing fits, so drawing stops.
            float zf = (float)DetermineZoomFactor(viewWidth, viewHeight, extents, maxZoomFactor);
            if (zf <= 0)
            {
                return;
            }

            ImageSpaceConverter isc = new ImageSpaceConverter(viewWidth, viewHeight);
            isc.ZoomFactor = zf;
            float xImage = 0;
            float yImage = 0;
            // The integer division picks the view center, e.g. x=10, viewWidth=101 gives 60.
            isc.ViewToImage(x + viewWidth / 2, y + viewHeight / 2, out xImage, out yImage);
            CenterShapeAt(shape, xImage, yImage);
            shape.Draw(g, isc);
        }

        //do not contain a max zoom factor. shapes are displayed with full size in the view.
        //for shape list.
        static public void DrawShapeWithZoomFactor(Graphics g, int x, int y, int viewWidth, int viewHeight,
                                                    IShape shape, float zoomFactor)
        {
            if (g == null || shape == null || viewWidth <= 0 || viewHeight <= 0)
            {
                return;
            }
            RectangleF extents = CalcShapeExtents(shape);
            if (viewWidth <= 0 || viewHeight <= 0 ||
                (extents.Width <= 0 && extents.Height <= 0))
            {
                return;
            }



            ImageSpaceConverter isc = new ImageSpaceConverter(viewWidth, viewHeight);
            isc.ZoomFactor = zoomFactor;
            float xImage = 0;
            float yImage = 0;
            isc.ViewToImage(x + viewWidth / 2, y + viewHeight / 2, out xImage, out yImage);
            CenterShapeAt(shape, xImage, yImage);
            shape.Draw(g, isc);
        }

        

        static public void DrawShapeOnImage(Image img, int wImage, int hImage, IShape shape)
        {
            // Passing 0 as maxZoomFactor disables the cap in DetermineZoomFactor, so small shapes
            // are enlarged to fill the image.
            if ( img == null || shape == null )
            {
                return;
            }
            using ( Graphics g = Graphics.FromImage(img) )
            {
                UtilDrawing.SetHighQualityForGraphics(g);
                DrawShape(g, wImage, hImage, shape, 0f);
            }
        }

        /// <summary>
        /// Writes defaults onto the shape. It copies either the full default style and block text,
        /// or only font, line, fill and effect values, then type-specific defaults.
        /// </summary>
        static public void UpdateShapeWithDefaultSettings(IShape shape, DrawingSettings settings)
        {
            if ( shape == null || settings == null )
            {
                return;
            }
            if (settings.UseDefaultShapeSettings == true )
            {
                shape.StyleSettings.CopyFrom(settings.DefaultShapeSettings);
                shape.BlockText.CopyFrom(settings.BlockText);
            }
            else
            {
                shape.StyleSettings.FontSettings.Size = settings.FontSize;
                shape.StyleSettings.FontSettings.Name = settings.FontName;
                shape.StyleSettings.FontSettings.Color.CopyFrom(settings.FontColor);
                shape.StyleSettings.LineSettings.Color.CopyFrom(settings.LineColor);
                shape.StyleSettings.FillSettings.Color.CopyFrom(settings.FillColor);
                shape.StyleSettings.EffectSettings.CopyFrom(settings.EffectSettings);
            }

            switch (shape.Type)
            {
                case (int)ShapeType.LinearDimension:
                    // The as-casts yield null on a type mismatch, and the private helpers below
                    // then do nothing.
                    UpdateLinearDimensionWithDefaultSettings(shape as ShapeLinearDimension, settings.DefaultLinearDimensionSettings as ExtendedLinearDimensionSettings);
                    break;
                case (int)ShapeType.LeaderLine:
                    ShapeDataSettingsHelper.ConfigShapeLeaderLine(shape as ShapeLeaderLine, settings.DefaultLeaderLineSettings as LeaderLineSettings);
                    break;
                case (int)ShapeType.JaggedRectangle:
                    UpdateJaggedRectangleWithDefaultSettings(shape as ShapeJaggedRectangle, settings.DefaultJaggedRectSettings as JaggedRectData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reverse direction of UpdateShapeWithDefaultSettings: the shape's current style and
        /// type-specific data become the new defaults.
        /// </summary>
        static public void CollectDefaultSettinsFromShape(DrawingSettings settings, IShape shape)
        {
            if (settings == null || shape == null)
            {
                return;
            }

            settings.UpdateDefaultShapeSettingsWith(shape.StyleSettings,
                                                    shape.BlockText);
            switch (shape.Type)
            {
                case (int)ShapeType.LinearDimension:
                    CollectSettingsFromLinearDimension(settings.DefaultLinearDimensionSettings as ExtendedLinearDimensionSettings, 
                                                        shape as ShapeLinearDimension);
                    break;
                case (int)ShapeType.LeaderLine:
                    CollectSettingsFromLeaderLine(settings.DefaultLeaderLineSettings as LeaderLineSettings,
                                                        shape as ShapeLeaderLine);
                    break;
                case (int)ShapeType.JaggedRectangle:
                    CollectSettingsFromJaggedRectangle(settings.DefaultJaggedRectSettings as JaggedRectData, shape as ShapeJaggedRectangle);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A line with OutlineType.None counts as zero width, whatever its stored Thickness. A null
        /// setting also gives 0.
        /// </summary>
        static public double GetActualLineWidth(OutlineSettings lineSettings)
        {
            double val = 0;
            if (lineSettings == null)
            {
                return 0;
            }

            if (lineSettings.OutlineType != OutlineType.None)
            {
                val = lineSettings.Thickness;
            }
            return val;
        }

        /// <summary>
        /// FitToFill scales by the image's larger side. A 200x100 image in an 80x50 box gives
        /// 80/200 = 0.4, and a 100x200 image gives 50/200 = 0.25. Any non-positive result, such as
        /// a zero percent, falls back to 1.
        /// </summary>
        static public double CalcImageActualZoomFactor(StretchSettings settings, SizeF shapeBoxSize, Size imageSize)
        {
            double zf = 1;
            switch (settings.StretchType)
            {
                case ImageStretchType.ZoomByPercent:
                    zf = settings.ZoomFactor / 100.0;
                    break;
                case ImageStretchType.FitToFill:
                    zf = (imageSize.Width > 0 || imageSize.Height > 0) ?
                        ((imageSize.Width > imageSize.Height) ?
                        (shapeBoxSize.Width / imageSize.Width) : (shapeBoxSize.Height / imageSize.Height)) : 1;
                    break;
                default:
                    zf = 1;
                    break;
            }
            if (zf <= 0)
            {
                zf = 1;
            }
            return zf;
        }

        /// <summary>
        /// Left becomes Right. Every other value, Right included, becomes Left.
        /// </summary>
        static public void YFlipPrimaryBasePosition(ref PrimaryBasePosition data)
        {
            if (data == PrimaryBasePosition.Left)
            {
                data = PrimaryBasePosition.Right;
            }
            else
            {
                data = PrimaryBasePosition.Left;
            }
        }

        /// <summary>
        /// Only Text-type shapes with AutoSize on are resized. Every other shape, null included, is
        /// left unchanged.
        /// </summary>
        static public void CheckSimpleShapeAutoSizeForText(IShape shape)
        {
            if (shape != null && shape.Type == (int)ShapeType.Text)
            {
                ShapeText text = shape as ShapeText;
                if (text != null)
                {
                    if (text.AutoSize == true)
                    {
                        UtilText.AutoResizeForTextShape(text);
                    }
                }
            }
        }

        static public void CheckSimpleShapeAutoSizeForText(Graphics g, IShape shape)
        {
            if (shape != null && shape.Type == (int)ShapeType.Text)
            {
                ShapeText text = shape as ShapeText;
                if (text != null)
                {
                    if (text.AutoSize == true)
                    {
                        UtilText.AutoResizeForTextShape(g, text);
                    }
                }
            }
        }


        /// <summary>
        /// Iterates direct children only. A nested group fails the Text type test and is skipped.
        /// </summary>
        static public void CheckShapeGroupAutoSizeForText(Graphics g, ShapeGroup shape)
        {
            if (shape == null)
            {
                return;
            }
            foreach (ChildShapeInfo item in shape)
            {
                CheckSimpleShapeAutoSizeForText(g, item.Shape);
            }
        }

        /// <summary>
        /// Non-group shapes, null included, go to the simple check, which ignores them unless they
        /// are auto-sized text.
        /// </summary>
        static public void CheckShapeAutoSizeForText(Graphics g, IShape shape)
        {
            if (shape is ShapeGroup)
            {
                CheckShapeGroupAutoSizeForText(g, shape as ShapeGroup);
            }
            else
            {
                CheckSimpleShapeAutoSizeForText(g, shape);
            } 
        }
        static public void CheckShapeAutoSizeForText(IShape shape)
        {
            // A Graphics for the screen (null window handle) provides text measurement when the
            // caller has none. It is disposed after the check.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                CheckShapeAutoSizeForText(g, shape);
            }
        }
        /// <summary>
        /// Null entries in the list reach CheckSimpleShapeAutoSizeForText, which ignores them.
        /// </summary>
        static public void CheckShapesAutoSizeForText(Graphics g, List<IShape> shapes)
        {
            if (shapes == null)
            {
                return;
            }
            foreach (IShape item in shapes)
            {
                CheckShapeAutoSizeForText(g, item);
            }
        }

        static public void CheckShapesAutoSizeForText(List<IShape> shapes)
        {
            if (shapes == null)
            {
                return;
            }
            // One screen Graphics is shared across the whole list rather than created per shape.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                foreach (IShape item in shapes)
                {
                    CheckShapeAutoSizeForText(g, item);
                }
            }
        }

        /// <summary>
        /// Returns -1 when nothing can fit. With one zero extent dimension, the other dimension
        /// decides. Otherwise the view and extent aspect ratios choose the limiting side. A 200x100
        /// view with 50x50 extents has 0.5 &lt; 1, so the height decides and the factor is 100/50 =
        /// 2. A positive maxZoomFactor caps the result.
        /// </summary>
        static double DetermineZoomFactor(double viewWidth, double viewHeight, RectangleF extents, double maxZoomFactor)
        {
            double zoomFactor = -1;
            if (viewWidth <= 0 || viewHeight <= 0)
            {
                return -1;
            }

            if (extents.Width <= 0 && extents.Height <= 0)
            {
                return -1;
            }

            if (extents.Width <= 0)
            {
                zoomFactor = viewHeight / extents.Height;
            }
            else if (extents.Height <= 0)
            {
                zoomFactor = viewWidth / extents.Width;
            }
            else
            {
                double o1 = viewHeight / viewWidth;
                double o2 = extents.Height / extents.Width;
                zoomFactor = (o1 > o2) ? (viewWidth / extents.Width) : (viewHeight / extents.Height);
            }

            if (maxZoomFactor > 0 && zoomFactor > maxZoomFactor)
            {
                zoomFactor = maxZoomFactor;
            }

            return zoomFactor;
        }

        /// <summary>
        /// Divides the shorter view side by the Extent diagonal, so the shape fits at any rotation.
        /// A 300x200 view with a 30x40 extent gives 200/50 = 4. The cap applies even when
        /// maxZoomFactor is zero or negative, which then becomes the result. A zero-area extent
        /// returns 0.
        /// </summary>
        static public float DetermineZoomFactorForShape(int viewWidth, int viewHeight, IShape shape, float maxZoomFactor)
        {
            float zoomFactor = maxZoomFactor;
            RectangleF r = shape.Extent;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return 0;
            }
            double o = Math.Sqrt(r.Width * r.Width + r.Height * r.Height);
            zoomFactor = 
                (float)((viewWidth > viewHeight ? viewHeight : viewWidth) / o);
            if (zoomFactor > maxZoomFactor)
            {
                zoomFactor = maxZoomFactor;
            }
            return zoomFactor;
        }

        static private void UpdateLinearDimensionWithDefaultSettings(ShapeLinearDimension shape, ExtendedLinearDimensionSettings data)
        {
            if (shape != null && data != null)
            {
                shape.LineLabel.CopyFrom(data.LineLabel);
                // The label text is cleared so one dimension's text is not carried over as a
                // default.
                shape.LineLabel.Text = "";
                shape.TextPosition.CopyFrom(data.TextPosition);
                shape.StyleSettings.LineSettings.StartArrow.CopyFrom(data.StartArrow);
                shape.StyleSettings.LineSettings.EndArrow.CopyFrom(data.EndArrow);
            }
        }

        static private void UpdateJaggedRectangleWithDefaultSettings(ShapeJaggedRectangle shape, JaggedRectData data)
        {
            if (shape != null && data != null)
            {
                shape.SetData(data);
            }
        }

        static private void CollectSettingsFromLinearDimension(ExtendedLinearDimensionSettings data, ShapeLinearDimension shape)
        {
            if (shape != null && data != null )
            {
                data.LineLabel.CopyFrom(shape.LineLabel);
                // Defaults keep the label style but not its text.
                data.LineLabel.Text = "";
                data.TextPosition.CopyFrom(shape.TextPosition);
                data.StartArrow.CopyFrom(shape.StyleSettings.LineSettings.StartArrow);
                data.EndArrow.CopyFrom(shape.StyleSettings.LineSettings.EndArrow);
            }
        }

        static private void CollectSettingsFromLeaderLine(LeaderLineSettings data, ShapeLeaderLine shape)
        {
            if (shape != null && data != null)
            {
                ShapeDataSettingsHelper.GetShapeLeaderLineData(shape, data);
                // Like the linear dimension, the collected default label has no text.
                data.Label.Text = "";
            }
        }

        static private void CollectSettingsFromJaggedRectangle(JaggedRectData data, ShapeJaggedRectangle shape)
        {
            if (shape != null)
            {
                // A null target makes the copy a no-op through the null-conditional call.
                data?.CopyFrom(shape.JaggedRectData);
            }
        }


        //group related
        static public ShapeGroup CreateGroupShape(List<IShape> shapes)
        {
            // Null input gives null, and an empty list gives an empty group.
            ShapeGroup group = null;
            if (shapes == null)
            {
                return null;
            }
            group = new ShapeGroup();
            foreach (IShape shape in shapes)
            {
                group.AddShape(shape);
            }
            return group;
        }

        /// <summary>
        /// Returns the children in index order, then clears the group so they no longer belong to
        /// it. Null input gives null.
        /// </summary>
        static public List<IShape> UngroupShape(ShapeGroup shapeGroup)
        {
            if (shapeGroup == null)
            {
                return null;
            }
            List<IShape> shapes = new List<IShape>();
            int i = 0;
            int nCount = shapeGroup.Count;
            for (i = 0; i < nCount; i++)
            {
                IShape shape = shapeGroup.GetShape(i);
                shapes.Add(shape);
            }
            shapeGroup.Clear();
            return shapes;
        }

        static public RectangleF CalcBodyBoxExtentsWithRotation(IShape shape)
        {
            // The pivot is shape.Center. The result is the axis-aligned bounds of the four rotated
            // corners.
            RectangleF r = GetShapeOriginalBodyBox(shape) ;
            if (shape.InRotation)
            {
                PointF ptCenter = shape.Center;
                double radian = UnitConverter.Degree2Radian(shape.Rotation);
                PointF[] pts = null;
                UtilGraphic.RotateRectangle(r, radian, ptCenter, out pts);
                r = UtilGraphic.CalcExtents(pts);
            }
            return r;
        }

        /// <summary>
        /// Uses the given rotation in degrees rather than the shape's own, even when the shape is
        /// unrotated.
        /// </summary>
        static public RectangleF CalcBodyBoxExtentsWithRotation(IShape shape, double rotation)
        {
            RectangleF r = GetShapeOriginalBodyBox(shape);
            PointF ptCenter = shape.Center;
            double radian = UnitConverter.Degree2Radian(rotation);
            PointF[] pts = null;
            UtilGraphic.RotateRectangle(r, radian, ptCenter, out pts);
            return UtilGraphic.CalcExtents(pts);
        }

        /// <summary>
        /// Shapes without a separate body box use Extent, and SetShapeBodyBox writes to the same
        /// property.
        /// </summary>
        static public RectangleF GetShapeOriginalBodyBox(IShape shape)
        {
            if (shape.HasBodyBox)
            {
                return shape.BodyBox;
            }
            return shape.Extent;
        }

        static public void SetShapeBodyBox(IShape shape, RectangleF r)
        {
            if (shape.HasBodyBox)
            {
                shape.BodyBox = r;
            }
            else
            {
                shape.Extent = r;
            }
        }

        //the BodyBox is with rotation.
        static public RectangleF CalcShapesBodyBox(List<IShape> shapes)
        {
            // Starts from an empty rectangle and folds in each shape's rotated body-box bounds
            // with UtilGraphic.UnionRectangle. Null input gives an empty rectangle.
            RectangleF r = new RectangleF();
            if (shapes == null)
            {
                return r;
            }
            foreach (IShape item in shapes)
            {
                RectangleF r2 = CalcBodyBoxExtentsWithRotation(item);
                r = UtilGraphic.UnionRectangle(r, r2);
            }
            return r;
        }

        /// <summary>
        /// Rotates the rectangle's corners by the angle, given in degrees, and returns their
        /// bounding box.
        /// </summary>
        static public RectangleF CalcRectangleExtent(RectangleF r, double rotationAngle)
        {
            double radian = UnitConverter.Degree2Radian(rotationAngle);
            PointF[] pts;
            UtilGraphic.RotateRectangle(r, radian, out pts);
            return UtilGraphic.CalcExtents(pts);
        }

        /// <summary>
        /// Tests against the unrotated Extent, skips null entries, and stops at the first shape
        /// that contains the point.
        /// </summary>
        static public bool ShapesContainPoint(List<IShape> shapes, float x, float y)
        {
            bool ret = false;
            PointF pt = new PointF(x, y);
            if (shapes == null || shapes.Count <= 0)
            {
                return false;
            }
            foreach (IShape shape in shapes)
            {
                if (shape != null && shape.Extent.Contains(pt))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
    }
    //UtilShapeGraphic: includes some methods on calculating different shapes' points 
    //to display as graph for scene graph (like center points and so on).
    public class UtilShapeGraphic
    {
        /// <summary>
        /// The logical radius is a fraction of half the shorter side. A 100x60 rectangle with 0.5
        /// gives 60 * 0.5 / 2 = 15.
        /// </summary>
        static public double CalcPhysicalCornerRadius(RectangleF r, double logicalCornerRadius)
        {
            return Math.Min(r.Width, r.Height) * logicalCornerRadius / 2;
        }

        /// <summary>
        /// Eight points where the corner arcs meet the edges, starting on the left edge below the
        /// top-left corner and running clockwise.
        /// </summary>
        static public List<PointF> ConstructMajorPartForRoundRectangle(RectangleF r, float fRadius)
        {
            return new List<PointF>
            {
                new PointF(r.X, r.Y + fRadius),
                new PointF(r.X + fRadius, r.Y),
                new PointF(r.Right - fRadius, r.Y),
                new PointF(r.Right, r.Y + fRadius),
                new PointF(r.Right, r.Bottom - fRadius),
                new PointF(r.Right - fRadius, r.Bottom),
                new PointF(r.X + fRadius, r.Bottom),
                new PointF(r.X, r.Bottom - fRadius)
            };
        }

        /// <summary>
        /// Twelve points. Each corner's inner point, offset by the radius from both edges, sits
        /// between that corner's two edge points, so corner k's three points lie next to each other
        /// in the list.
        /// </summary>
        static public List<PointF> ConstructCrossPartForRoundRectangle(RectangleF r, float fRadius)
        {
            return new List<PointF>
            {
                new PointF(r.X, r.Y + fRadius),

                //ordered so that calculating the cross index stays simple
                new PointF(r.X + fRadius, r.Y + fRadius),
                new PointF(r.X + fRadius, r.Y),
                new PointF(r.Right - fRadius, r.Y),

                new PointF(r.Right - fRadius , r.Y + fRadius),
                new PointF(r.Right, r.Y + fRadius),

                new PointF(r.Right , r.Bottom -fRadius),
                new PointF(r.Right - fRadius, r.Bottom - fRadius),
                new PointF(r.Right - fRadius, r.Bottom),

                new PointF(r.X + fRadius, r.Bottom),
                new PointF(r.X + fRadius, r.Bottom - fRadius),

                new PointF(r.X, r.Bottom-fRadius),
            };
        }

        /// <summary>
        /// fRadius1 sets the top-left and bottom-right corners, and fRadius2 sets the top-right and
        /// bottom-left ones. The order is the same clockwise order as the plain variant.
        /// </summary>
        static public List<PointF> ConstructMajorPartForDiagonalRoundRectangle(RectangleF r, float fRadius1, float fRadius2)
        {            
            return new List<PointF>
            {
                new PointF(r.X, r.Y + fRadius1),
                new PointF(r.X + fRadius1, r.Y),
                new PointF(r.Right - fRadius2, r.Y),
                new PointF(r.Right, r.Y + fRadius2),
                new PointF(r.Right, r.Bottom - fRadius1),                
                new PointF(r.Right - fRadius1, r.Bottom),
                new PointF(r.X + fRadius2, r.Bottom),
                new PointF(r.X, r.Bottom - fRadius2)
            };
        }

        /// <summary>
        /// fRadius1 sets both top corners and fRadius2 both bottom corners, in the same clockwise
        /// order.
        /// </summary>
        static public List<PointF> ConstructMajorPartForSameSideRoundRectangle(RectangleF r, float fRadius1, float fRadius2)
        {
            return new List<PointF>
            {
                new PointF(r.X, r.Y + fRadius1),
                new PointF(r.X + fRadius1, r.Y),

                 new PointF(r.Right - fRadius1, r.Y),

                new PointF(r.Right, r.Y + fRadius1),

                new PointF(r.Right, r.Bottom - fRadius2),

                new PointF(r.Right - fRadius2, r.Bottom),

                    new PointF(r.X + fRadius2, r.Bottom),
                new PointF(r.X, r.Bottom - fRadius2)
            };
        }

    }   
}
