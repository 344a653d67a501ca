/*
 * Holds a trapezoid's primary base position and its secondary base offset. The primary position
 * defaults to Left and the offset to 0. The offset setter clamps negative values to 0, and the
 * parameterised constructor assigns through the properties, so constructed instances are clamped
 * too.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class TrapezoidData
    {
        private double _secondaryBaseOffset;

        public double SecondaryBaseOffset
        {
            get { return _secondaryBaseOffset; }
            set
            {
                _secondaryBaseOffset = value;
                // Example: assigning -3 stores 0, while assigning 2.5 stores 2.5.
                if (_secondaryBaseOffset < 0)
                {
                    _secondaryBaseOffset = 0;
                }
            }
        }

        public PrimaryBasePosition PrimaryBasePosition
        {
            get { return _primaryBasePosition; }
            set { _primaryBasePosition = value; }
        }

        private PrimaryBasePosition _primaryBasePosition = PrimaryBasePosition.Left;

        /// <summary>
        /// 図形のプロパティの値を規定値にしてインスタンスを初期化する。
        /// </summary>
        public TrapezoidData()
        {
        }


        /// <summary>
        /// プロパティ値を指定してインスタンスを初期化する。
        /// </summary>
        /// <param name="primaryBasePosition">並行な一辺(上底or下底)の位置を表すインデックス値</param>
        /// <param name="secondaryBaseOffset">もう一辺(上底or下底)のオフセット値</param>
        public TrapezoidData(PrimaryBasePosition primaryBasePosition, double secondaryBaseOffset)
        {
            PrimaryBasePosition = primaryBasePosition;
            SecondaryBaseOffset = secondaryBaseOffset;
        }
    }
}
