/*
 * Stores line spacing settings for text: a flag for standard spacing, a line spacing factor, and
 * spacing before and after a paragraph. Each setter checks its own value's bounds as it stores it.
 * CopyFrom and Reset assign through those setters, so the same bounds apply to copied and default
 * values. UseDefaultSetting checks only the flag and the two paragraph spacings. It never looks at
 * the factor.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// The line spacing attribute.
    /// </summary>
    public class LineSpacing
    {
        /// <summary>
        /// The default line spacing.
        /// </summary>
        public const double DefaultLineSpacing = 1;

        /// <summary>
        /// The minimum line spacing factor.
        /// </summary>
        public const double MinLineSpacingFactor = 0.1;

        /// <summary>
        /// The maximum line spacing factor.
        /// </summary>
        public const double MaxLineSpacingFactor = 1000;

        /// <summary>
        /// The default paragraph spacing.
        /// </summary>
        public const double DefaultParagraphSpacing = 0;

        /// <summary>
        /// The minimum paragraph spacing.
        /// </summary>
        public const double MinParagraphSpacing = 0;

        /// <summary>
        /// The default additional paragraph spacing.
        /// </summary>
        public const double DefaultAddParagraphSpacing = 8;

        /// <summary>
        /// All four fields start at the same values that Reset assigns.
        /// </summary>
        private bool _standardLineSpacing = true;
        private double _lineSpacingFactor = DefaultLineSpacing;
        private double _spacingBeforeParagraph = 0;
        private double _spacingAfterParagraph = 0;

        public bool UseStandardLineSpacing
        {
            get { return _standardLineSpacing; }
            set { _standardLineSpacing = value; }
        }

        public double LineSpacingFactor
        {
            get { return _lineSpacingFactor; }
            // The stored field is passed by reference with the bounds 0.1 and 1000, so the helper
            // can change the value after it is assigned, and the getter returns that result.
            set
            {
                _lineSpacingFactor = value;
                UtilValueRange.ClampDouble(ref _lineSpacingFactor, MinLineSpacingFactor, MaxLineSpacingFactor);
            }
        }

        public double BeforeParagraphSpacing
        {
            get { return _spacingBeforeParagraph; }
            // Negative input is raised to zero, so -3 is stored as 0 and 2.5 is kept.
            set
            {
                _spacingBeforeParagraph = value;
                if (_spacingBeforeParagraph < 0)
                {
                    _spacingBeforeParagraph = 0;
                }
            }
        }

        public double AfterParagraphSpacing
        {
            get { return _spacingAfterParagraph; }
            set
            {
                _spacingAfterParagraph = value;
                if (_spacingAfterParagraph < 0)
                {
                    _spacingAfterParagraph = 0;
                }
            }
        }

        /// <summary>
        /// A null source leaves this object unchanged. Because the values go through the setters,
        /// the copy is bounded again.
        /// </summary>
        public void CopyFrom(LineSpacing data)
        {
            if (data != null)
            {
                UseStandardLineSpacing = data.UseStandardLineSpacing;
                LineSpacingFactor = data.LineSpacingFactor;
                BeforeParagraphSpacing = data.BeforeParagraphSpacing;
                AfterParagraphSpacing = data.AfterParagraphSpacing;
            }
        }

        /// <summary>
        /// Resets this object.
        /// </summary>
        public void Reset()
        {
            UseStandardLineSpacing = true;
            LineSpacingFactor = DefaultLineSpacing;
            BeforeParagraphSpacing = 0;
            AfterParagraphSpacing = 0;
        }

        /// <summary>
        /// Returns true if the specified data should be the default setting.
        /// </summary>
        public static bool UseDefaultSetting(LineSpacing data)
        {
            // A null instance counts as default. An instance counts as default only when standard
            // spacing is on and neither paragraph spacing is positive. For example, a factor of 2
            // with standard spacing on still returns true.
            if (data != null)
            {
                if (data.UseStandardLineSpacing && data.BeforeParagraphSpacing <= 0 && data.AfterParagraphSpacing <= 0)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }
    }
}
