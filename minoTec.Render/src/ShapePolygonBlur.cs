/*
 * Blurs the picture region under a polygon and paints the result clipped to that polygon. Every
 * change to points, rotation, blur value or position calls UpdateBlurData. Once auto-update is on
 * and a picture box is set, UpdateBlurData sizes the Gaussian filter, renders the blurred bitmap
 * and stores it in the resource manager as the blur image. Drawing reads that stored bitmap back
 * and places it at the top-left of the rotated body box in view coordinates, with or without the
 * rotation transform. The clone methods suspend auto-update while copying, so the bitmap is built
 * once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    public class ShapePolygonBlur : ShapePolygon, IBlurSettings
    {
        /// <summary>
        /// Blur radius in pixels. The property keeps it at 1 or more, and the filter diameter is
        /// derived from it as 2 * radius + 1.
        /// </summary>
        private int _blurValue = Constants.DefaultBlurValue;
        /// <summary>
        /// One filter instance is re-initialised before every regeneration, so its parameters match
        /// the latest source region and radius.
        /// </summary>
        private GaussianFilter _filter;
        /// <summary>
        /// While false, UpdateBlurData does nothing; the constructor and ResumeAutoUpdate set it to
        /// true.
        /// </summary>
        private bool _autoUpdate;

        public override double Rotation
        {
            get => _rotation;
            set
            {
                _rotation = value;
                // The angle is normalised before regeneration because the source region
                // calculation takes it as input.
                UtilValueRange.ClampAngle(ref _rotation);
                UpdateBlurData();
            }
        }

        public override List<PointF> Points
        {
            get => _pts;
            set
            {
                // The caller's list is stored itself rather than copied, and the blur image is
                // rebuilt from it straight away.
                _pts = value;
                UpdateBlurData();
            }
        }

        public int BlurValue
        {
            get => _blurValue;
            set
            {
                _blurValue = value;
                // Values below 1 become 1; for example, 0 or -3 both give radius 1 and a filter
                // diameter of 3.
                if (_blurValue < 1)
                {
                    _blurValue = 1;
                }
                UpdateBlurData();
            }
        }

        public ShapePolygonBlur()
        {
            _type = (int)ShapeType.PolygonBlur;

            _filter = new GaussianFilter();
            // Blur shapes start with outline type None; the style settings can change this later.
            _styleSettings.LineSettings.OutlineType = OutlineType.None;
            _autoUpdate = true;
        }

        public void SuspendAutoUpdate()
        {
            _autoUpdate = false;
        }

        public void ResumeAutoUpdate()
        {
            _autoUpdate = true;
            UpdateBlurData();
        }

        public override object Clone()
        {
            ShapePolygonBlur clone = new ShapePolygonBlur();

            // Suspending first stops the setters below from each rebuilding the bitmap.
            // ResumeAutoUpdate then builds it once, but only after the picture box and style have
            // been assigned.
            clone.SuspendAutoUpdate();

            clone.Points = UtilData.ClonePoints(_pts);
            clone.Rotation = _rotation;
            clone.BlurValue = _blurValue;
            clone.PicBox = _picBox;
            clone.StyleSettings.CopyFrom(_styleSettings);

            clone.ResumeAutoUpdate();
            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapePolygonBlur clone = new ShapePolygonBlur();
            clone.SuspendAutoUpdate();

            clone.Points = UtilData.ClonePoints(_pts);
            clone.Rotation = _rotation;
            clone.BlurValue = _blurValue;
            clone.PicBox = _picBox;
            clone.StyleSettings.CopyFrom(_styleSettings);
            // remove image resource.
            UtilStyleSettings.ClearEffect(clone.StyleSettings);

            clone.ResumeAutoUpdate();
            return clone;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Moving the polygon changes the image area underneath it, so the blur bitmap is
            // rebuilt after the base class shifts the points.
            base.TranslateShape(xDelta, yDelta);
            UpdateBlurData();
        }

        public override void SetData(List<PointF> pts)
        {
            base.SetData(pts);
            UpdateBlurData();
        }

        public override void AddPoint(PointF pt)
        {
            base.AddPoint(pt);
            UpdateBlurData();
        }

        public override void UpdateFilterResource()
        {
            UpdateBlurData();
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Shapes with zero or one point draw nothing.
            if (g == null || _pts == null || _pts.Count <= 1)
            {
                return;
            }

            // ToArray copies the points, so converting them to view coordinates leaves the stored
            // image-space points unchanged.
            PointF[] viewPts = _pts.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, viewPts);

            // Only the image is drawn inside the block that owns the clip setter. The outline is
            // drawn after the setter has been disposed.
            using (AutoClipRegionSetter regionSetter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(viewPts)))
            {
                DrawImage(g, imageSpaceConverter);
            }

            //Draw line if necessary
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, _styleSettings.LineSettings, viewPts);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null || _pts == null || _pts.Count <= 1)
            {
                return;
            }

            PointF[] viewPts = _pts.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, viewPts);

            // rotate about center
            PointF rotateCenter = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref rotateCenter);
            // The points become relative to the rotation center, which is the same frame that
            // DrawContentWithTransformation sets up for the image.
            UtilGraphic.RelateToPoint(viewPts, rotateCenter);

            using (AutoClipRegionSetter regionSetter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(viewPts)))
            {
                DrawContentWithTransformation(g, imageSpaceConverter);
            }

            //Draw line if necessary
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, _styleSettings.LineSettings, viewPts);
        }

        private void UpdateBlurData()
        {
            if (_autoUpdate && _picBox != null)
            {
                // The source rectangle depends on the body box, the rotation and the radius. Its
                // width and height are passed to the filter on the next line.
                Rectangle srcRect = BlurBitmapGenerator.CalcSourceBitmapRegion(this.BodyBox, _rotation, _filter, _blurValue);
                // The diameter is twice the radius plus one; for example, radius 4 gives (4 << 1)
                // + 1 = 9.
                int blurDiameter = (_blurValue << 1) + 1;
                _filter.InitParameters(srcRect.Width, srcRect.Height, blurDiameter);
                Bitmap blurBitmap = BlurBitmapGenerator.CreateBitmapForBlurRegion(_picBox, this /*poly pt coordinates are all based on absolute image-space*/, _filter, _blurValue);
                // This replaces the previous blur image in the resource manager, and DrawImage
                // reads it back from there.
                _resManager.UpdateImage(ImageResourceType.BlurImage, blurBitmap);
            }
        }


        private RectangleF CalcDrawingRegion(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF rect = this.BodyBox;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);

            // Returns the extent of the view-space body box rotated by the shape's angle.
            // DrawImage anchors the bitmap at the top-left of this extent.
            return UtilShape.CalcRectangleExtent(rect, this._rotation);
        }


        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The graphics state is restored in finally, so the rotation and translation do not
            // carry over to later drawing, even if drawing throws.
            GraphicsState graphicsState = g.Save();
            try
            {
                PointF center = this.Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);

                // With the default prepend order, a drawn point is first shifted by minus the
                // center and then rotated by the negative angle.
                g.RotateTransform((float)-_rotation);
                g.TranslateTransform(-center.X, -center.Y);

                DrawImage(g, imageSpaceConverter);
            }
            finally
            {
                g.Restore(graphicsState);
            }
        }

        private void DrawImage(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // draw the background first
            Bitmap bmp = _resManager.GetImage(ImageResourceType.BlurImage) as Bitmap;
            // Nothing is drawn until UpdateBlurData has stored a bitmap, for example while no
            // picture box is assigned.
            if (bmp != null)
            {
                RectangleF drawingRegion = CalcDrawingRegion(imageSpaceConverter);
                RectangleF imgRectSrc = new RectangleF(0, 0, bmp.Width, bmp.Height);
                // Only the size of the converted rectangle is kept; its position is replaced by
                // the top-left of the rotated extent.
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref imgRectSrc);
                imgRectSrc.X = drawingRegion.X;
                imgRectSrc.Y = drawingRegion.Y;

                // Nearest-neighbour interpolation scales the bitmap to view size without blending
                // neighbouring pixels.
                UtilDrawing.DrawImageWithSettings(g, bmp, imgRectSrc, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor);
            }
        }
    }
}
