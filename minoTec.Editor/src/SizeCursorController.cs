/*
 * Chooses the resize cursor for a handle so that the arrow follows the shape's rotation. The
 * handle's direction value and a rotation step found in _rotationRanges are added modulo 8 to
 * index _cursors. _cursors repeats every four entries, so each rotation step turns the arrow by
 * one of four orientations.
 */
using minoTec.Interface;


namespace minoTec.Editor
{
    /// <summary>
    /// 确定尺寸调整光标的类
    /// </summary>
    internal class SizeCursorController
    {
        private const int ElementCount = 8;
        
        /// <summary>
        /// 每种箭头指针允许的角度正负变化量
        /// </summary>
        private const double AllowRange = 15;

        /// <summary>
        /// 与8行箭头光标样式对应
        /// </summary>
        private EditCursorType[] _cursors;

        /// <summary>
        /// 与8行箭头光标样式对应，8个角度分界值
        /// </summary>
        private double[] _rotationRanges;

        // 构造函数
        public SizeCursorController()
        {
            _cursors = new EditCursorType[ElementCount];
            _cursors[0] = EditCursorType.SizeNS;
            _cursors[1] = EditCursorType.SizeNESW;
            _cursors[2] = EditCursorType.SizeWE;
            _cursors[3] = EditCursorType.SizeNWSE;
            _cursors[4] = EditCursorType.SizeNS;
            _cursors[5] = EditCursorType.SizeNESW;
            _cursors[6] = EditCursorType.SizeWE;
            _cursors[7] = EditCursorType.SizeNWSE;

            _rotationRanges = new double[ElementCount];
            // Boundaries sit 15 degrees either side of 90, 180 and 270, plus 15 and 345: 15, 75,
            // 105, 165, 195, 255, 285, 345.
            _rotationRanges[0] = AllowRange;
            _rotationRanges[1] = (double)90 - AllowRange;
            _rotationRanges[2] = (double)90 + AllowRange;
            _rotationRanges[3] = (double)180 - AllowRange;
            _rotationRanges[4] = (double)180 + AllowRange;
            _rotationRanges[5] = (double)270 - AllowRange;
            _rotationRanges[6] = (double)270 + AllowRange;
            _rotationRanges[7] = (double)360 - AllowRange;
        }

        /// <summary>
        /// 根据尺寸调整方向和形状旋转角度，确定使用的光标类型
        /// </summary>
        /// <param name="direction">形状尺寸调整方向</param>
        /// <param name="rotation">形状旋转角度</param>
        /// <returns></returns>
        public EditCursorType GetCursorType(SizeDirection direction, double rotation)
        {
            EditCursorType cursorType = EditCursorType.SizeAll;

            // For example, direction value 0 with rotation 100 gives rotation index 2 and cursor
            // SizeWE. A negative sum stays below 0 after the modulo, and SizeAll is returned.
            int index = (int)direction % ElementCount;
            int rotIndex = CalcRotationIndex(rotation);
            
            // 游移索引
            index = (index + rotIndex) % ElementCount;

            if (index >= 0 && index < ElementCount)
            {
                cursorType = _cursors[index];
            }

            return cursorType;
        }

        /// <summary>
        /// 计算形状旋转角度所影响的指针样式的偏移量
        /// </summary>
        /// <param name="rotation">形状旋转角度</param>
        /// <returns>指针样式的偏移量</returns>
        private int CalcRotationIndex(double rotation)
        {
            int index = 0;

            // Takes the first boundary greater than the rotation: 10 gives 0, 15 gives 1, and 100
            // gives 2. A rotation of 345 or more matches no boundary and keeps 0, the same step as
            // an unrotated shape; negative angles also give 0.
            for (int i = 0; i < ElementCount; i++)
            {
                if (rotation < _rotationRanges[i])
                {
                    index = i;
                    break;
                }
            }

            return index;
        }
    }
}
