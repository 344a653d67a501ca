/*
 * Checks that a PointF has real coordinates: a NaN in either X or Y makes it invalid.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Native;

namespace minoTec.Utility
{
	public class UtilGraphicObjects
	{
		public static bool IsValidPoint(PointF pt)
		{
			if(float.IsNaN(pt.X) || float.IsNaN(pt.Y))
				return false;

			return true;
		}
	}
}
