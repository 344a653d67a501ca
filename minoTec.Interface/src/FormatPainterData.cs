/*
 * Pairs block text with style settings as one unit. Both parts are created in the constructor.
 * CopyFrom and Reset then copy into them or reset them in place, and CopyFrom skips a null source.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Stores format painter data (block text and style settings).
    /// </summary>
    public class FormatPainterData
    {
        BlockText _blockText;
        StyleSettings _styleSettings;

        #region Properties

        public BlockText BlockText
        {
            get { return _blockText; }
            set { _blockText = value; }
        }

        public StyleSettings StyleSettings
        {
            get { return _styleSettings; }
            set { _styleSettings = value; }
        }

        #endregion

        public FormatPainterData()
        {
            _blockText = new BlockText();
            _styleSettings = new StyleSettings();
        }

        public void CopyFrom(FormatPainterData data)
        {
            if (data != null)
            {
                this.BlockText.CopyFrom(data.BlockText);
                this.StyleSettings.CopyFrom(data.StyleSettings);
            }
        }

        public void Reset()
        {
            // Reset and CopyFrom reach the parts through the properties, so an object assigned
            // through a setter is the one that gets updated.
            this.StyleSettings.Reset();
            this.BlockText.Reset();
        }
    }
}
