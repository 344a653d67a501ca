/*
 * Settings for one jagged edge. The pattern type decides which of the two settings groups, wavy or
 * irregular, is used, but both are kept at all times. CopyFrom and Reset write into the existing
 * sub-objects rather than replacing them, and Clone builds a new instance through CopyFrom.
 */
using minoTec.Interface;
using System;

namespace minoTec.Render
{
    public class JaggedLineData : IDataSettings, ICloneable
    {
        JaggedEdgeType _pattern;
        WavyLineSettings _wavyLineSettings;
        IrregularLineSettings _irregularLineSettings;

        #region 属性。

        public WavyLineSettings WavyLineData
        {
            get { return _wavyLineSettings; }
            set { _wavyLineSettings = value; }
        }

        public IrregularLineSettings IrregularLineData
        {
            get { return _irregularLineSettings; }
            set { _irregularLineSettings = value; }
        }

        public JaggedEdgeType PatternType
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        /// <summary>
        /// True for every type except None, including types that are neither wavy nor irregular.
        /// </summary>
        public bool UseJaggedLine
        {
            get { return _pattern != JaggedEdgeType.None; }
        }

        #endregion 属性。

        #region ctors。

        public JaggedLineData()
        {
            _pattern = JaggedEdgeType.None;
            _wavyLineSettings = new WavyLineSettings();
            _wavyLineSettings.UseWavyLine = true;
            _irregularLineSettings = new IrregularLineSettings();
        }

        #endregion ctors。

        #region 接口函数。

        /// <summary>
        /// Null input or input of another type is ignored. The values are copied into the
        /// sub-objects already held here, so references to them obtained earlier stay attached to
        /// this instance.
        /// </summary>
        public void CopyFrom(IDataSettings data)
        {
            JaggedLineData settings = data as JaggedLineData;
            if (settings == null)
            {
                return;
            }

            PatternType = settings.PatternType;
            WavyLineData.CopyFrom(settings.WavyLineData);
            IrregularLineData.CopyFrom(settings.IrregularLineData);
        }

        public void Reset()
        {
            _pattern = JaggedEdgeType.None;
            _wavyLineSettings.Reset();
            _irregularLineSettings.Reset();
        }

        #endregion 接口函数。

        public object Clone()
        {
            // The new instance creates its own sub-objects, and CopyFrom then fills them, so the
            // clone shares no settings objects with this instance.
            JaggedLineData data = new JaggedLineData();
            data.CopyFrom(this);

            return data;
        }

    }
}
