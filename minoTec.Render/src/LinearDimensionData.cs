/*
 * Holds the points and witness-line data of a linear dimension. Start and end points can be set
 * freely, while the witness line is one object created by the constructor and exposed read-only.
 */
using System.Drawing;

using minoTec.Interface;

using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用来专门表示线性尺寸标注的数据，包括尺寸线的点数据，尺寸界线数据等等。
    /// </summary>
    public class LinearDimensionData
    {
		PointF _ptStart;
		PointF _ptEnd;

        DimensionWitnessLine _witnessLine;

        public PointF StartPoint
        {
            get
            {
                return _ptStart;
            }
            set
            {
                _ptStart = value;
            }
        }

        public PointF EndPoint
        {
            get
            {
                return _ptEnd;
            }
            set
            {
                _ptEnd = value;
            }
        }

        /// <summary>
        /// There is no setter, so callers change the witness line's contents but cannot replace or
        /// clear it.
        /// </summary>
        public DimensionWitnessLine WitnessLine
        {
            get
            {
                return _witnessLine;
            }
        }

        public LinearDimensionData()
        {
            _witnessLine = new DimensionWitnessLine();
        }
    }
}
