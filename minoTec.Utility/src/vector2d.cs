#region Using Directives


#endregion Using Directives

namespace minoTec.Utility
{
    /// <summary>
    /// A struct that can represent a two dimensional vector.
    /// This structure is used as an alternative to Point.
    /// </summary>
    public struct Vector2D
    {
        /// <summary>
        /// X value.
        /// </summary>
        public double X;

        /// <summary>
        /// Y value.
        /// </summary>
        public double Y;
    }
}
