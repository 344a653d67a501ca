/*
 * Fixed defaults for zooming, file-size decimals, colors, fonts, line width, toolbar button ids
 * and a symbolic path token.
 */
namespace minoTec.Domain
{
    class AppConstants
    {
        #region Global Const Values
        public const double DefaultZoomOutFactor = 0.5;
        public const double DefaultZoomInFactor = 2.0;
        public const double IncreaseZoomInFactor = 1.2;
        public const double DecreaseZoomInFactor = 0.8;
        public const double MaxZoomInFactor = 100.0;
        public const double MinZoomInFactor = 0.01;
        public const int DefaultDecimalForFileSize  = 1;

        /// <summary>
        /// These two colors are static fields rather than constants, because a Color struct cannot
        /// be const, so they can be reassigned at run time.
        /// </summary>
        public static System.Drawing.Color DefaultForegroundColor = System.Drawing.Color.Black ;
	    public static System.Drawing.Color DefaultBackgroundColor = System.Drawing.Color.White;
        /// <summary>
        /// ButtonNone is -1, below the button ids that start at 0.
        /// </summary>
        public const int ButtonNone = -1;
        public const int ButtonArrow = 0;
        public const int ButtonZoomIn = 1;

        public  const string DefaultFontName = "Arial" ;
        public const int DefaultFontSize = 8;
        public const int DefaultLineWidth = 1;
        #endregion
        
        public const string PathSymbolic_Current = "$(Current)"; 
   }
}
