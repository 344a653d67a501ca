namespace minoTec.Interface
{
    /// <summary>
    /// Data type for storing actual line arrow data and its location specifier
    /// </summary>
    public class LineArrowHeadData
    {
        /// <summary>
        /// Line Arrow head data
        /// </summary>
        private LineArrowHead _data = null;
        /// <summary>
        /// The engine and type of the arrow head
        /// </summary>
        private LineArrowHeadType _arrowHeadType = LineArrowHeadType.Unknown;        

        /// <summary>
        /// Gets/sets the line arrow head data
        /// </summary>
        public LineArrowHead LineArrowHead
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Gets/sets the engine and type of the arrow head
        /// </summary>
        public LineArrowHeadType LineArrowType
        {
            get { return _arrowHeadType; }
            set { _arrowHeadType = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LineArrowHeadData() : this(null, LineArrowHeadType.Unknown)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">The line arrow head data to set</param>
        /// <param name="arrowType">The type of the line arrow head</param>
        public LineArrowHeadData(LineArrowHead data, LineArrowHeadType arrowType)
        {
            // The arrow head is stored by reference, not copied, so changes made through the
            // original object show up here.
            _data = data;
            _arrowHeadType = arrowType;
        }
    }
}
