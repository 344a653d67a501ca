/*
 * Builds a ShapeSemiRibbon through the RectangleCreator drag: CheckShapeObject creates it with
 * default settings on first use, and UpdateShapeData copies the dragged bounds in.
 */
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class SemiRibbonCreator : RectangleCreator
    {
        public SemiRibbonCreator()
        {
        }

        override protected void UpdateShapeData()
        {
            ShapeSemiRibbon ribbon = _shape as ShapeSemiRibbon;
            ribbon.SetData(_left, _top, _right, _bottom);

            // The direction comes from the dragged corners, falling back to Right.
            HorizontalDirection dir = UtilFlip.DetermineHorizontalDirection(_left, _top, _right, _bottom, HorizontalDirection.Right);
            ribbon.Direction = dir;
        }
        override protected void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeSemiRibbon();

                SetDefaultSettingsForShape();
            }
        }
    }
}
