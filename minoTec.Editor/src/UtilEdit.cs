using System;

namespace minoTec.Editor
{
	/// <summary>
	/// Define static structs and functions 
	/// </summary>
	public static class UtilEdit
	{
        /// <summary>
        /// Constrain points as a horizontal or vertial line
        /// </summary>
        /// <param name="xFrom">x coordinate of starting point</param>
        /// <param name="yFrom">y coordinate of starting point</param>
        /// <param name="xTo">x coordinate of ending point</param>
        /// <param name="yTo">y coordinate of ending point</param>
        public static void ConstrainHorizontalVertialLine(float xFrom,
            float yFrom, ref float xTo, ref float yTo)
        {
            // The larger axis difference wins. A tie (including a zero-length line) becomes
            // vertical.
            float xDiff = Math.Abs(xFrom - xTo);
            float yDiff = Math.Abs(yFrom - yTo);

            if (xDiff > yDiff)
            {
                // Horizontal line 
                yTo = yFrom;
            }
            else
            {
                // vertical line
                xTo = xFrom;
            }
        }

	}
}
