/*
 * Holds one JaggedLineData for each side of a rectangle. By default only the bottom side is
 * jagged: a CubicSine pattern with five ridges in the ZigZagLine wave pattern. CopyFrom copies
 * side by side into the existing objects, and Clone goes through CopyFrom, so a copy shares no
 * side objects with its source.
 */
using System;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class JaggedRectData : IDataSettings, ICloneable
    {
        JaggedLineData _leftSide;
        JaggedLineData _rightSide;
        JaggedLineData _topSide;
        JaggedLineData _bottomSide;       

        #region 属性

        public JaggedLineData LeftSide
        {
            get { return _leftSide; }
            set { _leftSide = value; }
        }

        public JaggedLineData TopSide
        {
            get { return _topSide; }
            set { _topSide = value; }
        }

        public JaggedLineData RightSide
        {
            get { return _rightSide; }
            set { _rightSide = value; }
        }

        public JaggedLineData BottomSide
        {
            get { return _bottomSide; }
            set { _bottomSide = value; }
        }
     
        #endregion 属性

        public JaggedRectData()
        {
            _leftSide = new JaggedLineData();
            _rightSide = new JaggedLineData();
            _topSide = new JaggedLineData();
            _bottomSide = new JaggedLineData();

            // CubicSine is also the type that JaggedLineHelper maps to ZigZagLine, so the bottom
            // side's type and wave pattern agree.
            _bottomSide.PatternType = JaggedEdgeType.CubicSine;
            _bottomSide.WavyLineData.Ridges = 5;
            _bottomSide.WavyLineData.WavePattern = WavePatternType.ZigZagLine;            
        }

        #region 接口函数。

        public void CopyFrom(IDataSettings data)
        {
            // Null input or input of another type is ignored.
            JaggedRectData input = data as JaggedRectData;
            if (input != null)
            {
                _leftSide.CopyFrom(input.LeftSide);
                _topSide.CopyFrom(input.TopSide);
                _rightSide.CopyFrom(input.RightSide);
                _bottomSide.CopyFrom(input.BottomSide);
            }
        }

        public void Reset()
        {
            
        }
        #endregion 接口函数。

        public object Clone()
        {
            // The new instance starts with the bottom-side defaults, and CopyFrom then overwrites
            // all four sides.
            JaggedRectData data = new JaggedRectData();
            data.CopyFrom(this);

            return data;
        }
    }
}
