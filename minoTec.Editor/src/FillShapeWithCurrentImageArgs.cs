/*
 * Event arguments that carry a FillWithCurrentImageSettings object.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    public class FillShapeWithCurrentImageArgs : ShapeEventArgs
    {
        #region Member Variable

        private FillWithCurrentImageSettings _data;

        #endregion Member Variable

        #region Public Properties

        public FillWithCurrentImageSettings FillWithCurrentImageSettings
        {
            get { return _data; }
            set { _data = value; }
        }

        #endregion Public Properties

        #region Constructor And Destructor

        /// <summary>
        /// The settings start as a new default object, so the property is not null unless a caller
        /// sets it to null.
        /// </summary>
        public FillShapeWithCurrentImageArgs()
        {
            _data = new FillWithCurrentImageSettings();
        }

        #endregion Constructor And Destructor
    }
}
