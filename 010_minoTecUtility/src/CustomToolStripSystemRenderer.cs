using System.Windows.Forms;
namespace minoTec.Utility
{
	/// <summary>
	/// Desigend for certain ToolStrip which needs special rendering.
	/// </summary>
	public class CustomToolStripSystemRenderer : ToolStripSystemRenderer
	{
		/// <summary>Overrides "ToolStripSystemRenderer.OnRenderToolStripBorder".</summary>
		/// <param name="e">The event information.</param>
		protected override void OnRenderToolStripBorder( ToolStripRenderEventArgs e )
		{
		}
	}
}
