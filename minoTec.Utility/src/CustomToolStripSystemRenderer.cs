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

		/// <summary>Overrides "ToolStripSystemRenderer.OnRenderToolStripBackground".</summary>
		/// <param name="e">The event information.</param>
		/// <remarks>A strip with a transparent back colour shows its parent, as on Windows; Mono's
		/// base would fill it with that colour, which shows black.</remarks>
		protected override void OnRenderToolStripBackground( ToolStripRenderEventArgs e )
		{
			if (e.ToolStrip.BackColor.A == 255)
				base.OnRenderToolStripBackground(e);
		}
	}
}
