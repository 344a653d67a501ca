namespace minoTec.Utility
{
    /// <summary>
    /// How many rows a colour group takes in the swatches grid. A negative index marks the
    /// spacing row between groups.
    /// </summary>
    public class GroupRowRelationship
    {
        private int _index;
        private int _rows;

        public GroupRowRelationship(int index, int rows)
        {
            _index = index;
            _rows = rows;
        }

        /// <summary>
        /// Index of the group, or -1 for a spacing row.
        /// </summary>
        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Number of rows the group takes.
        /// </summary>
        public int Rows
        {
            get { return _rows; }
        }
    }
}
