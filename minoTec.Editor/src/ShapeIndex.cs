/*
 * Pairs a shape with an integer index and supplies two static comparisons that order such pairs by
 * that index, ascending or descending. Their signature fits Comparison<ShapeIndex>, so they can be
 * passed to List.Sort.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// 图形与索引
    /// </summary>
    public class ShapeIndex
    {
        #region 成员定义

        /// <summary>
        /// 索引
        /// </summary>
        private int _index;

        /// <summary>
        /// 图形
        /// </summary>
        private IShape _shape;

        #endregion

        #region 公共属性

        /// <summary>
        /// 索引
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// 图形
        /// </summary>
        public IShape Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="shape">图形</param>
        public ShapeIndex(int index, IShape shape)
        {
            _index = index;
            _shape = shape;
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 按索引升序比较
        /// </summary>
        /// <param name="obj0">对象0</param>
        /// <param name="obj1">对象1</param>
        /// <returns>比较结果</returns>
        public static int AscendCompareShapeIndex(ShapeIndex obj0, ShapeIndex obj1)
        {
            // A null entry sorts before any non-null one, and two nulls compare equal.
            if (obj0 == null)
            {
                return (obj1 == null ? 0 : -1);
            }
            if (obj1 == null)
            {
                return 1;
            }

            // Example: indexes 2 and 5 give -1, so the entry with 2 comes first; equal indexes
            // give 0.
            if (obj0.Index < obj1.Index)
            {
                return -1;
            }
            if (obj0.Index == obj1.Index)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 按索引降序比较
        /// </summary>
        /// <param name="obj0">对象0</param>
        /// <param name="obj1">对象1</param>
        /// <returns>比较结果</returns>
        public static int DescendCompareShapeIndex(ShapeIndex obj0, ShapeIndex obj1)
        {
            if (obj0 == null)
            {
                return (obj1 == null ? 0 : -1);
            }
            if (obj1 == null)
            {
                return 1;
            }

            // The non-null results are flipped from the ascending version: indexes 2 and 5 give 1,
            // so 5 comes first. The null handling is not flipped, so nulls still come first.
            if (obj0.Index < obj1.Index)
            {
                return 1;
            }
            if (obj0.Index == obj1.Index)
            {
                return 0;
            }
            return -1;
        }

        #endregion
    }
}
