namespace minoTec.Editor
{
	/// <summary>
	/// Event arguments for a request to zoom the fill image of a shape.
	/// </summary>
	public class AskToZoomFillImageEventArgs : ShapeEventArgs
	{
		#region States
		
		/// <summary>
		/// Multiplier
		/// </summary>
		private double _zoomMultiplier;
		
		#endregion
		
		/// <summary>
		/// The multiplier is stored as given, and zero or negative values are not rejected.
		/// </summary>
		public AskToZoomFillImageEventArgs(double zoomMultiplier)
		{
			_zoomMultiplier = zoomMultiplier;
		}

		#region Properties

		/// <summary>
		/// Multiplier
		/// </summary>
		public double ZoomMultiplier
		{
			get { return _zoomMultiplier; }
			set { _zoomMultiplier = value; }
		}

		#endregion
	}
}
