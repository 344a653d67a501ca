/*
 * Supports editing a rectangular box on an image shown in a view. The box is held in image
 * coordinates by a BoxEditor and stored rounded in CanvasSettings.Box, and an IImageSpaceConverter
 * maps mouse positions and distances between view and image. Init must supply the image size
 * before DrawImageMask runs. UpdateBox or StartEditAt loads the stored box, and
 * PrepareBoxForDrawing must refresh the cached view rectangle before DrawBox or FillBox, which
 * read only that cache.
 */
using System;
using System.Drawing;

using minoTec.Editor;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// This is a class to support Canvas executing some operations about Box on current image.
    /// </summary>

    internal class CanvasBoxController
    {
        private CanvasSettings _data;
        private IImageSpaceConverter _spaceConverter;
        private BoxEditor _boxEditor;

        private Color _crMask;
        /// <summary>
        /// The box in view coordinates, cached by PrepareBoxForDrawing. It becomes stale after any
        /// box move or view change until that method runs again.
        /// </summary>
        private RectangleF _rBoxView;
        private Size _szImage;

        /// <summary>
        /// The hit-test tolerance in view pixels. It is converted to an image distance on each use,
        /// so the tolerance stays the same on screen at any zoom.
        /// </summary>
        private float _testBuffer = 3.0f;

        public CanvasBoxController(CanvasSettings data, IImageSpaceConverter spaceConverter)
        {
            _data = data;
            _rBoxView = new RectangleF();
            _spaceConverter = spaceConverter;
            _boxEditor = new BoxEditor();

            // unchecked lets a constant with the high alpha bit set wrap into the negative int
            // that FromArgb expects.
            _crMask = Color.FromArgb(unchecked((int)Constants.DefaultMaskColor));
        }

        public void Init(Size szImage)
        {
            this._szImage = szImage;
        }

        public void DrawBox(Graphics g)
        {
            _boxEditor.Draw(g, _rBoxView);
        }

        public void FillBox(Graphics g, Size szView)
        {
            // Fills with the settings' background colour, using the cached view box and the view
            // size.
            Color crFill = UtilGeneralConversion.SimpleColorToColor(_data.BackColor);
            CanvasDrawer.FillCanvas(g, crFill, _rBoxView, szView);
        }

        #region Masked Area Draw

        public void DrawImageMask(Graphics g)
        {
            // The whole image, converted to view coordinates and then masked outside the box.
            RectangleF rImage = new RectangleF(0, 0, _szImage.Width, _szImage.Height);

            RectangleF rImageView;
            rImageView = CoordConverterHelper.Image2View(_spaceConverter, rImage);

            DrawImageMask(g, rImageView);
        }

        /// <summary>
        /// This function will draw mask area according to characters of rImage.
        /// Sure, if rImage is in box, nothing will be redraw. :-)
        /// </summary>
        public void DrawImageMask(Graphics g, RectangleF rImage)
        {
            // rImage is in view coordinates, so the box is converted to match. This recomputes the
            // box from the editor instead of using _rBoxView.
            RectangleF rBoxView = CoordConverterHelper.Image2View(_spaceConverter, _boxEditor.BoxRectangle);

            if (rBoxView.Contains(rImage))
            {
                return;
            }
            else if (rBoxView.IntersectsWith(rImage))
            {
                // Region.Complement with rImage leaves the part of rImage that lies outside the
                // box, so only that part is masked. When the two do not overlap at all, the whole
                // of rImage is masked.
                using (Region r = new Region(rBoxView))
                {
                    r.Complement(rImage);
                    DrawMask(g, r);
                }
            }
            else
            {
				DrawMask(g, rImage);
            }
        }

        #endregion

        #region Click + Edit + Update

        public bool HitTest(float xMouse, float yMouse)
        {
            bool isOnFrame = false;

            float xPtImage, yPtImage;
            // The mouse position and the tolerance are both converted to image space, because the
            // editor's box and control points live there.
            _spaceConverter.ViewToImage(xMouse, yMouse, out xPtImage, out yPtImage);

            float distanceBuffer = CoordConverterHelper.DistanceView2Image(_spaceConverter, _testBuffer);

            ControlPoint controlPt;
            _boxEditor.HitTest(xPtImage, yPtImage, distanceBuffer, out controlPt, out isOnFrame);
            // The result is true for a hit on a control point or on the frame.
            return (controlPt != null || isOnFrame);
        }

        public void HitTest(float xMouse, float yMouse, out ControlPoint ptControl, out bool isOnFrame)
        {
            float xPtImage, yPtImage;
            _spaceConverter.ViewToImage(xMouse, yMouse, out xPtImage, out yPtImage);

            float distnaceBuffer = CoordConverterHelper.DistanceView2Image(_spaceConverter, _testBuffer);

            _boxEditor.HitTest(xPtImage, yPtImage, distnaceBuffer, out ptControl, out isOnFrame);
        }

        public void StartEditAt(float xMouse, float yMouse)
        {
            // Reloads the stored box first, so the edit starts from the saved value and not from
            // an earlier editor state.
            _boxEditor.BoxRectangle = _data.Box;

            float dBuffer = CoordConverterHelper.DistanceView2Image(_spaceConverter, _testBuffer);

            float xPtImage, yPtImage;
            _spaceConverter.ViewToImage(xMouse, yMouse, out xPtImage, out yPtImage);

            _boxEditor.StartEditAt(xPtImage, yPtImage, dBuffer);
        }

        public void MoveBy(float xDelta, float yDelta)
        {
            // sure must covert to image coords.
            xDelta = CoordConverterHelper.DistanceView2Image(_spaceConverter, xDelta);
            yDelta = CoordConverterHelper.DistanceView2Image(_spaceConverter, yDelta);

            RectangleF rectAfterMove = _boxEditor.GetWouldBeBoxAfterMoveBy(xDelta, yDelta);
            // A move that would leave the box 1 unit or less wide or high, in image units, is
            // ignored entirely.
            if (rectAfterMove.Width <= 1 || rectAfterMove.Height <= 1)
            {
                return;
            }
            _boxEditor.MoveBy(xDelta, yDelta);
            // The editor keeps the float box, while the settings store it rounded to whole image
            // pixels.
            _data.Box = Rectangle.Round(_boxEditor.BoxRectangle);
        }

        public void UpdateBox()
        {
            _boxEditor.BoxRectangle = _data.Box;
        }

        public void PrepareBoxForDrawing()
        {
            _rBoxView = CoordConverterHelper.Image2View(_spaceConverter, _boxEditor.BoxRectangle);
        }

        #endregion

        #region private functions

        private void DrawMask(Graphics g, RectangleF r)
        {
            UtilDrawing.FillRectangle(g,r, _crMask);
        }

        private void DrawMask(Graphics g, Region r)
        {
            UtilDrawing.FillRegion(g, r, _crMask);
        }
        #endregion
    }
}
