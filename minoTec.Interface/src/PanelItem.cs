/*
 * Pairs a Windows Forms Panel with a text label. The default constructor gives empty text and no
 * panel. ToString returns only the label, so the item shows as that text wherever it is turned
 * into a string.
 */
namespace minoTec.Interface
{
    public class PanelItem
    {
        private string _text;
        private System.Windows.Forms.Panel _panel;

        public System.Windows.Forms.Panel Panel { get => _panel; set => _panel = value; }
        public string Text { get => _text; set => _text = value; }

        public PanelItem()
        {
            _text = "";
            _panel = null;
        }

        public PanelItem(System.Windows.Forms.Panel panel, string text)
        {
            _panel = panel;
            _text = text;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
