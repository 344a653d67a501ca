namespace minoTec.Domain
{
	#region class LengthUnitItem
	/// <summary>
	/// A length unit with a default flag; PropertyChanged is declared but IsDefault does not raise
	/// it.
	/// </summary>
	public class LengthUnitItem : Interface.LengthUnit, System.ComponentModel.INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Gets or sets a value indicating whether this instance is default.
		/// </summary>
		/// <value><c>true</c> if this instance is default; otherwise, <c>false</c>.</value>
		public bool IsDefault
		{
			get;
			set;
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
	#endregion

}
