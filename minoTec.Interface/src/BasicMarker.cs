using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the marker data in a non-picture object.
    /// </summary>
    public class BasicMarker : IDataSettings, ICloneable
    {
        public const double MinMarkerSpacing = 1.0;
        public const double MinMarkerHeight = 0.0;
        public const double MinMarkerWidth = 0.0;

        private double _offset = 5.0;
        private double _spacing = 20.0;


        /// <summary>
        /// Gets or sets the marker spacing.
        /// </summary>
        public double Spacing
        {
            get { return _spacing; }
            set
            {
                _spacing = value;
                if (_spacing < MinMarkerSpacing)
                {
                    _spacing = MinMarkerSpacing;
                }
            }
        }

        /// <summary>
        /// Gets or sets the marker offset.
        /// </summary>
        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }


        /// <summary>
        /// Make a copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BasicMarker item = new BasicMarker();
            item.CopyFrom(this);

            return item;
        }

        /// <summary>
        /// Copy contents from another object.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(IDataSettings data)
        {
            BasicMarker item = data as BasicMarker;
            if (item != null)
            {
                Spacing = item.Spacing;
                Offset = item.Offset;
            }
        }

        public void Reset()
        {
            Spacing = 20.0;
            Offset = 5.0;
        }

        /// <summary>
        /// Apply the factor value to the data and return the new data object.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="factor"></param>
        /// <returns></returns>
        public static BasicMarker ApplyFactor(BasicMarker data, double factor)
        {
            BasicMarker item = new BasicMarker();
            item.CopyFrom(data);
            item.Offset = item.Offset * factor;
            item.Spacing = item.Spacing * factor;

            return item;
        }
    }
}
