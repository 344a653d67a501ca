/*
 * Holds one outline as three point lists, at low, middle and high resolution, and returns the list
 * that matches a zoom factor. The lists are created once; SetPoints copies into them and
 * TranslatePoints shifts all three together. List references obtained earlier therefore stay
 * current unless a property setter replaces a list.
 */
using minoTec.Interface;
using minoTec.Utility;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Render
{
    internal class PointsInDifferentResolutions
    {
        private List<PointF> _lowResPoints;
        private List<PointF> _midResPoints;
        private List<PointF> _highResPoints;

        public List<PointF> LowResolutionPoints { get => _lowResPoints; set => _lowResPoints = value; }
        public List<PointF> MidResolutionPoints { get => _midResPoints; set => _midResPoints = value; }
        public List<PointF> HighResolutionPoints { get => _highResPoints; set => _highResPoints = value; }

        public PointsInDifferentResolutions()
        {
            _lowResPoints = new List<PointF>();
            _midResPoints = new List<PointF>();
            _highResPoints = new List<PointF>();
        }
        public void Clear()
        {
            _lowResPoints.Clear();
            _midResPoints.Clear();
            _highResPoints.Clear();
        }

        /// <summary>
        /// ResolutionResolver maps the zoom factor to a level, and any level other than Low or High
        /// selects the middle list. The stored list itself is returned, so a caller's changes to it
        /// affect this object.
        /// </summary>
        public List<PointF> GetPoints(double zoomFactor)
        {
            List<PointF> pts;
            ResolutionLevel resolution = ResolutionResolver.DetermineResolution(zoomFactor);
            switch (resolution)
            {
                case ResolutionLevel.Low:
                    pts = this.LowResolutionPoints;
                    break;
                case ResolutionLevel.High:
                    pts = this.HighResolutionPoints;
                    break;
                default:
                    pts = this.MidResolutionPoints;
                    break;
            }
            return pts;
        }
        public void SetPoints(ResolutionLevel resolution, List<PointF> pts)
        {
            List<PointF> cur;
            switch (resolution)
            {
                case ResolutionLevel.Low:
                    cur = this.LowResolutionPoints;
                    break;
                case ResolutionLevel.High:
                    cur = this.HighResolutionPoints;
                    break;
                default:
                    cur = this.MidResolutionPoints;
                    break;
            }
             
            // A null argument leaves the list untouched. Passing the stored list itself is
            // skipped, because clearing it first would empty the source before AddRange.
            if (pts != null && !ReferenceEquals(pts, cur))
            {
                cur.Clear();
                cur.AddRange(pts);
            }
        }

        /// <summary>
        /// All three lists shift by the same delta, so they keep describing the same outline.
        /// </summary>
        public void TranslatePoints(float xDelta, float yDelta)
        {
            UtilGraphic.TranslatePoints(_lowResPoints, xDelta, yDelta);
            UtilGraphic.TranslatePoints(_midResPoints, xDelta, yDelta);
            UtilGraphic.TranslatePoints(_highResPoints, xDelta, yDelta);

        }

    }
}
