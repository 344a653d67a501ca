/*
 * Holds two visibility switches, one for the image and one for shapes, both true at construction
 * and after Reset; CopyFrom ignores null.
 */
namespace minoTec.Interface
{
    public class VisibilitySettings
    {
        #region Fields

        private bool _imageVisible;
        private bool _shapesVisible;
        #endregion

        #region Properties

        public bool ImageVisible
        {
            get { return _imageVisible; }
            set { _imageVisible = value; }
        }
        public bool ShapesVisible
        {
            get { return _shapesVisible; }
            set { _shapesVisible = value; }
        }
        #endregion

        #region Constructor

        public VisibilitySettings()
        {
            _imageVisible = true;
            _shapesVisible = true;
        }
        #endregion

        #region Functions

        public void Reset()
        {
            _imageVisible = true;
            _shapesVisible = true;

        }

        public void CopyFrom(VisibilitySettings data)
        {
            if (data != null)
            {
                ImageVisible = data.ImageVisible;
                ShapesVisible = data.ShapesVisible;
            }
        }

        /// <summary>
        /// These static helpers treat a missing settings object as visible, so a caller can pass
        /// null and still get true.
        /// </summary>
        public static bool GetShapesVisible(VisibilitySettings data)
        {
            if (data != null)
            {
                return data.ShapesVisible;
            }
            else return true;
        }
       
        public static bool GetImageVisible(VisibilitySettings data)
        {
            if (data != null)
            {
                return data.ImageVisible;
            }
            else return true;
        }
        #endregion
    }

}
