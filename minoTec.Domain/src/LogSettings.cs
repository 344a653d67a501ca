namespace minoTec.Domain
{
	#region LogSettings
	/// <summary>
	/// Logging switch that defaults to on both at construction and after Reset.
	/// </summary>
	internal class LogSettings
	{
		private bool _turnedOn = true;
		//------------------
		/// <summary>
		/// Gets or sets a value indicating whether [is turned on].
		/// </summary>
		/// <value><c>true</c> if [is turned on]; otherwise, <c>false</c>.</value>
		public bool IsTurnedOn
		{
			get
			{
				return _turnedOn;
			}
			set
			{
				_turnedOn = value;
			}
		}
		//-----------------------------
		/// <summary>
		/// Resets this instance.
		/// </summary>
		public void Reset()
		{
			_turnedOn = true; // this is true by default
		}
	}
	#endregion

}
