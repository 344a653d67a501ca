/*
 * Lays out a parallelogram as it is dragged: each update sets the box from the drag corners,
 * starts the secondary base offset at half the width and picks the shear direction from the drag
 * direction.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    // 平行四边形 创建器 && 绘图器
	internal class ParallelogramCreator: RectangleCreator
    {
	    protected override void UpdateShapeData()
		{
			ShapeParallelogram shape = _shape as ShapeParallelogram;
			shape.SetData(_left,_top,_right,_bottom);

			shape.SecondaryBaseOffset = System.Math.Abs(_right - _left)/2;  // Initialize as half of width.
            
			// ShearDirection
			if(_right > _left)
			{
				if(_bottom > _top)
					shape.ShearDirection = ShearDirection.Right2Left;
				else  // _bottom < _top
					shape.ShearDirection = ShearDirection.Left2Right;
			}
			else  // _right < _left
			{
				if(_bottom > _top)
					shape.ShearDirection = ShearDirection.Left2Right;
				else  // _bottom < _top
					shape.ShearDirection = ShearDirection.Right2Left;
			}
		}
        
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeParallelogram();
                SetDefaultSettingsForShape();
            }
        }
    }
}
