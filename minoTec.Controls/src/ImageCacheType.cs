namespace minoTec.Controls
{
    /// <summary>
    /// 图像缓存类型。
    /// </summary>
    internal enum ImageCacheType
    {
        /// <summary>
        /// 不使用缓存。
        /// </summary>
        NoCache = 0,
        /// <summary>
        /// 仅使用图像缓存运算效果。
        /// </summary>
        Image = 1,
        /// <summary>
        /// 同时使用图像和图形缓存运算效果。
        /// </summary>
        ImageAndShape = 2,
    }
}
