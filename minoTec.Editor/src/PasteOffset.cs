/*
 * Keeps a running offset for pasted shapes: each paste adds the configured paste step to it and
 * moves the shape by the total, so repeated pastes cascade, and InitPasteOffset clears it when new
 * content is copied.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;

namespace minoTec.Editor
{
    internal class PasteOffset
    {
        private float _xOffset = 0f; 
        private float _yOffset = 0f;
        
        private float _xThreshold = 20f;
        private float _yThreshold = 20f;

        private IPicBox _picBox;

        public PasteOffset(IPicBox picBox)
        {
            _picBox = picBox;
        }

        public void InitPasteOffset()
        {
            _xOffset = 0f;
            _yOffset = 0f;
        }

        public void OffsetShape(IShape shape)
        {
            UpdatePasteOffset(shape);
            shape.TranslateShape(_xOffset, _yOffset);
        }

        public void OffsetShapes(List<IShape> shapes)
        {
            int nCount = shapes == null ? 0 : shapes.Count;
            if (nCount > 0)
            {
                UpdatePasteOffset(shapes[0]);
                for(int i=0; i<nCount; i++)
                {
                    shapes[i]?.TranslateShape(_xOffset, _yOffset);
                }
            }
        }
        
        /// <summary>
        /// If the moved top-left would come within the 20-unit threshold of the image's right or
        /// bottom edge, the offset is reset so the shape lands at the image origin. E.g. image
        /// width 500, shape left 470, step 10: 470 + 10 + 20 = 500, so x offset becomes -470.
        /// </summary>
        private void UpdatePasteOffset(IShape shape)
        {
            Size size = _picBox.ImageSize;

            _xOffset += Settings.GetInstance().XOffsetPaste;
            _yOffset += Settings.GetInstance().YOffsetPaste;

            if ((shape.Extent.Left + _xOffset + _xThreshold >= size.Width) ||
                (shape.Extent.Top + _yOffset + _yThreshold >= size.Height))
            {
                _xOffset = -shape.Extent.Left;
                _yOffset = -shape.Extent.Top;
            }
        }
    }
}
