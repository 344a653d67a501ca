/*
 * Holds one drop-down entry: its display Text, its Value and whether it can be picked. The two
 * constants name those properties for data binding.
 */
namespace minoTec.Utility
{
    public class FontComboBoxItem
    {
        public const string TextField = "Text";
        public const string ValueField = "Value";


        public string Text { get; set; }


        public string Value { get; set; }


        public bool Selectable { get; set; }


        public FontComboBoxItem(string text, string value, bool selectable = true)
        {
            this.Text = text;
            this.Value = value;
            this.Selectable = selectable;
        }


        /// <summary>
        /// Copies all three properties. On null it returns early, leaving Text and Value null and
        /// Selectable false.
        /// </summary>
        public FontComboBoxItem(FontComboBoxItem data)
        {
            if (data == null)
            {
                return;
            }

            this.Text = data.Text;
            this.Value = data.Value;
            this.Selectable = data.Selectable;
        }
    }
}
