namespace minoTec.Controls
{
    /// <summary>
    /// 标尺的垂直和水平的显示的区间的起始值和终了值
    /// </summary>
    internal class RulerValueRange
    {
        /// <summary>
        /// 垂直标尺
        /// </summary>
        public double VerticalFrom { get; set; }
        /// <summary>
        /// 垂直标尺
        /// </summary>
        public double VerticalTo { get; set; }
        /// <summary>
        /// 水平标尺
        /// </summary>
        public double HorizontalFrom { get; set; }
        /// <summary>
        /// 水平标尺
        /// </summary>
        public double HorizontalTo { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public RulerValueRange()
        {
            VerticalFrom = 0;
            VerticalTo = 100;
            HorizontalFrom = 0;
            HorizontalTo = 100;
        }

        /// <summary>
        /// 复制源数据到自己
        /// </summary>
        /// <param name="data">源数据</param>
        public void CopyFrom(RulerValueRange data)
        {
            // A null source leaves all four values unchanged.
            if (data != null)
            {
                HorizontalFrom = data.HorizontalFrom;
                HorizontalTo = data.HorizontalTo;
                VerticalFrom = data.VerticalFrom;
                VerticalTo = data.VerticalTo;
            }
        }
    }
}
