namespace minoTec.Domain
{
    /// <summary>
    /// Simple structure to hold the details of a level of magnification of an image
    /// </summary>
    internal struct ZoomInFactor
    {
        /// <summary>
        /// The image magnification.
        /// </summary>
        public double fMagnify;

        /// <summary>
        /// The friendly name of the magnification.
        /// </summary>
        public string  strText;

        /// <summary>
        /// Constructor for magnification factor structure.
        /// </summary>
        /// <param name="fMagnify">The magnification.</param>
        /// <param name="strText">The friendly name of the magnification.</param>
        public ZoomInFactor(double fMagnify, string strText)
        {
            // Both fields must be assigned before the constructor returns, as a struct constructor
            // may not leave any field unset. A default instance has a magnification of zero and a
            // null name.
            this.fMagnify = fMagnify;
            this.strText = strText;
        }
    };
}
