/*
 * Describes a merged area of a grid by its top-left row and column and by how many rows and
 * columns it covers. The setters raise a span below 1 to 1, so 0 or -2 becomes a single cell. Row
 * and Col are not checked. With no constructor, a new instance has both spans 0 until they are
 * assigned.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents a grid to define a merged cell area.
    /// </summary>
    public class MergedCell
    {
        private int _row;
        private int _col;
        private int _spanRows;
        private int _spanCols;

        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }
        public int RowsSpan
        {
            get { return _spanRows; }
            set
            {
                _spanRows = value;
                if (_spanRows < 1)
                    _spanRows = 1;
            }
        }
        public int ColsSpan
        {
            get { return _spanCols; }
            set
            {
                _spanCols = value;
                if (_spanCols < 1)
                    _spanCols = 1;
            }
        }
    }
}
