namespace minoTec.Interface
{
    /// <summary>
    /// The stretch option for background image
    /// </summary>
    public class StretchSettings
    {
        private ImageStretchType _stretchType;
        /// <summary>
        /// Comparing with whole canvas, how to lay out image is important
        /// </summary>
        public ImageStretchType StretchType
        {
            get
            {
                return _stretchType;
            }
            set
            {
                _stretchType = value;
            }
        }

        private AlignType _alignType;
        /// <summary>
        /// How image aligns with canvas, used for 'None' type stretch
        /// </summary>
        public AlignType Align
        {
            get
            {
                return _alignType;
            }
            set
            {
                _alignType = value;
            }
        }

        /// <summary>
        /// Starts at 100 and is kept within 1..1000 by the setter.
        /// </summary>
        private double _zoomFactor = 100;
        /// <summary>
        /// The zoom factor of image lays out with canvas
        /// </summary>
        public double ZoomFactor
        {
            get
            {
                return _zoomFactor;
            }
            set
            {
                _zoomFactor = value;
                UtilValueRange.ClampDouble(ref _zoomFactor, 1, 1000);
            }
        }

        private Offset _offset;
        /// <summary>
        /// How image offsets with canvas, used for 'None' type stretch
        /// </summary>
        public Offset Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }

        /// <summary>
        /// Contruction, default values.
        /// </summary>
        public StretchSettings()
        {
            // Offset is never null after construction unless it is replaced through the setter.
            this._offset = new Offset();
        }

        /// <summary>
        /// Copy values from a source
        /// </summary>
        /// <param name="obj">source object</param>
        public void CopyFrom(StretchSettings obj)
        {
            if (obj != null)
            {
                // Fields are written directly without re-clamping; the source values already
                // passed through its own setters.
                _stretchType = obj.StretchType;
                _alignType = obj.Align;
                _zoomFactor = obj.ZoomFactor;
                // Copies into the existing Offset rather than sharing the source's instance, so
                // the two settings stay independent.
                _offset.CopyFrom(obj.Offset);
            }
        }
    }
}
