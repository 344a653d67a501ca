namespace minoTec.Controls
{
    /// <summary>
    /// 方向
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// 表示方向为Forward
        /// </summary>
        Forward,
        /// <summary>
        /// 表示方向为Backward
        /// </summary>
        Backward,
    }
}
