using System.Windows.Forms;

namespace minoTec.Render
{
	/// <summary>
	/// Scale bar layout
	/// </summary>
	class ScaleBarLayout
	{
        /// <summary>
        /// Padding in pixel
        /// </summary>
        public Padding Padding { get; set; }
		
		/// <summary>
		/// Bar left boundary
		/// </summary>
		public double BarLeftInPixels { get; private set; } = 0;
		
		/// <summary>
		/// Bar box width
		/// </summary>
		public double BarBoxWidth { get; set; } = 0;
		
		/// <summary>
		/// Bar box height
		/// </summary>
		public double BarBoxHeight { get; set; } = 0;
		
		/// <summary>
		/// TIC number
		/// </summary>
        private int _ticNumber = 1;

        /// <summary>
        /// Values of zero or below become 1, so later division by the tic count never divides by
        /// zero.
        /// </summary>
        public int TicNumber
        {
            get { return _ticNumber; }
            set
            {
                _ticNumber = value;
                if (_ticNumber <= 0)
                {
                    _ticNumber = 1;
                }
            }
        }

        /// <summary>
        /// Unit per tic
        /// </summary>
        public double UnitsPerTic { get; private set; }

        /// <summary>
        /// Pixels per tic
        /// </summary>
        public double PixelsPerTic { get; private set; }

        /// <summary>
        ///  Bar width in units
        /// </summary>
        public double BarWidthInUnits { get{ return UnitsPerTic * TicNumber; } }

        /// <summary>
        /// Bar width in pixels
        /// </summary>
        public double BarWidthInPixels { get { return PixelsPerTic * TicNumber; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public ScaleBarLayout()
        {
            Padding = new Padding(2);
            this.BarBoxWidth = 0;
            this.BarBoxHeight = 0;
            // Starts the bar at the left padding until a layout is computed.
            this.BarLeftInPixels = Padding.Left;
            UnitsPerTic = 1;
            PixelsPerTic = 1;
        }
		
		/// <summary>
		/// Update layout
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="unitID"></param>
		public void UpdateLayout(double width, double height, string unitID)
		{
            BarBoxWidth = width;
            BarBoxHeight = height;
            // Usable width excludes left and right padding; for example 104 wide with padding 2
            // gives 100.
            var barMaxWidth = BarBoxWidth- Padding.Left - Padding.Right;
            // Units per tic must be computed before pixels per tic, which is derived from it.
            UnitsPerTic = ScaleBarHelper.CalcUnitValuePerTic((int)barMaxWidth,_ticNumber,unitID);
            // Converts the rounded unit value back to pixels, so the bar is usually shorter than
            // the usable width.
            PixelsPerTic = UnitsPerTic / ScaleBarHelper.CalcUnitValuePerPixel(unitID);
			//update bar box left
            //Scale bar centered by default
            BarLeftInPixels = (barMaxWidth - BarWidthInPixels) / 2 + Padding.Left;
        }
		
		/// <summary>
		/// Copy from 
		/// </summary>
		/// <param name="data"></param>
		public void CopyFrom( ScaleBarLayout data )
		{
			// A null source leaves this layout unchanged. Tic number is not copied.
			if ( data != null )
			{
                // Builds a new Padding from the source values.
                Padding =new Padding(data.Padding.Left, data.Padding.Top, data.Padding.Right, data.Padding.Bottom);
                BarBoxWidth = data.BarBoxWidth;
                BarBoxHeight = data.BarBoxHeight;
                BarLeftInPixels = data.BarLeftInPixels;
                UnitsPerTic = data.UnitsPerTic;
                PixelsPerTic = data.PixelsPerTic;
            }
		}
	}
}
