/*
 * Holds two switches for a dimension's extension lines, HasExtensionLine and KeepSameLength; both
 * start true, Reset returns them to true, and CopyFrom takes both from another instance.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    public class AngularDimensionExtensionLine
    {
        #region Properties

        public bool HasExtensionLine
        {
            get { return _hasExtensionLine; }
            set { _hasExtensionLine = value; }
        }
        public bool KeepSameLength
        {
            get { return _keepSameLength; }
            set { _keepSameLength = value; }
        }                                                                           
        #endregion

        #region Members

        private bool _hasExtensionLine;
        private bool _keepSameLength;
        #endregion

        #region Public methods

        public AngularDimensionExtensionLine()
        {
            _hasExtensionLine = true;
            _keepSameLength = true;
        }

        public void CopyFrom(AngularDimensionExtensionLine data)
        {
            // A null source is ignored and both flags keep their current values.
            if (data == null)
                return;

            this.HasExtensionLine = data.HasExtensionLine;
            this.KeepSameLength = data.KeepSameLength;
        }

        public void Reset()
        {
            // Same values as the constructor, so a reset object matches a freshly built one.
            _hasExtensionLine = true;
            _keepSameLength = true;
        }
        #endregion
    }
}
