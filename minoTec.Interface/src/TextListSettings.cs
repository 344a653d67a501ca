/*
 * Holds the chosen text list type, which starts as None, together with bulleted and numbered
 * option objects. Both option objects are kept side by side, so changing the type keeps each set
 * of options.
 */
namespace minoTec.Interface
{
    public class TextListSettings
    {
         #region Fields

        private TextListType _type;
        private BulletedListSettings _bulletedList;
        private NumberedListSettings _numberedList;
        #endregion

        #region Properties

        public TextListType TextListType
        {
            get { return _type; }
            set { _type = value; }
        }
        public BulletedListSettings BulletedListSettings
        {
            get { return _bulletedList; }
            set { _bulletedList = value; }
        }

        public NumberedListSettings NumberedListSettings
        {
            get { return _numberedList; }
            set { _numberedList = value; }
        }
        #endregion

        #region Constructor

        public TextListSettings()
        {
            _type = TextListType.None;

            _bulletedList = new BulletedListSettings();
            _numberedList = new NumberedListSettings();
        }
        #endregion

        #region Functions

        /// <summary>
        /// A null source changes nothing; the option objects are copied into rather than replaced.
        /// </summary>
        public void CopyFrom(TextListSettings data)
        {
            if (data != null)
            {
                TextListType = data.TextListType;
                _bulletedList.CopyFrom(data.BulletedListSettings );
                _numberedList.CopyFrom(data.NumberedListSettings);
            }
        }

        /// <summary>
        /// Only the type goes back to None; the bulleted and numbered options keep their current
        /// values.
        /// </summary>
        public void Reset()
        {
            _type = TextListType.None;
        }
        /// <summary>
        /// Null counts as having no list; otherwise any type other than None counts as a list.
        /// </summary>
        public static bool HasTextList(TextListSettings data)
        {
            if (data != null)
            {
                return data.TextListType != TextListType.None;
            }
            else return false;
        }
        #endregion
    }
}
