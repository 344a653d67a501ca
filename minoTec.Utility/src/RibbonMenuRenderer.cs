using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// Renderer of RibbonMenu: leaves the background to the menu's own rounded painting, draws no
    /// border or image margin, and marks the selected item with the highlight box.
    /// </summary>
    public class RibbonMenuRenderer : ToolStripProfessionalRenderer
    {
        public RibbonMenuRenderer()
        {
            this.RoundedEdges = true;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected && e.Item.Enabled)
            {
                Rectangle r = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height);
                HighlightBoxDrawer.DrawHighlightRect(e.Graphics, r);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.Enabled ? Color.Black : SystemColors.GrayText;
            base.OnRenderItemText(e);
        }
    }
}
