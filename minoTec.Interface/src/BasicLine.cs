using System;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a basic line.
    /// </summary>
    public class BasicLine : IDataSettings, ICloneable, IDisposable
    {
        private BasicLineType _type;
        private double _thickness = 1.0;
        /// <summary>
        /// Each instance starts with its own color object, because CopyFrom and Reset change it in
        /// place.
        /// </summary>
        private SimpleColor _color = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
        private string _dash = "Solid";
        private double _dashOffset = 0.0;

        private BasicTrack _basicTrack;
        private MarkerData _marker;
        private bool _disposed;


        /// <summary>
        /// Gets or sets the actual thickness.
        /// </summary>
        public double Thickness
        {
            get { return _thickness; }
            set
            {
                _thickness = value;
                if (_thickness < 0)
                {
                    _thickness = 0.0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the dash label.
        /// </summary>
        public string Dash
        {
            get { return _dash; }
            set { _dash = value; }
        }

        public double DashOffset
        {
            get { return _dashOffset; }
            set { _dashOffset = value; }
        }

        /// <summary>
        /// Gets or sets the SimpleColor object of foreground color.
        /// </summary>
        public SimpleColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public BasicLineType BasicLineType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or sets the settings about railway track.
        /// </summary>
        public BasicTrack BasicTrack
        {
            get { return _basicTrack; }
            set { _basicTrack = value; }
        }

        /// <summary>
        /// Gets or sets the settings about marker.
        /// </summary>
        public MarkerData Marker
        {
            get { return _marker; }
            set { _marker = value; }
        }


        public BasicLine()
        {
            _basicTrack = new BasicTrack();
            _marker = new MarkerData();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~BasicLine()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_marker != null)
                    {
                        _marker.Dispose();
                        _marker = null;
                    }
                }

                _disposed = true;
            }
        }


        /// <summary>
        /// Set the data in place.
        /// </summary>
        /// <param name="cr"></param>
        public void SetData(Color cr)
        {
            _color = SimpleColor.FromDotNetColor(cr);
            _thickness = 1.0;
            _dashOffset = 0.0;
        }

        /// <summary>
        /// Calculate the actual thickness using specified factor.
        /// </summary>
        /// <param name="thicknessFactor"></param>
        /// <returns></returns>
        public double CalcActualThickness(double thicknessFactor)
        {
            return thicknessFactor * _thickness;
        }


        /// <summary>
        /// Make a copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BasicLine item = new BasicLine();
            item.CopyFrom(this);

            return item;
        }

        /// <summary>
        /// Copy contents from another object.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(IDataSettings data)
        {
            BasicLine item = data as BasicLine;
            if (item != null)
            {
                BasicLineType = item.BasicLineType;
                Thickness = item.Thickness;
                Color.CopyFrom(item.Color);
                Dash = item.Dash;
                DashOffset = item.DashOffset;
                BasicTrack.CopyFrom(item.BasicTrack);
                Marker.CopyFrom(item.Marker);
            }
        }

        public void Reset()
        {
            _thickness = 1.0;
            _color.SetRGBColor(Constants.DefaultForegroundColor);
            _dash = "Solid";
            _dashOffset = 0.0;
            _basicTrack.Reset();
            _marker.Reset();
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
