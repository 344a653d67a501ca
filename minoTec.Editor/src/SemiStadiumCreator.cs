/*
 * Builds a ShapeSemiStadium through the RectangleCreator drag, creating it with defaults on first
 * use and copying the dragged bounds in on each update.
 */
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class SemiStadiumCreator : RectangleCreator
    {
        public SemiStadiumCreator()
        {
        }

        override protected void UpdateShapeData()
        {
            (_shape as ShapeSemiStadium).SetData(_left, _top, _right, _bottom);

            // Direction comes from the dragged corners, falling back to Left.
            HorizontalDirection dir = UtilFlip.DetermineHorizontalDirection(_left, _top, _right, _bottom, HorizontalDirection.Left);

            (_shape as ShapeSemiStadium).Direction = dir;
        }

        override protected void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeSemiStadium();

                SetDefaultSettingsForShape();
            }
        }

    }
}
