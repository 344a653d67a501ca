/*
 * Pairs an AngularDimensionData with an AutoUpdateText flag. The data object is kept by reference
 * rather than copied, so changes made through it show up in every holder of the same instance. The
 * parameterless constructor leaves Data null and the flag false.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    public class AngularDimensionDataWrapper
    {
        #region Properties

        public AngularDimensionData Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public bool AutoUpdateText
        {
            get { return _autoUpdateText; }
            set { _autoUpdateText = value; }
        }
        #endregion

        #region Members

        private AngularDimensionData _data;
        private bool _autoUpdateText;
        #endregion

        #region Public methods

        public AngularDimensionDataWrapper()
        {
        }

        public AngularDimensionDataWrapper(AngularDimensionData data, bool autoUpdateText = false)
        {
            _data = data;
            _autoUpdateText = autoUpdateText;
        }
        #endregion
    }
}
