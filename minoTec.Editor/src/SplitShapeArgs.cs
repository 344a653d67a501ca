/*
 * Event arguments that carry a SplitShapeOperation along with the ShapeEventArgs data. The
 * constructor creates an empty operation, so the property starts non-null, though the setter
 * accepts null.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 切割图形操作相关参数
    /// </summary>
    public class SplitShapeArgs : ShapeEventArgs
    {
        /// <summary>
        /// 切割操作附加的信息
        /// </summary>
        private SplitShapeOperation _data;

        /// <summary>
        /// 切割操作附加的信息
        /// </summary>
        public SplitShapeOperation SplitShapeOperation
        {
            get { return _data; }
            set { _data = value; }
        }

        // 构造函数
        public SplitShapeArgs()
        {
            _data = new SplitShapeOperation();
        }
    }
}
