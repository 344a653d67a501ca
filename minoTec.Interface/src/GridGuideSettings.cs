/*
 * Combines a snap buffer with grid and guide line settings. The constructor creates both
 * sub-settings and takes the buffer from Constants.DefaultSnapBuffer. CopyFrom and Reset update
 * the sub-settings in place rather than replacing them.
 */
namespace minoTec.Interface
{
    public class GridGuideSettings
    {
        private int _snapBuffer;
        private GridSettings _gridSettings;
        private GuideLineSettings _guideSettings;

        #region Properties

        /// <summary>
        /// Snap buffer, extends an object's axis-aligned bounding box on the X and Y dimensions.
        /// </summary>
        public int SnapBuffer
        {
            get { return _snapBuffer; }
            set
            {
                _snapBuffer = value;
                // Negative buffers become 0, so -3 is stored as 0; there is no upper limit.
                if (_snapBuffer < 0)
                {
                    _snapBuffer = 0;
                }
            }
        }

        public GridSettings GridSettings
        {
            get { return _gridSettings; }
            set { _gridSettings = value; }
        }

        public GuideLineSettings GuideLineSettings
        {
            get { return _guideSettings; }
            set { _guideSettings = value; }
        }

        #endregion

        public GridGuideSettings()
        {
            _snapBuffer = Constants.DefaultSnapBuffer;

            _gridSettings = new GridSettings();
            _guideSettings = new GuideLineSettings();
        }

        public void CopyFrom(GridGuideSettings data)
        {
            if (data != null)
            {
                // Going through the property applies the non-negative clamp to the copied value.
                this.SnapBuffer = data.SnapBuffer;
                _gridSettings.CopyFrom(data.GridSettings);
                _guideSettings.CopyFrom(data.GuideLineSettings);
            }
        }

        public void Reset()
        {
            _snapBuffer = Constants.DefaultSnapBuffer;
            _gridSettings.Reset();
            _guideSettings.Reset();
        }

    }
}
