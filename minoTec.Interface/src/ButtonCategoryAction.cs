/*
 * Pairs a button category with an image action, and offers copying and value equality over those
 * two fields. A new instance starts with an Unknown category and no action.
 */
using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Specify a button category and its image action.
    /// </summary>
    public class ButtonCategoryAction
    {
        #region properties
        public ButtonCategoryType Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public ImageActionType Action
        {
            get { return _action; }
            set { _action = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// A null source leaves both fields unchanged.
        /// </summary>
        public void CopyFrom(ButtonCategoryAction data)
        {
            if (data!=null)
            {
                _category = data.Category;
                _action = data.Action;
            }
        }

        /// <summary>
        /// Two instances are equal only when both Category and Action match; null or any other type
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ButtonCategoryAction o1 = obj as ButtonCategoryAction;
            if (o1 == null)
            {
                return false;
            }

            if (o1.Category != Category)
            {
                return false;
            }

            if (o1.Action != Action)
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// These defaults are what a fresh instance reports before any setter runs.
        /// </summary>
        private ButtonCategoryType _category = ButtonCategoryType.Unknown;
        private ImageActionType _action = ImageActionType.None;
    }
}
