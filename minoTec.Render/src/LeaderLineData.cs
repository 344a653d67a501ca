/*
 * Holds the geometry of a leader line: where it starts, where it points to, which way it points,
 * how far away its bend sits and the size of the shape it is attached to. Apart from
 * MidPointDistance, the properties store and return values unchanged.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用来专门来描述引出线形状，把它的数据以及视图结构用这一个类来表示。
    /// </summary>
    public class LeaderLineData
    {
		PointF _ptStart;
		PointF _ptPointTo;

		PointingDirection _direction;
		double _midPointDistance;

        SizeF _associatedShapeSize;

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

		public PointingDirection Direction
		{
			get
			{
				return _direction;
			}
			set
			{
				_direction = value;
			}
		}

        /// <summary>
        /// 线型的终点。
        /// </summary>
		public PointF PointTo
		{
			get
			{
				return _ptPointTo;
			}
			set
			{
				_ptPointTo = value;
			}
		}

		/// <summary>
		/// 线型中间转折点的距离，小于0时按0处理。
		/// </summary>
        public double MidPointDistance
		{
			get
			{
				return _midPointDistance;
			}
			// Negative values are clamped on write, so a value of -5 is stored and read back as 0.
			set
			{
				_midPointDistance = value;
				if ( _midPointDistance < 0 )
				{
					_midPointDistance = 0;
				}
			}
		}

        public SizeF AssociatedShapeSize
        {
            get
            {
                return _associatedShapeSize;
            }
            set
            {
                _associatedShapeSize = value;
            }
        }
    }
}
