using System.Windows.Forms;
using minoTec.Interface;
namespace minoTec.Utility
{
	/// <summary>
	/// It tells the cursor type for specific control-point.
	/// </summary>
	public class ControlPointCursor
	{
		/// <summary>Tells the cursor type for control point.</summary>
		/// <param name="type">Query type.</param>
		/// <returns>The cursor type.</returns>
		public static CursorType GetCursorTypeForControlPoint( ControlPointType type )
		{
			// Any control point type not listed below, including unknown values, falls back to the
			// default cursor.
			CursorType id = CursorType.CT_Default;

			// On mouse cursor to look at control points. (e.g. double-arrow cursor)
			switch ( type )
			{
				// Opposite corners share one diagonal cursor because dragging either of them
				// resizes along the same diagonal.
				case ControlPointType.ILCPT_LeftTop:
				case ControlPointType.ILCPT_RightBottom:
					id = CursorType.CT_Resize_NWSE;
					break;
				case ControlPointType.ILCPT_Left:
				case ControlPointType.ILCPT_Right:
					id = CursorType.CT_Resize_WE;
					break;
				case ControlPointType.ILCPT_Top:
				case ControlPointType.ILCPT_Bottom:
					id = CursorType.CT_Resize_NS;
					break;
				case ControlPointType.ILCPT_LeftBottom:
				case ControlPointType.ILCPT_RightTop:
					id = CursorType.CT_Resize_NESW;
					break;
			}
			return id;
		}
	}
}
