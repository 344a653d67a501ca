/*
 * Variant whose margins hold a fixed byte. InitBuffer fills the whole buffer with FixedEdgeValue,
 * pasting overwrites only the middle, and Extend leaves the margins as they are.
 */
namespace minoTec.Utility
{
    class SignalExtensionFixedEdge : SignalExtension
    {
        byte _fixedEdgeValue;

        public byte FixedEdgeValue
        {
            get { return _fixedEdgeValue; }
            set { _fixedEdgeValue = value; }
        }

        /// <summary>
        /// The parameterless constructor leaves the edge value at 0.
        /// </summary>
        public SignalExtensionFixedEdge()
            : base()
        {
        }

        public SignalExtensionFixedEdge(byte fixedEdgeValue)
        {
            _fixedEdgeValue = fixedEdgeValue;
        }

        /// <summary>
        /// 初始化加边数据,使用 fixedEdgeValue作为默认值；
        /// </summary>
        public override bool InitBuffer(int signalLength, int filterWindowSize)
        {
            bool result = base.InitBuffer(signalLength, filterWindowSize);
            if (result == true && _size > 0 && _buf != null)
            {
                for (int i = 0; i < _size; i++)
                {
                    _buf[i] = _fixedEdgeValue;
                }
            }
            return result;
        }

        /// <summary>
        /// ExtensionMethod and FixedValueForExtension are ignored here, so the margins keep the
        /// value written in InitBuffer.
        /// </summary>
        public override void Extend()
        {
            // do nothing.
        }
    }
}
