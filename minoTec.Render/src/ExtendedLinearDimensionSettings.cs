/*
 * Adds start and end arrowheads to LinearDimensionSettings and keeps them in step with the base
 * settings on copy, reset and clone.
 */
using minoTec.Interface;
using minoTec.Utility; 

namespace minoTec.Render
{
    public class ExtendedLinearDimensionSettings : LinearDimensionSettings
    {
        #region Construction/Destruction
        
        public ExtendedLinearDimensionSettings()
        {
            _startArrow = new LineArrowHead();
            _endArrow = new LineArrowHead();
        }
        #endregion

        #region Properties
        public LineArrowHead StartArrow
        {
            get { return _startArrow; }
            set { _startArrow = value; }
        }
        public LineArrowHead EndArrow
        {
            get { return _endArrow; }
            set { _endArrow = value; }
        }
         #endregion

        #region Exposed Methods
        /// <summary>
        /// Base values are always copied. The arrowheads are copied only when data is also an
        /// ExtendedLinearDimensionSettings, and they are copied into the existing LineArrowHead
        /// objects rather than by taking data's references.
        /// </summary>
        public override void CopyFrom(IDataSettings data)
        {
            base.CopyFrom(data);

            ExtendedLinearDimensionSettings derivedData = data as ExtendedLinearDimensionSettings;
            if (derivedData != null)
            {
                this.StartArrow.CopyFrom(derivedData.StartArrow);
                this.EndArrow.CopyFrom(derivedData.EndArrow);
            }
        }
        public override void Reset()
        {
            base.Reset();

            this._startArrow.Reset();
            this._endArrow.Reset();
        }
        /// <summary>
        /// The clone gets its own arrowheads from its constructor and fills them through CopyFrom,
        /// so it shares no LineArrowHead with this object.
        /// </summary>
        public override object Clone()
        {
            ExtendedLinearDimensionSettings cloned = new ExtendedLinearDimensionSettings();
            cloned.CopyFrom(this);

            return cloned;
        }
        #endregion

        #region Data
        private LineArrowHead _startArrow, _endArrow;
        #endregion
    }
}
