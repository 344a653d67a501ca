namespace minoTec.Utility
{
	/// <summary>
	/// This class represents a DataGridView with improved drawing quality.
	/// </summary>
	public class CustomDataGridView : System.Windows.Forms.DataGridView
	{
		/// <summary>Ctor.</summary>
		public CustomDataGridView()
		{
			// DoubleBuffered is protected on DataGridView, so a subclass is needed to turn it on
			// and cut flicker when repainting.
			this.DoubleBuffered = true;
		}
	}
}
