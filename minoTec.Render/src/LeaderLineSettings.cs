/*
 * Groups the label, text position and attached-shape settings of a leader line. CopyFrom copies
 * values into this object's existing parts and keeps its references, and Clone builds a new object
 * and copies into it, so the clone and the source share no sub-objects. CopyFrom ignores any input
 * that is not a LeaderLineSettings, and Reset returns all three parts to their defaults.
 */
using System;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class LeaderLineSettings : IDataSettings, ICloneable
    {
        TextPosition _textPositionInfo;
        LineLabel _lineLabel;
        AssociatedShapeInfo _associatedShape;

        public TextPosition TextPosition
        {
            get
            {
                return _textPositionInfo;
            }
            set
            {
                _textPositionInfo = value;
            }
        }

        public LineLabel Label
        {
            get
            {
                return _lineLabel;
            }
            set
            {
                _lineLabel = value;
            }
        }

        public AssociatedShapeInfo AssociatedShape
        {
            get
            {
                return _associatedShape;
            }
            set
            {
                _associatedShape = value;
            }
        }

        /// <summary>
        /// All three parts are created here, which lets CopyFrom and Reset call into them without
        /// null checks as long as the setters are not given null.
        /// </summary>
        public LeaderLineSettings()
        {
            _textPositionInfo = new TextPosition();
            _lineLabel = new LineLabel();
            _associatedShape = new AssociatedShapeInfo();
        }

        public void CopyFrom(IDataSettings data)
        {
            // A null argument or one of another settings type yields null here, and the call then
            // does nothing.
            LeaderLineSettings lls = data as LeaderLineSettings;
            if ( lls != null )
            {
                Label.CopyFrom(lls.Label);
                TextPosition.CopyFrom(lls.TextPosition);
                AssociatedShape.CopyFrom(lls.AssociatedShape);
            }
        }

        public void Reset()
        {
            _lineLabel.Reset();
            _textPositionInfo.Reset();
            _associatedShape.Reset();
        }

        /// <summary>
        /// The new object's parts come from its constructor, and CopyFrom fills them from this
        /// instance.
        /// </summary>
        public object Clone()
        {
            LeaderLineSettings lls = new LeaderLineSettings();
            lls.CopyFrom(this);

            return lls;
        }
    }
}
