/*
 * Stores the page orientation and page margin used for printing. Reset and CopyFrom change the
 * existing Margin object in place rather than replacing it, so any reference to PageMargin that a
 * caller holds stays current.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Print settings
    /// </summary>
    public class PrintSettings
    {
        private PageOrientation _orientation = PageOrientation.Auto;
        private Margin _margin;

        public PageOrientation PageOrientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                _orientation = value;
            }
        }

        public Margin PageMargin
        {
            get
            {
                return _margin;
            }
            set
            {
                _margin = value;
            }
        }

        public PrintSettings()
        {
            // Every side of the margin starts at 0, and the orientation starts at Auto.
            _margin = new Margin(0.0f);
            _orientation = PageOrientation.Auto;
        }

        /// <summary>
        /// Sets all four sides of the existing margin object to 0 instead of assigning a new
        /// Margin, so holders of PageMargin see the reset.
        /// </summary>
        public void Reset()
        {
            _margin.Left = 0.0f;
            _margin.Top = 0.0f;
            _margin.Right = 0.0f;
            _margin.Bottom = 0.0f;
            _orientation = PageOrientation.Auto;
        }

        /// <summary>
        /// A null source is ignored. Margin values go into this instance's own Margin through
        /// CopyFrom, so the source's Margin object is never shared.
        /// </summary>
        public void CopyFrom(PrintSettings data)
        {
            if (data != null)
            {
                _orientation = data.PageOrientation;
                _margin.CopyFrom(data.PageMargin);
            }
        }
    }
}
