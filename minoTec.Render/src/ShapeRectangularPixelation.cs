/*
 * A rectangle shape that shows a pixelated copy of the image in `_picBox` beneath it. Changing the
 * cell size, extent, rotation, data or position rebuilds a bitmap through
 * `PixelationBitmapGenerator` and stores it in `_resManager` under the `Pixelation` key. The draw
 * methods read that bitmap back and draw it with nearest-neighbour sampling. When
 * `ConstrainCellsInBoundary` is set, drawing is clipped to the shape's content path. A rebuild
 * only happens while `_autoUpdate` is on and `_picBox` is set. `SuspendAutoUpdate` and
 * `ResumeAutoUpdate` let several properties be changed with a single rebuild at the end.
 */
using System.Drawing;
using System.Xml.Serialization;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    public class ShapeRectangularPixelation : ShapeRectangle, IPixelationSettings
    {
        /// <summary>
        /// Edge length of one pixelation cell, passed straight to the bitmap generator.
        /// </summary>
        protected int _cellSize = Constants.DefaultPixelationCellSize;
        protected bool _bConstrainCellInBoundary = true;

        /// <summary>
        /// Gate for `UpdatePixelationData`. While false, geometry and cell-size changes store their
        /// values but leave the cached bitmap stale until `ResumeAutoUpdate`.
        /// </summary>
        private bool _autoUpdate;

        public ShapeRectangularPixelation()
            : base()
        {
            _type = (int)ShapeType.RectangularPixelation;
            _autoUpdate = true;
        }

        public int CellSize
        {
            get { return _cellSize; }
            set
            {
                _cellSize = value;
                // Zero or negative input falls back to the default, so a value of -3 or 0 never
                // reaches the generator.
                if (_cellSize <= 0)
                {
                    _cellSize = Constants.DefaultPixelationCellSize;
                }
                UpdatePixelationData();
            }
        }

        public bool ConstrainCellsInBoundary
        {
            get { return _bConstrainCellInBoundary; }
            set
            {
                // Only read at draw time to choose clipping, so no bitmap rebuild is needed here.
                _bConstrainCellInBoundary = value;
            }
        }

        public override System.Drawing.RectangleF Extent
        {
            get { return _rect; }
            set
            {
                _rect = value;
                UpdatePixelationData();
            }
        }

        public override double Rotation
        {
            get { return _rotation; }
            set
            {
                _rotation = value;
                // The angle is clamped before the rebuild because the generator receives this
                // shape and reads its current state.
                UtilValueRange.ClampAngle(ref _rotation);
                UpdatePixelationData();
            }
        }

        public override object Clone()
        {
            ShapeRectangularPixelation s = new ShapeRectangularPixelation();
            // Updates stay off while the copy is filled in, so the setters below do not each
            // trigger a rebuild. `PicBox` is also assigned last.
            s.SuspendAutoUpdate();
            s.SetData(_rect);
            s.Rotation = _rotation;

            s.CellSize = _cellSize;
            s.ConstrainCellsInBoundary = _bConstrainCellInBoundary;
            s.PicBox = _picBox;

            // Turning updates back on performs the single rebuild, with all copied values and
            // `PicBox` already in place.
            s.ResumeAutoUpdate();
            return s;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeRectangularPixelation s = new ShapeRectangularPixelation();
            // Same copy sequence as `Clone`, including the single rebuild on resume.
            s.SuspendAutoUpdate();
            s.SetData(_rect);
            s.Rotation = _rotation;

            s.CellSize = _cellSize;
            s.ConstrainCellsInBoundary = _bConstrainCellInBoundary;
            s.PicBox = _picBox;

            s.ResumeAutoUpdate();
            return s;
        }
        #region Accessing Data

        public override void SetData(RectangleF rect)
        {
            // The base call updates `_rect` first, so the rebuild sees the new rectangle.
            base.SetData(rect);
            UpdatePixelationData();
        }

        public override void SetData(float left, float top, float right, float bottom)
        {
            base.SetData(left, top, right, bottom);
            UpdatePixelationData();
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Moving the shape changes which image area sits under it, so the bitmap is rebuilt.
            base.TranslateShape(xDelta, yDelta);
            UpdatePixelationData();
        }

        #endregion
        #region pixelation implementation

        public override void UpdateFilterResource()
        {
            UpdatePixelationData();
        }

        #endregion
        /// <summary>
        /// User coordinate to view coordinate to draw
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null)
                return;

            RectangleF r = _rect;
            // `r` is only used to build the clip path in view coordinates.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            if (_bConstrainCellInBoundary)
            {
                // The clip is undone when the setter is disposed, so cells falling outside the
                // content path are cut off only for this draw.
                using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(r)))
                {
                    DrawImage(g, imageSpaceConverter);
                }
            }
            else
                DrawImage(g, imageSpaceConverter);
        }

        /// <summary>
        /// User coordinate to view coordinate to draw
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null)
                return;

            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            PointF p = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref p);
            // The view rectangle is made relative to the view-space centre so the clip path
            // matches the centre-based drawing space used here.
            UtilGraphic.RelateToPoint(ref r, p);

            if (_bConstrainCellInBoundary)
            {
                using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(r)))
                {
                    DrawContentWithTransformation(g, imageSpaceConverter);
                }
            }
            else
                DrawContentWithTransformation(g, imageSpaceConverter);
        }

        public void SuspendAutoUpdate()
        {
            // Pair with `ResumeAutoUpdate`, which performs the deferred rebuild.
            _autoUpdate = false;
        }

        public void ResumeAutoUpdate()
        {
            _autoUpdate = true;
            UpdatePixelationData();
        }

        #region helper functions

        private void UpdatePixelationData()
        {
            // Without a picture box there is no source image, so the cached bitmap keeps its
            // previous value.
            if (_autoUpdate && _picBox != null)
            {
                Bitmap bmpPixelation = PixelationBitmapGenerator.GenerateBitmapForShape(_picBox, this, _cellSize);
                _resManager.UpdateImage(ImageResourceType.Pixelation, bmpPixelation);
            }
        }

        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Saving the graphics state and restoring it in `finally` keeps the rotation and
            // translation from leaking into later drawing, even if drawing throws.
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            try
            {
                PointF p = this.Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref p);
                // The rotation is undone and the centre offset removed, so `DrawImage` can draw at
                // absolute view positions inside the caller's centre-based, rotated space.
                g.RotateTransform((float)-_rotation);
                g.TranslateTransform(-p.X, -p.Y);

                DrawImage(g, imageSpaceConverter);
            }
            finally
            {
                g.Restore(gs);
            }
        }

        private RectangleF CalcDrawingRegion(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            // Returns the axis-aligned bounds of the rotated rectangle in view coordinates; its
            // top-left corner is where the bitmap is placed.
            return UtilShape.CalcRectangleExtent(r , _rotation);
        }

        private void DrawImage(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // No bitmap yet, for example because no picture box was set, means nothing is drawn.
            Bitmap img = _resManager.GetImage(ImageResourceType.Pixelation) as Bitmap;
            if (img != null)
            {
                RectangleF r = CalcDrawingRegion(imageSpaceConverter);
                RectangleF rSource = new RectangleF(0, 0, img.Width, img.Height);
                // The bitmap size is scaled into view units. The converted origin is then replaced
                // by the drawing region's top-left corner.
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rSource);
                rSource.X = r.X;
                rSource.Y = r.Y;
                // Nearest-neighbour sampling keeps each cell a hard-edged block when the bitmap is
                // scaled.
                UtilDrawing.DrawImageWithSettings(g, img, rSource, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor);
            }
        }

        #endregion

    }
}
