/*
 * Holds the witness-line, label and text-position settings of a linear dimension, with text placed
 * at the top by default. CopyFrom copies values into this object's existing parts and ignores
 * inputs of other types. Reset puts the text position back to Top after resetting it, so a reset
 * object matches a newly built one. The members are virtual and the fields protected, so derived
 * settings classes can extend copying and resetting.
 */
using System;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用于保存线性尺寸标注的全部的设置信息。
    /// 
    /// 这个类中存储的数据基本上是固定的，主要包括类型和线性尺寸标注相关的设置数据。
    /// </summary>
    public class LinearDimensionSettings : IDataSettings, ICloneable
    {
        protected DimensionWitnessLine _witnessLine;
        protected LineLabel _lineLable;
        protected TextPosition _textPosition;

        public DimensionWitnessLine WitnessLine
        {
            get
            {
                return _witnessLine;
            }
            set
            {
                _witnessLine = value;
            }
        }

        public LineLabel LineLabel
        {
            get
            {
                return _lineLable;
            }
            set
            {
                _lineLable = value;
            }
        }

        public TextPosition TextPosition
        {
            get
            {
                return _textPosition;
            }
            set
            {
                _textPosition = value;
            }
        }

        public LinearDimensionSettings()
        {
            _witnessLine = new DimensionWitnessLine();
            _lineLable = new LineLabel();
            _textPosition = new TextPosition();

            // Top is set on top of TextPosition's own defaults, and Reset repeats the same step.
            _textPosition.PositionType = TextPositionType.Top;
        }

        public virtual void CopyFrom(IDataSettings data)
        {
            LinearDimensionSettings lds = data as LinearDimensionSettings;

            // A null argument or one of another settings type leaves this object unchanged.
            if ( lds != null )
            {
                _witnessLine.CopyFrom(lds.WitnessLine);

                _lineLable.CopyFrom(lds.LineLabel);

                _textPosition.CopyFrom(lds.TextPosition);
            }
        }

        public virtual void Reset()
        {
            _witnessLine.Reset();

            _lineLable.Reset();

            _textPosition.Reset();
            // TextPosition.Reset alone would not restore Top, so it is set again here.
            _textPosition.PositionType = TextPositionType.Top;
        }

        public virtual object Clone()
        {
            // A new LinearDimensionSettings is created and filled through CopyFrom, so it gets its
            // own parts instead of sharing this object's.
            LinearDimensionSettings lds = new LinearDimensionSettings();
            lds.CopyFrom(this);
            return lds;
        }
    }
}
