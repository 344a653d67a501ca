/*
 * Holds the background grid's line color and integer spacing, keeps the spacing at 1 or more, and
 * offers in-place copy and reset.
 */
namespace minoTec.Interface
{
    public class GridSettings
    {
        private SimpleColor _crLine;
        private int _spacing;

        //constructor
        public GridSettings()
        {
            _crLine = new SimpleColor(196, 196, 196);

            _spacing = Constants.DefaultGridSpacing;
        }

        public SimpleColor LineColor
        {
            get { return _crLine; }
            set { _crLine = value; }
        }

        public int Spacing
        {
            get { return _spacing; }
            set
            {
                // Zero and negative spacing become 1.
                _spacing = value;
                if(_spacing < 1)
                {
                    _spacing = 1;
                }
            }
        }

        //copy from
        public void CopyFrom(GridSettings data)
        {
            if (data != null)
            {
                // Copies into the existing color object rather than taking data's; Spacing goes
                // through its setter.
                _crLine.CopyFrom(data.LineColor);
                this.Spacing = data.Spacing;
            }
        }

        //reset 
        public void Reset()
        {
            // The first argument is alpha at 255; the other three match the constructor's 196,
            // 196, 196.
            _crLine.SetColor(255, 196, 196, 196);//opaque color

            _spacing = Constants.DefaultGridSpacing;
        }
    }
}
