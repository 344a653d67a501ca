using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
	/// <summary>
	/// Round corner path manager
	/// </summary>
	public class RoundCornersManager
	{
        /// <summary>
        /// Round corner lines
        /// </summary>
        private RoundCornerLines _roundCornerLines = null;

        /// <summary>
        /// Low resolution points
        /// </summary>
        public List<PointF> LowResolutionPoints
        {
            get { return _roundCornerLines.LowResolutionPoints; }
        }

        /// <summary>
        /// Medium resolution points
        /// </summary>
        public List<PointF> MidResolutionPoints
        {
            get { return _roundCornerLines.MidResolutionPoints; }
        }

        /// <summary>
        /// High resolution points
        /// </summary>
        public List<PointF> HighResolutionPoints
        {
            get { return _roundCornerLines.HighResolutionPoints; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RoundCornersManager()
		{
            _roundCornerLines = new RoundCornerLines();
		}

		/// <summary>
		/// Update points
		/// </summary>
		/// <param name="pts"></param>
		/// <param name="settings"></param>
		/// <param name="closed"></param>
		public void UpdatePoints( List<PointF> pts, RoundCornersSettings settings,  bool closed=false)
		{
			// Clears first so a null setting or zero radius leaves all three lists empty rather
			// than stale.
			this.Clear();
			if (settings != null && settings.Radius > 0 )
			{
                // Passes the closed flag through so the outline can join back to its first point.
                _roundCornerLines.UpdatePoints(pts, settings.Radius, closed);
			}
		}

		/// <summary>
		/// Clear
		/// </summary>
		public void Clear()
		{
            _roundCornerLines.HighResolutionPoints.Clear();
            _roundCornerLines.MidResolutionPoints.Clear();
            _roundCornerLines.LowResolutionPoints.Clear();
        }

		/// <summary>
		/// Copy from 
		/// </summary>
		/// <param name="data"></param>
		public void CopyFrom( RoundCornersManager data)
		{
			// Clearing first means copying from itself would empty both sides before the appends
			// run.
			Clear();
            if (data != null)
            {
                // The getters return the live lists of the inner lines object, so these appends
                // fill this manager's own storage.
                LowResolutionPoints.AddRange(data.LowResolutionPoints);
                MidResolutionPoints.AddRange(data.MidResolutionPoints);
                HighResolutionPoints.AddRange(data.HighResolutionPoints);
            }
		}
		/// <summary>
		/// Return points
		/// </summary>
		/// <param name="zoomFactor"></param>
		/// <returns></returns>
		public List<PointF> GetPoints(double zoomFactor)
		{
			// Zero or negative zoom is treated as invalid and falls back to medium resolution.
			if ( zoomFactor <= 0)
			{
                // The returned list is the live internal list, so callers that change it change
                // this manager.
                return MidResolutionPoints;
			}

			// At 3x or more the high resolution set is used; for example zoom 4 gives high points.
			if ( zoomFactor >= 3)
			{
                return HighResolutionPoints;
			}
			// Between 0 and 0.3 inclusive the low set is used; 0.5 falls through to medium.
			if ( zoomFactor <= 0.3)
			{
                return LowResolutionPoints;
			}
            return MidResolutionPoints;
		}

		/// <summary>
		/// Return points
		/// </summary>
		/// <param name="resolution"></param>
		/// <returns></returns>
		public List<PointF> GetPoints(ResolutionLevel resolution)
		{
            // Unlike the zoom overload, this returns a fresh copy, so callers may change it
            // freely.
            var pts = new List<PointF>();
			
			switch(resolution)
			{
			    case ResolutionLevel.Low:
                    pts.AddRange(LowResolutionPoints);
				    break;
			    case ResolutionLevel.High:
                    pts.AddRange(HighResolutionPoints);
				    break;
			    // Any level other than Low or High, including Medium, gives the medium set.
			    default:
                    pts.AddRange(MidResolutionPoints);
				    break;
			}
			
			return pts;
		}
	}
}
