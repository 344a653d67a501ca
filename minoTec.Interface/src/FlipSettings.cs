/*
 * Keeps horizontal and vertical flip flags and turns them into a single FlipResult. ApplyFlip
 * toggles one flag per call, so applying the same operation twice undoes it, and GetFlipResult
 * then reports the combined state. Init and Reset both clear the two flags. Equals compares only
 * the two flags, so two distinct objects with the same flags are equal.
 */
namespace minoTec.Interface
{
    public class FlipSettings
    {
        private bool _verticalFlip;

        private bool _horizontalFlip;

        #region Properties

        public bool HorizontalFlip
        {
            get { return _horizontalFlip; }
            set { _horizontalFlip = value; }
        }

        public bool VerticalFlip
        {
            get { return _verticalFlip; }
            set { _verticalFlip = value; }
        }

        public bool HasFlip
        {
            // True when at least one flag is set, which matches GetFlipResult returning anything
            // other than FlipResult.None.
            get { return (_horizontalFlip == true || _verticalFlip == true) ? true : false; }
        }

        #endregion

        public void CopyFrom(FlipSettings data)
        {
            if (data != null)
            {
                _horizontalFlip = data.HorizontalFlip;
                _verticalFlip = data.VerticalFlip;
            }
        }

        public void Init()
        {
            _horizontalFlip = false;
            _verticalFlip = false;
        }

        public void Reset()
        {
            _horizontalFlip = false;
            _verticalFlip = false;
        }

        /// <summary>
        /// Returns the flip result based on current horizontal and vertical settings.
        /// </summary>
        /// <returns></returns>
        public FlipResult GetFlipResult()
        {
            FlipResult result = FlipResult.None;
            // Both flags are tested first, so with both set the result is FlipXY rather than
            // FlipX. With neither flag set, None is kept.
            if (_horizontalFlip == true && _verticalFlip == true)
            {
                result = FlipResult.FlipXY;
            }
            else if (_horizontalFlip == true)
            {
                result = FlipResult.FlipX;
            }
            else if (_verticalFlip == true)
            {
                result = FlipResult.FlipY;
            }

            return result;
        }

        /// <summary>
        /// Apply the specified flip operation to the underlying settings.
        /// </summary>
        /// <param name="operation"></param>
        public void ApplyFlip(FlipOperation operation)
        {
            // Any other operation value leaves both flags unchanged. Example: VerticalFlip applied
            // when only the horizontal flag is set gives both flags set, so GetFlipResult returns
            // FlipXY.
            switch (operation)
            {	
                case FlipOperation.HorizontalFlip:
                    _horizontalFlip = !_horizontalFlip;
                    break;

                case FlipOperation.VerticalFlip:
                    _verticalFlip = !_verticalFlip;
                    break;
            }
        }

        /// <summary>
        /// Verifies if both settings are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            FlipSettings settings = obj as FlipSettings;

            // A null or non-FlipSettings argument makes the cast null, so both cases return false
            // here before any flag is read.
            if (settings == null)
            {
                return false;
            }
            if (object.ReferenceEquals(obj, this) == true)
            {
                return true;
            }
            if (_horizontalFlip != settings.HorizontalFlip)
            {
                return false;
            }
            if (_verticalFlip != settings.VerticalFlip)
            {
                return false;
            }
            return true;
        }
    }
}
