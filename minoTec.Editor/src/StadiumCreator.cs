/*
 * Creates stadium shapes by dragging out a rectangle. The base creator's edges are passed to a
 * ShapeStadium, which is made with default settings when first needed.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 长圆捕捉器
    /// </summary>
    class StadiumCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            (_shape as ShapeStadium).SetData(_left, _top, _right, _bottom);
        }

        protected override void CheckShapeObject()
        {
            // 图形对象不存在则创建一个默认图形对象
            if (_shape == null)
            {
                _shape = new ShapeStadium();
                SetDefaultSettingsForShape();
            }
        }
    }
}
