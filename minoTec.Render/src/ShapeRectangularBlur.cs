/*
 * Shows a Gaussian-blurred copy of the picture box area lying under a rectangle, which may be
 * rotated. UpdateBlurData builds the blurred bitmap and stores it in the resource manager as
 * BlurImage. It is rebuilt after changes to position, size, rotation or blur value, but only while
 * auto update is on and a picture box is set. SuspendAutoUpdate and ResumeAutoUpdate batch several
 * changes into a single rebuild, as Clone does. Drawing clips to the content path, paints the
 * cached bitmap, then adds a square-cornered outline.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeRectangularBlur : ShapeRectangle, IBlurSettings
    {
        /// <summary>
        /// Re-initialised to the source region size and kernel length on every rebuild.
        /// </summary>
        private GaussianFilter _filter;
        /// <summary>
        /// While false, UpdateBlurData does nothing; ResumeAutoUpdate sets it back to true and
        /// rebuilds once.
        /// </summary>
        private bool _autoUpdate;
        private int _blurValue = Constants.DefaultBlurValue;
        public int BlurValue
        {
            get
            {
                return _blurValue;
            }
            set
            {
                // Values below 1 become 1, so the kernel length 2*value+1 used by UpdateBlurData
                // is never below 3.
                _blurValue = value;
                if (_blurValue < 1)
                {
                    _blurValue = 1;
                }
                UpdateBlurData();
            }
        }

        public override RectangleF Extent
        {
            get
            {
                return _rect;
            }
            set
            {
                // Unlike the base setter, this skips UpdateDataWithNewSize and the effect resource
                // rebuild and only regenerates the blur.
                _rect = value;
                UpdateBlurData();
            }
        }

        public override double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
                // The angle is clamped before the rebuild, because the rebuild uses it to size the
                // source region.
                UtilValueRange.ClampAngle(ref _rotation);
                UpdateBlurData();
            }
        }

        public ShapeRectangularBlur()
            : base()
        {
            _type = (int)ShapeType.RectangularBlur;
            _filter = new GaussianFilter();
            _styleSettings.LineSettings.OutlineType = OutlineType.Color;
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

        #region IShape methods
        public override object Clone()
        {
            ShapeRectangularBlur blur = new ShapeRectangularBlur();
            // Updates are suspended so that setting geometry, rotation, blur value and picture box
            // does not trigger a rebuild each time. ResumeAutoUpdate then builds the bitmap once
            // with every value in place. Style settings are copied directly rather than through
            // CopyCommonDataFrom.
            blur.SuspendAutoUpdate();
            blur.SetData(_rect);
            blur.Rotation = _rotation;
            blur.BlurValue = _blurValue;
            blur.PicBox = _picBox;
            blur.StyleSettings.CopyFrom(_styleSettings);
            blur.ResumeAutoUpdate();
            return blur;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeRectangularBlur blur = new ShapeRectangularBlur();
            blur.SuspendAutoUpdate();
            blur.SetData(_rect);
            blur.Rotation = _rotation;
            blur.BlurValue = _blurValue;
            blur.PicBox = _picBox;
            blur.StyleSettings.CopyFrom(_styleSettings);
            // Effects are cleared from the copied settings before the single rebuild runs.
            UtilStyleSettings.ClearEffect(blur.StyleSettings);
            blur.ResumeAutoUpdate();
            return blur;
        }
        #endregion

        #region override IRectangle members

        public override void SetData(RectangleF rect)
        {
            // base.SetData replaces _rect and runs the base hooks first, so the blur rebuilt
            // afterwards sees the new rectangle.
            base.SetData(rect);
            UpdateBlurData();
        }

        public override void SetData(float left, float top, float right, float bottom)
        {
            base.SetData(left, top, right, bottom);
            UpdateBlurData();
        }
        #endregion


        #region override IMovable

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // The blurred pixels depend on where the shape sits over the picture, so moving it
            // requires a rebuild.
            base.TranslateShape(xDelta, yDelta);
            UpdateBlurData();
        }
        #endregion

        public override void UpdateFilterResource()
        {
            UpdateBlurData();
        }

        #region drawing method
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null)
            {
                return;
            }

            RectangleF r;
            r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            // The cached bitmap covers the rotated shape's bounds, so it is clipped to the content
            // path to show only inside the shape.
            using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(r)))
            {
                DrawImage(g, imageSpaceConverter);
            }

            // The outline is drawn after the clip is released, so it is not cut by the content
            // path.
            ShapeHelper.DrawRectangle(g, imageSpaceConverter, _styleSettings.LineSettings, r);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null)
            {
                return;
            }
            RectangleF r;
            r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            PointF center = Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            UtilGraphic.RelateToPoint(ref r, center);

            // Clips to the center-relative rectangle, matching the frame that
            // DrawContentWithTransformation sets up.
            using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(r)))
            {
                DrawContentWithTransformation(g, imageSpaceConverter);
            }

            ShapeHelper.DrawRectangle(g, imageSpaceConverter, _styleSettings.LineSettings, r);
        }
        #endregion

        #region private helper
        private void UpdateBlurData()
        {
            if (_autoUpdate && _picBox != null)
            {
                Rectangle calcRegion = BlurBitmapGenerator.CalcSourceBitmapRegion(_rect, _rotation, _filter, _blurValue);
                // Example: blur value 3 gives a 7-entry kernel. The filter is sized to the
                // computed source region before the blurred bitmap is generated from the picture
                // box and stored as the BlurImage resource.
                int filterDataLength = _blurValue * 2 + 1;
                _filter.InitParameters(calcRegion.Width, calcRegion.Height, filterDataLength);
                Bitmap blurBitmap = BlurBitmapGenerator.CreateBitmapForBlurRegion(_picBox, this, _filter, _blurValue);
                _resManager.UpdateImage(ImageResourceType.BlurImage, blurBitmap);
            }
        }

        private RectangleF CalcDrawingRegion(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF shapeBounds = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref shapeBounds);
            // Returns the view-space bounds of the rotated rectangle; DrawImage places the
            // bitmap's top-left at this position.
            return UtilShape.CalcRectangleExtent(shapeBounds, _rotation);
        }


        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            try
            {
                PointF center = Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
                // With GDI+'s default prepend order, points are shifted by minus the center and
                // then rotated by minus _rotation. The bitmap, positioned in plain view
                // coordinates, therefore lands in the center-relative frame the outline uses, with
                // the shape's rotation undone.
                g.RotateTransform((float)-_rotation);
                g.TranslateTransform(-center.X, -center.Y);

                DrawImage(g, imageSpaceConverter);
            }
            finally
            {
                // Restoring in finally keeps the temporary transform from leaking to later
                // drawing, even if drawing throws.
                g.Restore(gs);
            }
        }

        private void DrawImage(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            Bitmap imgRes = _resManager.GetImage(ImageResourceType.BlurImage) as Bitmap;
            if (imgRes != null)
            {
                RectangleF drawingRegion = CalcDrawingRegion(imageSpaceConverter);
                
                RectangleF actualDrawingRegion = new RectangleF(0, 0, imgRes.Width, imgRes.Height);
                // The size comes from the bitmap's pixel dimensions scaled to view units, while
                // the position comes from the rotated bounds. Nearest-neighbour interpolation
                // draws the pixels without smoothing.
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref actualDrawingRegion);
                actualDrawingRegion.X = drawingRegion.X;
                actualDrawingRegion.Y = drawingRegion.Y;

                UtilDrawing.DrawImageWithSettings(g, imgRes, actualDrawingRegion, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor);
            }
        }
        #endregion
    }
}
