/*
 * Creates a ShapeRibbon once, on first use, and copies each drag rectangle into it through the
 * ShapeBlock SetData call.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class RibbonCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            (this._shape as ShapeBlock).SetData(this._left, this._top, this._right,
                this._bottom);
        }

        protected override void CheckShapeObject()
        {
            if (null == this._shape)
            {
                this._shape = new ShapeRibbon();
                this.SetDefaultSettingsForShape();
            }
        }
    }
}
