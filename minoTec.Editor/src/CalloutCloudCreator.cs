/*
 * Creates a cloud callout from a dragged rectangle and places its tip below the box at fixed
 * fractions of the box's size.
 */
using minoTec.Render;

namespace minoTec.Editor
{
    class CalloutCloudCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            float xTip, yTip;
            // With left 0, right 200, top 0 and bottom 100, the tip lands at (50, 125): a quarter
            // of the way across, and a quarter of the height below the bottom.
            xTip = _left + (float)((_right - _left) * _tipXPosRate);
            yTip = _bottom + (float)((_bottom - _top) * _tipLengthRate);

            (_shape as ShapeCalloutCloud).SetBox(_left, _top, _right, _bottom);
            (_shape as ShapeCalloutCloud).SetTip(xTip, yTip);
        }

        protected override void CheckShapeObject()
        {
            // A shape is created and given default settings only once; later calls keep the
            // existing one.
            if (_shape == null)
            {
                _shape = new ShapeCalloutCloud();
                SetDefaultSettingsForShape();
            }
        }

        #region Protected Fields

        protected double _tipLengthRate = 0.25;
        protected double _tipXPosRate = 0.25;

        #endregion
    }
}
