namespace minoTec.Editor
{
	/// <summary>
	/// Event arguments for a request to pan the fill image of a shape.
	/// </summary>
	public class AskToPanFillImageEventArgs : ShapeEventArgs
	{
		#region States
		
		/// <summary>
		/// X Delta
		/// </summary>
		private double _xDelta;
		/// <summary>
		/// Y Delta
		/// </summary>
		private double _yDelta;
		
		#endregion
		
		/// <summary>
		/// The deltas are stored as given, with no range check.
		/// </summary>
		public AskToPanFillImageEventArgs(double xDelta, double yDelta)
		{
			_xDelta = xDelta;
			_yDelta = yDelta;
		}

		#region Properties

		/// <summary>
		/// The x-coordinate delta value of panning.
		/// </summary>
		public double XDelta
		{
			get { return _xDelta; }
			set { _xDelta = value; }
		}

		/// <summary>
		/// The y-coordinate delta value of panning.
		/// </summary>
		public double YDelta
		{
			get { return _yDelta; }
			set { _yDelta = value; }
		}
		
		#endregion

	}
}
