/*
 * Stores a corner radius and keeps it clamped between MinRadius and MaxRadius on every assignment.
 * CopyFrom, Clone and Reset all assign through the Radius property, so the clamp always applies.
 */
using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Settings of the round corners.
    /// </summary>
    public class RoundCornersSettings : IDataSettings, ICloneable
    {
        /// <summary>
        /// Upper bound for Radius. Any larger value is reduced to this on assignment.
        /// </summary>
        public const double MaxRadius = 100000000;

        public const double MinRadius = 0;

        private double _radius;

        #region properties

        /// <summary>
        /// Gets or sets the radius of the corners.
        /// </summary>
        public double Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
                // The value is stored first and then clamped in place in the field. For example, a
                // radius of -3 becomes 0.
                UtilValueRange.ClampDouble(ref _radius, MinRadius, MaxRadius);
            }
        }
        #endregion

        /// <summary>
        /// Accepts any IDataSettings but copies only from a RoundCornersSettings. Any other type,
        /// or null, is ignored.
        /// </summary>
        public void CopyFrom(IDataSettings data)
        {
            RoundCornersSettings src = data as RoundCornersSettings;
            if (src != null)
                Radius = src.Radius;
        }

        /// <summary>
        /// Returns a new instance that has the same radius.
        /// </summary>
        public object Clone()
        {
            RoundCornersSettings data = new RoundCornersSettings();
            data.CopyFrom(this);

            return data;
        }

        public void Reset()
        {
            Radius = 0;
        }
    }
}
