namespace minoTec.Render
{

	/// <summary>
	/// Ribbon data 
	/// </summary>
	public class RibbonData
	{
		/// <summary>
		/// Ribbon tip size measure in inch
		/// </summary>
		public double RibbonTipSize { get; set; } = 0;

		/// <summary>
		/// Stores the tip size as given; no range check is applied.
		/// </summary>
		public RibbonData(double tipSize)
		{
			this.RibbonTipSize = tipSize;
		}
	}
}
