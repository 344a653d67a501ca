namespace minoTec.Controls
{
    /// <summary>
    /// 箭头样式。
    /// </summary>
    enum CompoundArrowHeadType
    {
        /// <summary>
        /// 未知类型。
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// 无。
        /// </summary>
        None = 0,
        /// <summary>
        /// 线条开始箭头。
        /// </summary>
        SolidArrowStart = 1,
        /// <summary>
        /// 线条结束箭头。
        /// </summary>
        SolidArrowEnd = 2,
        /// <summary>
        /// 线条两端箭头。
        /// </summary>
        SolidArrowBoth = 3,
        /// <summary>
        /// 线条开始。
        /// </summary>
        OpenArrowStart = 4,
        /// <summary>
        /// 线条结束。
        /// </summary>
        OpenArrowEnd = 5,
        /// <summary>
        /// 线条两端。
        /// </summary>
        OpenArrowBoth = 6,
        /// <summary>
        /// 开始圆圈结束箭头。
        /// </summary>
        CircleSolidArrow = 7,
        /// <summary>
        /// 开始圆圈结束箭头。
        /// </summary>
        CircleOpenArrow = 8,
    }
}
