using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the railway track data in a non-picture object.
    /// </summary>
    public class BasicTrack : IDataSettings, ICloneable
    {
        public const double MinTrackSpacing = 1.0;
        public const double MinTrackHeight = 0.0;

        private double _offset = 5.0;
        private double _height = 10.0;
        private double _spacing = 10.0;

        /// <summary>
        /// Gets or sets the track spacing.
        /// </summary>
        public double Spacing
        {
            get { return _spacing; }
            set
            {
                _spacing = value;
                if (_spacing < MinTrackSpacing)
                {
                    _spacing = MinTrackSpacing;
                }
            }
        }

        /// <summary>
        /// Gets or sets the track offset.
        /// </summary>
        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// Gets or sets the track height.
        /// </summary>
        public double Height
        {
            get { return _height; }
            set
            {
                _height = value;
                if (_height < MinTrackHeight)
                {
                    _height = 0;
                }
            }
        }


        /// <summary>
        /// Make a copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BasicTrack item = new BasicTrack();
            item.CopyFrom(this);

            return item;
        }

        /// <summary>
        /// Copy contents from another object.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(IDataSettings data)
        {
            BasicTrack item = data as BasicTrack;
            if (item != null)
            {
                Spacing = item.Spacing;
                Height = item.Height;
                Offset = item.Offset;
            }
        }

        public void Reset()
        {
            Spacing = 10.0;
            Height = 10.0;
            Offset = 5.0;
        }
    }
}
