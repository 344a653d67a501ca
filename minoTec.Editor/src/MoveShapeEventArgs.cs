using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Event argument for moving shape
	/// </summary>
	public class MoveShapeEventArgs : ShapeEventArgs
	{
#region Attributes
		////////////////////////////////////////////////////////
		////Attributes
		protected double _xDelta;
		protected double _yDelta;
#endregion

#region Properties
		////////////////////////////////////////////////////////////
		////Properties
		public double XDelta
		{
			get
			{
				return _xDelta;
			}
			set
			{
				_xDelta = value;
			}
		}
		public double YDelta
		{
			get
			{
				return _yDelta;
			}
			set
			{
				_yDelta = value;
			}
		}
#endregion
	}

	/// <summary>
	/// Event args for moving shape main body
	/// </summary>
	public class MoveShapeMainBodyEventArgs : MoveShapeEventArgs
	{
	}
}
