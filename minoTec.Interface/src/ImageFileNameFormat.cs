/*
 * Holds the rules for automatic image file names: prefix, appendix, naming type, digit count,
 * leading zeros, image type and JPEG quality, plus a running number counter. The counter is
 * guarded by _objSync, so GetAutoNumber can hand out values to several threads. The setter resets
 * the counter to 0 whenever it exceeds the largest number that fits in AutoNumberDigits digits.
 * Reset restores the constructor defaults by writing fields directly.
 */
namespace minoTec.Interface
{
    public class ImageFileNameFormat
    {
        public const string DefaultFilePrefix = "Image";
        public const string DefaultFileAppendix = "";//no appendix

        private string _prefix;
        private string _appendix;
        private AutoFileNameType _autoFileNameType;
        private int _autoNumberDigits;
        private ulong _autoNumberCounter;
        private bool _numberWithLeadingZeros;
        private ImageType _imageType;
        private int _jpegQuality;

        //use for locking
        private object _objSync = new object();

        //constructor
        public ImageFileNameFormat()
        {
            _prefix = DefaultFilePrefix;
            _appendix = DefaultFileAppendix;
            //auto file name type
            _autoFileNameType = AutoFileNameType.AutoNumber;
            //auto number digits
            _autoNumberDigits = 5;
            _imageType = ImageType.Ipdx;
            _autoNumberCounter = 0;
            _numberWithLeadingZeros = false;

            _jpegQuality = 95;
        }
        
        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public string Appendix
        {
            get { return _appendix; }
            set { _appendix = value; }
        }

        public AutoFileNameType AutoFileNameType
        {
            get { return _autoFileNameType; }
            set { _autoFileNameType = value; }
        }

        public int AutoNumberDigits
        {
            get { return _autoNumberDigits; }
            set
            {
                _autoNumberDigits = value;
                // The digit count goes to UtilValueRange.ClampInt with bounds 3 and 12, and the
                // counter is checked afterwards, because fewer digits lower MaxAutoNumber.
                UtilValueRange.ClampInt(ref _autoNumberDigits, 3, 12);
                InvalidateAutoNumberCounter();//recheck counter
            }
        }

        public bool NumberWithLeadingZeros
        {
            get { return _numberWithLeadingZeros; }
            set { _numberWithLeadingZeros = value; }
        }

        public ImageType ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }

        public int JPEGQuality
        {
            get { return _jpegQuality; }
            set
            {
                this._jpegQuality = value;
                // Passed to UtilValueRange.ClampInt with bounds 0 and 100.
                UtilValueRange.ClampInt(ref this._jpegQuality, 0, 100);
            }
        }

        //auto number counter
        public ulong AutoNumberCounter
        {
            get
            {
                ulong n = 0;
                lock (_objSync)
                {
                    n = _autoNumberCounter;
                }

                return n;
            }

            set
            {
                lock (_objSync)
                {
                    _autoNumberCounter = value;
                    // A value above MaxAutoNumber is replaced by 0, e.g. with 5 digits, setting
                    // 100000 stores 0.
                    InvalidateAutoNumberCounter();
                }
            }
        }

        //max auto number
        public ulong MaxAutoNumber
        {
            get
            {
                // Computes 10 to the power of the digit count, minus 1, e.g. 5 digits give 99999;
                // 12 digits give 999999999999, well within ulong.
                ulong n = 1;
                int x = AutoNumberDigits;
                for (int i = 0; i < x; i++)
                {
                    n *= 10;
                }

                n -= 1;
                return n;
            }
        }

        //auto number increase
        public void IncreaseAutoNumberCounter()
        {
            lock (_objSync)
            {
                // The read and the write go through the property, so stepping past MaxAutoNumber
                // wraps to 0, e.g. 99999 becomes 0 with 5 digits.
                this.AutoNumberCounter++;
            }
        }

        public void CopyFrom(ImageFileNameFormat data)
        {
            if (data != null)
            {
                this.Prefix = data.Prefix;
                this.Appendix = data.Appendix;
                this.AutoFileNameType = data.AutoFileNameType;
                // Digits are copied before the counter, so the counter's range check uses the
                // copied digit count.
                this.AutoNumberDigits = data.AutoNumberDigits;
                this.AutoNumberCounter = data.AutoNumberCounter;
                this.NumberWithLeadingZeros = data.NumberWithLeadingZeros;
                this.ImageType = data.ImageType;
                this.JPEGQuality = data.JPEGQuality;
            }
        }

        public void Reset()
        {
            //reset file name
            _prefix = DefaultFilePrefix;
            _appendix = DefaultFileAppendix;

            _autoFileNameType = AutoFileNameType.AutoNumber;
            _autoNumberDigits = 5;
            _numberWithLeadingZeros = false;
            _imageType = ImageType.Ipdx;
            // Only the counter is written under the lock; the other fields are plain assignments.
            lock (_objSync)
            {
                _autoNumberCounter = 0;
            }

            _jpegQuality = 95;
        }

        //get auto number
        public ulong GetAutoNumber()
        {
            ulong n = 0;

            // Returns the current counter and advances it by one in a single locked step, so
            // concurrent callers get different numbers; the first call after construction returns
            // 0.
            lock (_objSync)
            {
                n = _autoNumberCounter;

                _autoNumberCounter++;

                return n;
            }
        }

        //invalidate the auto counter
        private void InvalidateAutoNumberCounter()
        {
            lock (_objSync)
            {
                if (_autoNumberCounter > this.MaxAutoNumber)
                {
                    _autoNumberCounter = 0;//reset
                }
            }
        }
    }
}
