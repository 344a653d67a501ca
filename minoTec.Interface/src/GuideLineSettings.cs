/*
 * Keeps the color and margin of the guide lines and the positions of the vertical and horizontal
 * lines. The position setters hold both positions in the range 0 to 1. Reset restores the
 * constructor's values in place, changing the existing margin object instead of creating a new
 * one.
 */
namespace minoTec.Interface
{
    public class GuideLineSettings
    {
        private SimpleColor _crLine;//the line's color

        //vertical line's positiion
        private double _vLinePosition;

        //horizontal line's position
        private double _hLinePosition;

        private Margin _margin;//the line margin

        //constructor
        public GuideLineSettings()
        {
            _crLine = new SimpleColor(234, 43, 48);

            _vLinePosition = 0.25;

            _hLinePosition = 0.75;

            _margin = new Margin(20);
        }

        public SimpleColor LineColor
        {
            get { return _crLine; }
            set { _crLine = value; }
        }

        public double HorizontalLinePosition
        {
            get { return _hLinePosition; }
            set
            {
                _hLinePosition = value;
                // Values below 0 become 0, and values of 1 or more become 1, e.g. 1.5 is stored as
                // 1.0 and -0.2 as 0.0.
                ContrainPosition(ref _hLinePosition);
            }
        }

        public double VerticalLinePosition
        {
            get { return _vLinePosition; }
            set
            {
                _vLinePosition = value;
                ContrainPosition(ref _vLinePosition);
            }
        }

        public Margin Margin
        {
            get { return _margin; }
            set { _margin = value; }
        }

        //copy from
        public void CopyFrom(GuideLineSettings data)
        {
            if (data != null)
            {
                // Copies the line color into the existing color object; null data changes nothing.
                _crLine.CopyFrom(data.LineColor);
            }
        }

        //reset
        public void Reset()
        {
            _crLine.SetColor(255, 234, 43, 48);

            _vLinePosition = 0.25;

            _hLinePosition = 0.75;

            // Sets all four sides of the existing margin to 20, the value the constructor passes
            // to Margin.
            _margin.Left = _margin.Top = _margin.Right = _margin.Bottom = 20;
        }

        //ensure in-bound
        private void ContrainPosition(ref double pos)
        {
            if (pos < 0.0)
            {
                pos = 0.0;
            }
            else if (pos >= 1.0)
            {
                pos = 1.0;
            }
        }
    }
}
