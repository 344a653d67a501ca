using System;


namespace minoTec.Interface
{
    /// <summary>
    /// Represents the block text information.
    /// </summary>
    public class BlockText : IDataSettings, ICloneable
    {
        private string _text;
        private Margin _margin;
        private TextHorizontalAlign _horizontalAlign;
        private TextVerticalAlign _verticalAlign;
        private TextRightToLeft _rtl;
        private LineSpacing _lineSpacing;
        private FirstLineIndent _firstLineIndent;
        private TextListSettings _textListSettings;
        

        /// <summary>
        /// Gets or sets the block text content.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Gets or sets the text margin.
        /// </summary>
        public Margin Margin
        {
            get { return _margin; }
            set { _margin = value; }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment.
        /// </summary>
        public TextHorizontalAlign HorizontalAlign
        {
            get { return _horizontalAlign; }
            set { _horizontalAlign = value; }
        }

        /// <summary>
        /// Gets or sets the vertical alignment.
        /// </summary>
        public TextVerticalAlign VerticalAlign
        {
            get { return _verticalAlign; }
            set { _verticalAlign = value; }
        }

        /// <summary>
        /// Gets or sets the right-to-left option.
        /// </summary>
        public TextRightToLeft RightToLeft
        {
            get { return _rtl; }
            set { _rtl = value; }
        }

        /// <summary>
        /// Gets or sets the line spacing data.
        /// </summary>
        public LineSpacing LineSpacing
        {
            get { return _lineSpacing; }
            set { _lineSpacing = value; }
        }

        /// <summary>
        /// Gets or sets the text list settings.
        /// </summary>
        public TextListSettings TextListSettings
        {
            get { return _textListSettings; }
            set { _textListSettings = value; }
        }

        /// <summary>
        /// Gets or sets the data for first line indent.
        /// </summary>
        public FirstLineIndent FirstLineIndent
        {
            get { return _firstLineIndent; }
            set { _firstLineIndent = value; }
        }


        public BlockText()
        {
            // The constructor starts with Center alignment, while Reset uses Left, so a reset
            // object is not the same as a new one.
            _text = string.Empty;
            _margin = new Margin();
            _lineSpacing = new LineSpacing();
            _textListSettings = new TextListSettings();
            _firstLineIndent = new FirstLineIndent();

            _horizontalAlign = TextHorizontalAlign.Center;
            _verticalAlign = TextVerticalAlign.Middle;
            _rtl = TextRightToLeft.Unknown;
        }

        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(IDataSettings data)
        {
            BlockText text = data as BlockText;
            if (text != null)
            {
                _text = text.Text;
                _margin.CopyFrom(text.Margin);
                _lineSpacing.CopyFrom(text.LineSpacing);
                _textListSettings.CopyFrom(text.TextListSettings);
                _firstLineIndent.CopyFrom(text.FirstLineIndent);
                _horizontalAlign = text.HorizontalAlign;
                _verticalAlign = text.VerticalAlign;
                _rtl = text.RightToLeft;
            }
        }

        public void Reset()
        {
            _text = string.Empty;
            _margin.Reset();
            _lineSpacing.Reset();
            _textListSettings.Reset();
            _firstLineIndent.Reset();

            _horizontalAlign = TextHorizontalAlign.Left;
            _verticalAlign = TextVerticalAlign.Middle;
            _rtl = TextRightToLeft.Unknown;
        }

        /// <summary>
        /// Make a copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BlockText data = new BlockText();

            data.Text = _text;
            data.Margin.CopyFrom(_margin);
            data.LineSpacing.CopyFrom(_lineSpacing);
            data.TextListSettings.CopyFrom(_textListSettings);
            data.FirstLineIndent.CopyFrom(_firstLineIndent);
            data.HorizontalAlign = _horizontalAlign;
            data.VerticalAlign = _verticalAlign;
            data.RightToLeft = _rtl;

            return data;
        }
    }
}
