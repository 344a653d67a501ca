/*
 * Holds a first-line indent amount, never negative, and whether the first paragraph gets it too.
 * HasIndentation tests the instance. The static HasIndent does the same test but also accepts
 * null, for which it returns false. CopyFrom goes through the setters, so copied values are
 * clamped as well.
 */
namespace minoTec.Interface
{
    public class FirstLineIndent
    {
        private bool _includeFirstParagraph = true;
        private double _indent;

        /// <summary>
        /// Indent. Minimum of 0.
        /// </summary>
        public double Indent
        {
            get { return _indent; }
            set
            {
                _indent = value;
                // Negative values become 0, so -5 is stored as 0 and HasIndentation then reports
                // false.
                if (_indent < 0)
                {
                    _indent = 0;
                }
            }
        }

        public bool IncludeFirstParagraph
        {
            get { return _includeFirstParagraph; }
            set { _includeFirstParagraph = value; }
        }

        public bool HasIndentation
        {
            get { return _indent > 0.0; }
        }

        public void Reset()
        {
            _indent = 0.0;
            _includeFirstParagraph = true;
        }

        public void CopyFrom(FirstLineIndent data)
        {
            if (data != null)
            {
                this.Indent = data.Indent;
                this.IncludeFirstParagraph = data.IncludeFirstParagraph;
            }
        }

        public static bool HasIndent(FirstLineIndent data)
        {
            if (data != null)
            {
                return data.Indent > 0.0;
            }
            return false;
        }
    }
}
