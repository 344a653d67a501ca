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
			CursorType id = CursorType.CursorIDDefault;

			// On mouse cursor to look at control points. (e.g. double-arrow cursor)
			switch ( type )
			{
				// Opposite corners share one diagonal cursor because dragging either of them
				// resizes along the same diagonal.
				case ControlPointType.FrameLeftTop:
				case ControlPointType.FrameRightBottom:
					id = CursorType.CursorIDSizeNWSE;
					break;
				case ControlPointType.FrameLeft:
				case ControlPointType.FrameRight:
					id = CursorType.CursorIDSizeWE;
					break;
				case ControlPointType.FrameTop:
				case ControlPointType.FrameBottom:
					id = CursorType.CursorIDSizeNS;
					break;
				case ControlPointType.FrameLeftBottom:
				case ControlPointType.FrameRightTop:
					id = CursorType.CursorIDSizeNESW;
					break;
			}
			return id;
		}
	}
}
