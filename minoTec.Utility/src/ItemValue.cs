/*
 * Pairs an integer key with a string that ToString also returns, so the item shows that text
 * wherever it is listed.
 */
namespace minoTec.Utility
{
    public class ItemValue
    {
        private int m_key;
        private string m_value;
        /// <summary>
        /// Reads and writes the same field as Value, so setting either one changes both.
        /// </summary>
        public string DisplayMember
        {
            get { return m_value; }
            set { m_value = value; }
        }
        public string Value
        {
            get { return m_value; }
            set { this.m_value = value; }
        }
        public int Key
        {
            get { return m_key; }
            set { this.m_key = value; }
        }
        public ItemValue(int key, string value)
        {
            m_key = key;
            m_value = value;
        }
        public override string ToString()
        {
            return m_value;
        }
    }
}
