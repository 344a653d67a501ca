namespace minoTec.Controls
{
    /// <summary>
    /// 指定放置的位置
    /// </summary>
    public enum Placement
    {
        /// <summary>
        /// 表示位于上方
        /// </summary>
        Top,
        /// <summary>
        /// 表示位于左侧
        /// </summary>
        Left,
        /// <summary>
        /// 表示位于下方
        /// </summary>
        Bottom,
        /// <summary>
        /// 表示位于右侧
        /// </summary>
        Right,
    }
}
