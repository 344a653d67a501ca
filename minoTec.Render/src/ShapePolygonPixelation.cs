/*
 * Pixelates the picture region under a polygon. Changes to points, rotation, cell size, extent or
 * position rebuild the bitmap through UpdatePixelationData. That method does nothing until
 * auto-update is on and a picture box is set; after that it stores the generator's bitmap in the
 * resource manager. Drawing reads the bitmap back and scales it to view size at the top-left of
 * the rotated body box. It clips the image to the polygon only when ConstrainCellsInBoundary is
 * true. The clone methods suspend auto-update while copying, so the bitmap is built once, after
 * PicBox is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    public class ShapePolygonPixelation : ShapePolygon, IPixelationSettings
    {
        /// <summary>
        /// Edge length of a pixelation cell; the property replaces zero or negative values with the
        /// default.
        /// </summary>
        protected int _cellSize = Constants.DefaultPixelationCellSize;
        /// <summary>
        /// Decides whether drawing clips the pixelated image to the polygon or shows its full
        /// rectangle.
        /// </summary>
        protected bool _bConstrainCellInBoundary = true;
        /// <summary>
        /// While false, UpdatePixelationData skips regeneration; ResumeAutoUpdate sets it back to
        /// true and rebuilds once.
        /// </summary>
        private bool _autoUpdate;

        public override double Rotation
        {
            get { return _rotation; }
            set 
            {
                _rotation = value;
                // The angle is normalised before the bitmap is rebuilt.
                UtilValueRange.ClampAngle(ref _rotation);
                UpdatePixelationData();
            }
        }

        public override List<PointF> Points
        {
            get { return _pts; }
            set
            {
                // The caller's list itself is stored, and the bitmap is rebuilt from it straight
                // away.
                _pts = value;
                UpdatePixelationData();
            }
        }

        public int CellSize
        {
            get => _cellSize;
            set
            {
                _cellSize = value;
                // Zero or negative sizes fall back to the default; for example, 0 or -4 both
                // become Constants.DefaultPixelationCellSize.
                if (_cellSize <= 0)
                {
                    _cellSize = Constants.DefaultPixelationCellSize;
                }
                UpdatePixelationData();
            }
        }

        /// <summary>
        /// Changing this flag does not rebuild the bitmap; it only decides whether the drawing
        /// methods clip.
        /// </summary>
        public bool ConstrainCellsInBoundary { get => _bConstrainCellInBoundary; set => _bConstrainCellInBoundary = value; }

        public ShapePolygonPixelation()
        {
            _type = (int)ShapeType.PolygonPixelation;

            _autoUpdate = true;
        }

        public override object Clone()
        {
            ShapePolygonPixelation clone = new ShapePolygonPixelation();

            // Suspending stops the setters below from each regenerating the bitmap. The picture
            // box is assigned last, and ResumeAutoUpdate then builds the bitmap once.
            clone.SuspendAutoUpdate();

            clone.Points = UtilData.ClonePoints(_pts);
            clone.Rotation = _rotation;
            clone.CellSize = _cellSize;
            clone.ConstrainCellsInBoundary = _bConstrainCellInBoundary;
            clone.PicBox = _picBox;

            clone.ResumeAutoUpdate();

            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            // Copies the same fields in the same order as Clone.
            ShapePolygonPixelation clone = new ShapePolygonPixelation();
            clone.SuspendAutoUpdate();

            clone.Points = UtilData.ClonePoints(_pts);
            clone.Rotation = _rotation;
            clone.CellSize = _cellSize;
            clone.ConstrainCellsInBoundary = _bConstrainCellInBoundary;
            clone.PicBox = _picBox;

            clone.ResumeAutoUpdate();
            return clone;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            base.TranslateShape(xDelta, yDelta);
            this.UpdatePixelationData();
        }

        public override void SetData(List<PointF> pts)
        {
            base.SetData(pts);
            UpdatePixelationData();
        }

        public override void AddPoint(PointF pt)
        {
            base.AddPoint(pt);
            UpdatePixelationData();
        }

        public override bool MovePointTo(int index, float x, float y)
        {
            // The bitmap is rebuilt even when the index was out of range and nothing moved.
            bool ret = base.MovePointTo(index, x, y);
            this.UpdatePixelationData();

            return ret;
        }

        public override void RemoveRedundantVertices()
        {
            // Removing vertices changes the polygon, so the bitmap is rebuilt afterwards.
            base.RemoveRedundantVertices();

            this.UpdatePixelationData();
        }

        public override void SetNewExtent(RectangleF r)
        {
            // Resizing changes which image area lies under the shape, so the pixelated bitmap is
            // regenerated.
            base.SetNewExtent(r);
            this.UpdatePixelationData();
        }

        public override void UpdateFilterResource()
        {
            UpdatePixelationData();
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Shapes with zero or one point draw nothing.
            if (g == null || _pts == null || _pts.Count <= 1)
            {
                return;
            }

            // The points are copied, so converting them to view coordinates leaves the image-space
            // points intact.
            PointF[] viewPts = _pts.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, viewPts);

            // With the constraint, cells outside the polygon are clipped away. Without it, the
            // whole bitmap rectangle is painted, so cells can extend past the polygon's edges.
            if (_bConstrainCellInBoundary)
            {
                using (AutoClipRegionSetter regionSetter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(viewPts)))
                {
                    DrawImage(g, imageSpaceConverter);
                }
            }
            else
            {
                DrawImage(g, imageSpaceConverter);
            }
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
            // DrawContentWithTransformation uses for the image.
            UtilGraphic.RelateToPoint(viewPts, rotateCenter);

            if (_bConstrainCellInBoundary)
            {
                using (AutoClipRegionSetter regionSetter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(viewPts)))
                {
                    DrawContentWithTransformation(g, imageSpaceConverter);
                }
            }
            else
            {
                DrawContentWithTransformation(g, imageSpaceConverter);
            }
        }

        public void SuspendAutoUpdate()
        {
            _autoUpdate = false;
        }

        public void ResumeAutoUpdate()
        {
            _autoUpdate = true;
            UpdatePixelationData();
        }

        private void UpdatePixelationData()
        {
            if (_autoUpdate && _picBox != null)
            {
                // The generator receives this shape and the cell size, and its bitmap replaces the
                // stored pixelation image.
                Bitmap pixelBmp = PixelationBitmapGenerator.GenerateBitmapForShape(_picBox, this, _cellSize);
                _resManager.UpdateImage(ImageResourceType.Pixelation, pixelBmp);
            }
        }

        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The state is restored in finally, so the transform does not affect later drawing
            // even if drawing throws.
            GraphicsState graphicsState = g.Save();
            try
            {
                PointF center = this.Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);

                // With the default prepend order, coordinates are shifted by minus the center
                // first and then rotated by the negative angle.
                g.RotateTransform((float)-_rotation);
                g.TranslateTransform(-center.X, -center.Y);

                DrawImage(g, imageSpaceConverter);
            }
            finally
            {
                g.Restore(graphicsState);
            }
        }

        private RectangleF CalcDrawingRegion(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF rect = this.BodyBox;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);

            // Returns the extent of the view-space body box rotated by the shape's angle;
            // DrawImage anchors the bitmap at its top-left.
            return UtilShape.CalcRectangleExtent(rect, this._rotation);
        }

        private void DrawImage(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            Bitmap bmp = _resManager.GetImage(ImageResourceType.Pixelation) as Bitmap;
            // Nothing is drawn before a bitmap has been generated, for example while no picture
            // box is assigned.
            if (bmp != null)
            {
                // draw the bitmap
                RectangleF drawingRegion = CalcDrawingRegion(imageSpaceConverter);
                RectangleF imgRectSrc = new RectangleF(0, 0, bmp.Width, bmp.Height);
                // Only the converted size is kept; the position comes from the rotated extent.
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref imgRectSrc);
                imgRectSrc.X = drawingRegion.X;
                imgRectSrc.Y = drawingRegion.Y;

                // Nearest-neighbour interpolation keeps cell edges sharp when the bitmap is scaled
                // to view size.
                UtilDrawing.DrawImageWithSettings(g, bmp, imgRectSrc, InterpolationMode.NearestNeighbor);
            }
        }
    }//end of class
}
