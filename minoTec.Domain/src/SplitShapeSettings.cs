/*
 * Holds the options for splitting a shape: the direction, the jagged edge pattern and which parts
 * to keep. A new object defaults to a horizontal split that keeps both parts, with a reset jagged
 * line set to the `CubicSine` pattern. `CopyFrom` copies values only from another
 * `SplitShapeSettings` and copies the jagged line's content into this object's own instance.
 * `Clone` builds a new object and copies into it.
 */
using System;
using minoTec.Document;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class SplitShapeSettings : IDataSettings, ICloneable
    {
        private JaggedLineData _jaggedLine;
        private LineOrientation _splitDirection;
        private SplitResult _splitResult;

        public LineOrientation SplitDirection
        {
            get { return _splitDirection; }
            set { _splitDirection = value; }
        }

        public JaggedLineData JaggedLine
        {
            get { return _jaggedLine; }
            // The setter replaces the instance. `CopyFrom` writes into whichever instance is
            // current at that time.
            set { _jaggedLine = value; }
        }

        public SplitResult SplitResult
        {
            get { return _splitResult; }
            set { _splitResult = value; }
        }

        public SplitShapeSettings()
        {
            _jaggedLine = new JaggedLineData();

            _splitDirection = LineOrientation.Horizontal;
            _splitResult = SplitResult.KeepBoth;

            // `Reset` sets the same direction and result again and also resets the jagged line and
            // sets its pattern to `CubicSine`.
            Reset();
        }

        public void Reset()
        {
            _splitResult = SplitResult.KeepBoth;
            _splitDirection = LineOrientation.Horizontal;
            _jaggedLine.Reset();

            // Set after `_jaggedLine.Reset()` so that `CubicSine` overrides whatever pattern that
            // call leaves.
            _jaggedLine.PatternType = JaggedEdgeType.CubicSine;
        }

        public void CopyFrom(IDataSettings data)
        {
            // A null argument or another `IDataSettings` type fails this cast and is ignored
            // without error.
            SplitShapeSettings settings = data as SplitShapeSettings;

            if (settings != null)
            {
                this.SplitDirection = settings.SplitDirection;
                this.SplitResult = settings.SplitResult;
                // Copies content into this object's jagged line, so the two settings do not share
                // one `JaggedLineData`.
                this.JaggedLine.CopyFrom(settings.JaggedLine);
            }
        }

        public object Clone()
        {
            SplitShapeSettings result = new SplitShapeSettings();
            // Returns a copy whose jagged line is a separate instance from the original's.
            result.CopyFrom(this);
            return result;
        }
    }
}
