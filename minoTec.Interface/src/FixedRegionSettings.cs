/*
 * Stores a width and height, each at least 1 and 400 by 300 by default. CopyFrom copies through
 * the setters, and Reset restores the defaults.
 */
namespace minoTec.Interface
{
    public class FixedRegionSettings
    {
        private int _width;
        private int _height;

        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                // Zero or negative input becomes 1, so a width of 0 or -20 is stored as 1; Height
                // follows the same rule.
                if (_width < 1)
                {
                    _width = 1;
                }
            }
        }

        public int Height
        {
            get { return _height; }
            set
            {
                _height = value;
                if (_height < 1)
                {
                    _height = 1;
                }
            }
        }

        public FixedRegionSettings()
        {
            _width = 400; _height = 300;
        }

        public void CopyFrom(FixedRegionSettings data)
        {
            if (data != null)
            {
                this.Width = data.Width;
                this.Height = data.Height;
            }
        }

        public void Reset()
        {
            _width = 400; _height = 300;
        }
    }
}
