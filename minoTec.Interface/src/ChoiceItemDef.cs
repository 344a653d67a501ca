namespace minoTec.Interface
{
    /// <summary>
    /// Contains the definition of an item in a list of choices
    /// </summary>
    public class ChoiceItemDef
    {
        #region properties
        /// <summary>
        /// The ID and text of one entry in a list of choices. The class puts no uniqueness rule on
        /// ID.
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public bool IsEnabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// default constructor
        /// </summary>
        public ChoiceItemDef()
        {
            // By default an item has ID 0, empty text and is enabled.
            _id = 0;
            _text = "";
            _enabled = true;
        }
        /// <summary>
        /// constructor with the 3 parameters provided
        /// </summary>
        /// <param name="id"></param>
        /// <param name="strText"></param>
        /// <param name="isEnabled"></param>
        public ChoiceItemDef(int id, string strText, bool isEnabled)
        {
            _id = id;
            // The text is stored as given, so it may be null.
            _text = strText;
            _enabled = isEnabled;
        }
        #endregion

        private int _id;
        private string _text;
        /// <summary>
        /// whether the item is enabled or disabled
        /// </summary>
        private bool _enabled;

    }
}
