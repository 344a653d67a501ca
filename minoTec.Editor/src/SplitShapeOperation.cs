/*
 * Holds the settings for one split: the jagged edge put on the cut, the cut direction, the start
 * and end positions as fractions of the box, and which pieces to keep. SplitShapeHelper reads
 * these to build the pieces.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 分割操作相关信息类
    /// </summary>
    public class SplitShapeOperation
    {
        #region 属性

        private JaggedLineData _jaggedLine;
        /// <summary>
        /// 获取设置锯齿线
        /// </summary>
        public JaggedLineData JaggedLine
        {
            get { return _jaggedLine; }
            set { _jaggedLine = value; }
        }

        private LineOrientation _splitDirection;
        /// <summary>
        /// 获取设置分割变化方向
        /// </summary>
        public LineOrientation SplitDirection
        {
            get { return _splitDirection; }
            set { _splitDirection = value; }
        }

        private double _startPos;
        /// <summary>
        /// 获取设置分割起始点相对位置
        /// </summary>
        public double StartPosition
        {
            get { return _startPos; }
            set
            {
                _startPos = value;
                // The value is stored first and then passed to UtilValueRange.ClampDouble with
                // bounds 0 and 1.
                UtilValueRange.ClampDouble(ref _startPos, 0, 1);
            }
        }

        private double _endPos;
        /// <summary>
        /// 获取设置分割结束点相对位置
        /// </summary>
        public double EndPosition
        {
            get { return _endPos; }
            set
            {
                _endPos = value;
                UtilValueRange.ClampDouble(ref _endPos, 0, 1);
            }
        }

        private SplitResult _splitResult;
        /// <summary>
        /// 获取设置分割结果类型
        /// </summary>
        public SplitResult SplitResult
        {
            get { return _splitResult; }
            set { _splitResult = value; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SplitShapeOperation()
        {
            // By default the cut runs horizontally through the middle and both pieces are kept.
            // Because start equals end, the two pieces meet with no gap.
            _jaggedLine = new JaggedLineData();
            _splitDirection = LineOrientation.Horizontal;
            _startPos = 0.5;
            _endPos = 0.5;
            _splitResult = SplitResult.KeepBoth;
        }

        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="data">要复制的数据</param>
        public void CopyFrom(SplitShapeOperation data)
        {
            if (data != null)
            {
                // The jagged line is copied into this object's own instance instead of taking the
                // other object's reference. Positions go back through their setters, and null data
                // leaves everything unchanged.
                JaggedLine.CopyFrom(data.JaggedLine);
                SplitDirection = data.SplitDirection;
                StartPosition = data.StartPosition;
                EndPosition = data.EndPosition;
                SplitResult = data.SplitResult;
            }
        }
    }
}
