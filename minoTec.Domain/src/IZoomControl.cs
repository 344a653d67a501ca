/*
 * Zoom contract: reads the current factor as a double, or sets it to a given factor or to full
 * extent.
 */
using System;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    public interface IZoomControl
    {
        #region Methods

        double GetCurrentZoomFactor();

        void ZoomToFullExtent();

        void ZoomTo(Double factor);
        #endregion
    }
}
