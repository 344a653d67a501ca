/*
 * Carries shapes for editor events, holding them in a ShapesCollection while Shape gives quick
 * access to the first one, or null when there is none.
 */
using System;
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// 图形事件参数类
    /// </summary>
    public class ShapeEventArgs : EventArgs
    {
        /// <summary>
        /// 图形
        /// </summary>
        protected ShapesCollection _shapes;

        /// <summary>
        /// 图形
        /// </summary>
        public IShape Shape
        {
            get
            {
                // Null covers both a missing collection, possible after Shapes is set to null, and
                // an empty one.
                if (_shapes == null ||
                    _shapes.Count <= 0)
                {
                    return null;
                }
                return _shapes[0];
            }
        }

        /// <summary>
        /// 图形集合
        /// </summary>
        public ShapesCollection Shapes
        {
            get { return _shapes; }
            set { _shapes = value; }
        }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShapeEventArgs()
        {
            _shapes = new ShapesCollection();
        }

        #endregion

        /// <summary>
        /// 添加图形数据
        /// </summary>
        /// <param name="shape">图形</param>
        /// <param name="storeOrder">存储顺序</param>
        public void SetData(IShape shape, int storeOrder)
        {
            // Recreates the collection if Shapes was set to null, so adding data still works after
            // that. Placement by storeOrder is left to ShapesCollection.SetData.
            if (_shapes == null)
            {
                _shapes = new ShapesCollection();
            }
            _shapes.SetData(shape, storeOrder);
        }
    }
}
