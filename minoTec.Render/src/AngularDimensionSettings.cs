/*
 * Groups the settings of an angular dimension: a line label, a text position, extension-line
 * options and a clockwise flag. CopyFrom copies into the nested objects this instance already
 * owns, through their own CopyFrom methods. Reset returns everything to the constructor's state.
 * Clone builds a new instance and fills it with CopyFrom, so the copy keeps its own nested objects
 * instead of sharing the source's.
 */
using System;
using minoTec.Interface;

namespace minoTec.Render
{
    public class AngularDimensionSettings : IDataSettings, ICloneable
    {
        #region Properties

        /// <summary>
        /// Gets/sets line label
        /// </summary>
        public LineLabel LineLabel
        {
            get { return _lineLable; }
            set { _lineLable = value; }
        }
        /// <summary>
        /// Gets the text position
        /// </summary>
        public TextPosition TextPosition
        {
            get { return _textPosition; }
            set { _textPosition = value; }
        }

        /// <summary>
        /// Gets the extension line setting
        /// </summary>
        public AngularDimensionExtensionLine ExtensionLine
        {
            get { return _extensionLine; }
            set { _extensionLine = value; }
        }
        /// <summary>
        /// Gets/sets the clockwise/counter clockwise status.
        /// </summary>
        public bool IsClockWise
        {
            get { return _isClockWise; }
            set { _isClockWise = value; }
        }
        #endregion

        #region Members

        private LineLabel _lineLable;
        private TextPosition _textPosition;
        private AngularDimensionExtensionLine _extensionLine;
        private bool _isClockWise;
        #endregion

        #region Public methods

        public AngularDimensionSettings()
        {
            _lineLable = new LineLabel();
            _textPosition = new TextPosition();
            // Text is placed on the outer arc by default; Reset repeats this assignment so both
            // paths end in the same state.
            _textPosition.PositionType = TextPositionType.OuterArc;
            _extensionLine = new AngularDimensionExtensionLine();
            _isClockWise = true;        // default is clock wise.
        }
        #endregion

        #region implement IDataSttings

        public void CopyFrom(IDataSettings data)
        {
            // Null, or any other IDataSettings type, fails the cast, and the call then changes
            // nothing.
            AngularDimensionSettings diSettings = data as AngularDimensionSettings;
            if (diSettings != null)
            {
                this.LineLabel.CopyFrom(diSettings.LineLabel);
                this.TextPosition.CopyFrom(diSettings.TextPosition);
                this.ExtensionLine.CopyFrom(diSettings.ExtensionLine);
                this.IsClockWise = diSettings.IsClockWise;
            }
        }

        public void Reset()
        {
            _lineLable.Reset();
            _textPosition.Reset();
            // Set after TextPosition.Reset so the outer-arc choice is what remains, as in the
            // constructor.
            _textPosition.PositionType = TextPositionType.OuterArc;
            _extensionLine.Reset();
            _isClockWise = true;
        }
        #endregion

        #region implement ICloneable

        public object Clone()
        {
            // The constructor already gives the new instance its own nested objects, which
            // CopyFrom then fills in place.
            AngularDimensionSettings strSetting = new AngularDimensionSettings();
            strSetting.CopyFrom(this);
            return strSetting;
        }
        #endregion
    }
}
