/*
 * Holds a named page size whose Width and Height setters replace zero or negative values with 1.
 * The copy constructor and CopyFrom copy the name and both dimensions through those setters.
 * Passing null to the copy constructor leaves the name null and both sizes 0, because the setters
 * never run.
 */
namespace minoTec.Interface
{
    public class PageSize
    {
        private string _name;
        private double _width;
        private double _height;

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual double Width
        {
            get { return _width; }
            set
            {
                _width = value;
                // For example, -5 or 0 becomes 1, while 0.5 stays 0.5.
                if (_width <= 0) _width = 1; // Width should always be a positive number
            }
        }

        public virtual double Height
        {
            get { return _height; }
            set
            {
                _height = value;
                if (_height <= 0) _height = 1; // Height should always be a positive number
            }
        }

        public PageSize()
        {
            Name = string.Empty;
            Width = 1;
            Height = 1;
        }

        public PageSize(string name, double width, double height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        public PageSize(PageSize data)
        {
            if (data != null)
            {
                Name = data.Name;
                Width = data.Width;
                Height = data.Height;
            }
        }

        public virtual void CopyFrom(PageSize data)
        {
            if (data != null)
            {
                Name = data.Name;
                Width = data.Width;
                Height = data.Height;
            }
        }

        /// <summary>
        /// Only the name is returned; the dimensions do not appear in the text.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}
