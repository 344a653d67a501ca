using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// A global container that stores format painter data
    /// </summary>
    public static class FormatPainterDataContainer
    {
        static bool _hasData;

        static FormatPainterData _data;


        static FormatPainterDataContainer()
        {
            _data = new FormatPainterData();
        }

        /// <summary>
        /// Indicate if we have copied the format data
        /// </summary>
        public static bool HasData
        {
            get
            {
                return _hasData;
            }
        }

        /// <summary>
        /// Retrieve the tailored format user has copied
        /// </summary>
        public static FormatPainterData Data
        {
            get
            {
                return _data;
            }
        }


        /// <summary>
        /// Discard format data user has copied before
        /// </summary>
        public static void Reset()
        {
            _hasData = false;

            _data.Reset();
        }

        public static void SetData(FormatPainterData data)
        {
            // A null argument leaves both the data and HasData unchanged.
            if (data != null)
            {
                _data.CopyFrom(data);

                _hasData = true;
            }
        }


        public static void SetData(StyleSettings style, BlockText blockText)
        {
            // The copy happens only when both parts are given. A partial argument changes nothing.
            if (style != null && blockText != null)
            {
                _data.StyleSettings.CopyFrom(style);
                _data.BlockText.CopyFrom(blockText);

                _hasData = true;
            }
        }
    }
}
