/*
 * Maps a zoom factor to one of three resolution levels using fixed thresholds at 0.3 and 3. A
 * second overload reads the factor from an image-space converter.
 */
using minoTec.Interface;

namespace minoTec.Utility
{
    public class ResolutionResolver
    {
        /// <summary>
        /// Examples: 0.3 gives Low, 0.31 and 2.99 give Mid, 3 gives High.
        /// </summary>
        public static ResolutionLevel DetermineResolution(double zoomFactor)
        {
            // Zero or negative zoom gives Mid, not Low.
            if (zoomFactor <= 0)
            {
                return ResolutionLevel.Mid;
            }
            else if (zoomFactor >= 3)
            {
                return ResolutionLevel.High;
            }
            else if (zoomFactor <= 0.3)
            {
                return ResolutionLevel.Low;
            }
            else
            {
                return ResolutionLevel.Mid;
            }
        }

        /// <summary>
        /// A null converter is treated as zoom 1.0, which falls between the thresholds and gives
        /// Mid.
        /// </summary>
        public static ResolutionLevel DetermineResolution(IImageSpaceConverter imageSpaceConverter)
        {
            return DetermineResolution(imageSpaceConverter == null ? 1.0 : imageSpaceConverter.ZoomFactor);
        }
    }
}
