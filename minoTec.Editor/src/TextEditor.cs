using System;
using System.Drawing;

using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// Editor for text shapes.
    /// </summary>
    internal class TextEditor : RectangleEditor
    {
        /// <summary>
        /// Unlike TextEditor.DrawFrameWithTransformation, this draws the frame without checking
        /// _supportBoundary.
        /// </summary>
        protected override void DrawFrame(Graphics g)
        {
            // Convert the bounding box from Image space to Screen space.
            RectangleF boundingBox = GetBodyBox();
            boundingBox = CoordConverterHelper.Image2View(_imageSpaceConverter, boundingBox);

            // Then draw it.
            _selectedShapeDrawer.DrawFrame(g, boundingBox);
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (_supportBoundary)
            {
                // Convert the bounding box from Image space to Screen space.
                RectangleF bodyRect = GetBodyBox();
                bodyRect = CoordConverterHelper.Image2View(_imageSpaceConverter, bodyRect);

                // Get the center point of the shape.
                PointF centerPoint = _shape.Center;
                centerPoint = CoordConverterHelper.Image2View(_imageSpaceConverter, centerPoint);

                UtilGraphic.RelateToPoint(ref bodyRect, centerPoint); // Prepare for transformation.
                _selectedShapeDrawer.DrawFrame(g, bodyRect);
            }
        }

        /// <summary>
        /// Text shapes are resized by refitting to their text, so no handles are drawn.
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            // Do nothing here, for we don't want to show the control point for text shapes.
            // But don't forget text shapes are a kind of 'rectangle like' shapes.
        }

        protected override void SetCustomControlPoints()
        {
            // Do nothing here, for we don't want to show the control point for text shapes.
            // But don't forget text shapes are a kind of 'rectangle like' shapes.
        }
    }
}
