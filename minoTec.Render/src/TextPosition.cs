/*
 * Holds where a text sits: a position type plus an Offset. New instances start at Center with a
 * fresh Offset. CopyFrom and Reset change that same Offset object in place and never replace it.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    public class TextPosition
    {
        private TextPositionType _positionType;
        private Offset _offset;

        public Offset Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public TextPositionType PositionType
        {
            get { return _positionType; }
            set { _positionType = value; }
        }

        public TextPosition()
        {
            _positionType = TextPositionType.Center;
            _offset = new Offset();
        }

        public void CopyFrom(TextPosition data)
        {
            // A null source leaves this instance unchanged.
            if (data != null)
            {
                Offset.CopyFrom(data.Offset);
                PositionType = data.PositionType;
            }
        }

        public void Reset()
        {
            _offset.Reset();
            _positionType = TextPositionType.Center;
        }
    }
}
