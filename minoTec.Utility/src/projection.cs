namespace minoTec.Utility
{
    /// <summary>
    /// A struct that can represent Projection.
    /// </summary>
    public struct Projection
    {
        /// <summary>
        /// length projection value.
        /// </summary>
        public double lengthProjection;

        /// <summary>
        /// length perpendicular projection value.
        /// </summary>
        public double lengthPerpProjection;

        /// <summary>
        /// projection on destination vector.
        /// </summary>
        public Vector2D ttProjection;

        /// <summary>
        /// perpendicular projection on destination vector.
        /// </summary>
        public Vector2D ttPerpProjection;
    }
}
