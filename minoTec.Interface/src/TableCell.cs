/*
 * A plain row and column pair identifying a cell; both values are stored exactly as given, with no
 * range check.
 */
namespace minoTec.Interface
{
    public class TableCell
    {
        #region Fields

        private int _row;
        private int _col;
        #endregion

        #region Properties
        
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
        #endregion
    }
}
