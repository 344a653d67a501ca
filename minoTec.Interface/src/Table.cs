/*
 * Holds a table's row and column counts and its width and height; the setters keep the counts at 1
 * or more and the sizes at 0 or more.
 */
namespace minoTec.Interface
{
    public class Table
    {
        #region Fields

        private int _rows;
        private int _cols;

        private int _width;
        private int _height;

        #endregion

        #region Properties
        public int Rows
        {
            get { return _rows; }
            // Rows = 0 or Rows = -3 stores 1, so a table never reports zero rows; Cols behaves the
            // same way.
            set { _rows = value; if (_rows < 1) { _rows = 1; } }
        }

        public int Cols
        {
            get { return _cols; }
            set { _cols = value; if (_cols < 1) { _cols = 1; } }
        }

        /// <summary>
        /// A negative value stores 0. The constructor leaves width and height at the default of 0.
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                if (_width < 0)
                {
                    _width = 0;
                }
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                if (_height < 0)
                {
                    _height = 0;
                }
            }
        }
        #endregion

        #region Constructor

        public Table()
        {
            _rows = 1;
            _cols = 1;
        }
        #endregion


    }
}
