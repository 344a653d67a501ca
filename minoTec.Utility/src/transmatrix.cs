namespace minoTec.Utility
{
    /// <summary>
    /// Represent the matrix of form 
    /// [a b 0]
    /// [c d 0]
    /// [e f 1], with only 6 elements.
    /// [e f] represent translation, [a b c d] represent rotation and scaling.
    /// </summary>
    public struct TransMatrix
    {
        /// <summary>
        /// Mtarix element in row 1 and column 1
        /// </summary>
        public double a;

        /// <summary>
        /// Mtarix element in row 1 and column 2
        /// </summary>
        public double b;

        /// <summary>
        /// Mtarix element in row 2 and column 1
        /// </summary>
        public double c;

        /// <summary>
        /// Mtarix element in row 2 and column 2
        /// </summary>
        public double d;

        /// <summary>
        /// Mtarix element in row 3 and column 1
        /// </summary>
        public double e;

        /// <summary>
        /// Mtarix element in row 3 and column 2
        /// </summary>
        public double f;
    }
}
