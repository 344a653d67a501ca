/*
 * Holds one row or column of a byte image in a buffer padded by _margin samples on each side, so
 * an odd-sized filter window can be centred on every sample. Call InitBuffer first, then
 * PasteHorizontalData or PasteVerticalData to fill the middle, then Extend to fill the margins
 * from that data. Buffer returns the padded array itself.
 */
using System;

namespace minoTec.Utility
{
    class SignalExtension
    {
        protected byte[] _buf;

        protected int _margin;      // 扩充数量

        protected int _size;        // _buf操作的范围

        protected int _signalLength;

        protected minoTec.Interface.EdgeExtensionMethod _extensionMethod;

        protected byte _fixedValueForExtension;

        public int Margin
        {
            get { return _margin; }
        }

        public byte[] Buffer
        {
            get { return _buf; }
        }

        // 如SignalExtensionFixedEdge 中这些属性是没有作用的.
        public minoTec.Interface.EdgeExtensionMethod ExtensionMethod
        {
            get { return _extensionMethod; }
            set { _extensionMethod = value; }
        }

        public byte FixedValueForExtension
        {
            get { return _fixedValueForExtension; }
            set { _fixedValueForExtension = value; }
        }

        /// <summary>
        /// 初始化buffer.
        /// </summary>
        public virtual bool InitBuffer(int signalLength, int filterWindowSize)
        {
            if (signalLength <= 0)
            {
                return false;
            }

            // Even window sizes are rejected because the window needs a centre sample. For a
            // window of 5 the margin is 2, so a signal of 4 gets a buffer of 8.
            if (filterWindowSize % 2 == 0)
            {
                return false;
            }
            _signalLength = signalLength;
            _margin = filterWindowSize >> 1; // 两侧都要扩充这么多.
            _size = signalLength + (_margin << 1);
            _buf = new byte[_size];

            return true;
        }

        // 缓存前扩充边缘
        public virtual void Extend()
        {
            switch (_extensionMethod)
            {
                case minoTec.Interface.EdgeExtensionMethod.Reflection:
                    ExtendWithMirrorMethod();
                    break;

                case minoTec.Interface.EdgeExtensionMethod.FixedValue:
                    ExtendWithFixedValue(_fixedValueForExtension);
                    break;

                // Any other method falls back to mirroring.
                default:
                    ExtendWithMirrorMethod();
                    break;
            }

        }
        // 镜像法
        public virtual void ExtendWithMirrorMethod()
        {
            // Traced for margin 2 and signal a b c d at indices 2 to 5: the buffer becomes c b a b
            // c d c b, a reflection about each edge sample that does not repeat it. The mirror
            // reads up to _margin samples inward past each edge sample, so the signal needs to be
            // longer than the margin.
            int iBeginExtend = _margin - 1;
            int iEndExtend = _size - _margin;

            int iBeginMirror = iBeginExtend + 2;
            int iEndMirror = iEndExtend - 2;

            for (int i = 0; i < _margin; i++)
            {
                _buf[iBeginExtend] = _buf[iBeginMirror];
                iBeginExtend--;
                iBeginMirror++;

                _buf[iEndExtend] = _buf[iEndMirror];
                iEndExtend++;
                iEndMirror--;
            }
        }

        public virtual void ExtendWithFixedValue(byte value)
        {
            // Fills the _margin slots before and after the signal with value and leaves the signal
            // untouched.
            int iBeginExtend = _margin - 1;
            int iEndExtend = _size - _margin;

            for (int i = 0; i < _margin; i++)
            {
                _buf[iBeginExtend] = value;
                iBeginExtend--;

                _buf[iEndExtend] = value;
                iEndExtend++;
            }
        }

        public void PasteHorizontalData(byte[,] buf, int nRow)
        {
            for (int i = 0; i < _signalLength; i++)
            {
                // The first _signalLength values of row nRow are copied in starting at _margin,
                // leaving the margins for Extend.
                _buf[i + _margin] = buf[nRow, i];
            }
        }

        public void PasteVerticalData(byte[,] buf, int nCol)
        {
            for (int i = 0; i < _signalLength; i++)
            {
                _buf[i + _margin] = buf[i, nCol];
            }
        }
    }
}
