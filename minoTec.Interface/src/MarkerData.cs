using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a marker item.
    /// </summary>
    public class MarkerData : IDisposable
    {
        /// <summary>
        /// The minimum spacing between marker.
        /// </summary>
        public const double MinMarkerSpacing = 1;

        /// <summary>
        /// Reset restores 5 and 20; keep both places in step.
        /// </summary>
        private double _offset = 5;
        private double _spacing = 20;
        /// <summary>
        /// The marker owns this shape and disposes of it in ReleaseResource, AssignShape, CopyFrom
        /// and Reset.
        /// </summary>
        private IShape _shape;
        private bool _rotateWithLine;

        #region -- Properties --

        /// <summary>
        /// Setting this property does not dispose of the previous shape, unlike AssignShape.
        /// </summary>
        public IShape Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        public bool RotateWithLine
        {
            get { return _rotateWithLine; }
            set { _rotateWithLine = value; }
        }

        public double Spacing
        {
            get { return _spacing; }
            set
            {
                // Values below 1 are raised to 1, so 0.2 becomes 1.
                _spacing = value;
                if (_spacing < MinMarkerSpacing)
                    _spacing = MinMarkerSpacing;
            }
        }

        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        #endregion
        ~MarkerData()
        {
            this.Dispose(false);
        }

        private bool _disposed = false;

        /// <summary>
        /// The shape is released only on an explicit Dispose. From the finalizer it is left alone,
        /// because managed objects may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_shape != null)
                        ReleaseResource();
                }
                _disposed = true;
            }
        }

        public void CopyFrom(MarkerData data)
        {
            if (data != null)
            {
                this.RotateWithLine = data.RotateWithLine;
                this.Offset = data.Offset;
                this.Spacing = data.Spacing;
                // The current shape is disposed before the clone is taken, so a source without a
                // shape leaves this marker with none. The source shape is cloned rather than
                // shared, so that disposing one marker won't dispose the other's shape.
                ReleaseResource();
                if (data.Shape != null)
                {
                    this._shape = (IShape)data.Shape.Clone();
                }
            }
        }

        /// <summary>
        /// Resets this object to the default state.
        /// </summary>
        public void Reset()
        {
            this._rotateWithLine = false;
            this._offset = 5;
            this._spacing = 20;
            this.ReleaseResource();
        }

        /// <summary>
        /// Assigns the given shape to this marker, releasing the resource of the previous shape if necessary.
        /// </summary>
        /// <param name="shape"></param>
        public void AssignShape(IShape shape)
        {
            // The old shape is disposed even when the same instance is passed back in, so the
            // stored reference would then point to a disposed shape.
            this.ReleaseResource();
            this._shape = shape;
        }

        /// <summary>
        /// Releases the resource used by the associated shape.
        /// </summary>
        public void ReleaseResource()
        {
            if (this._shape != null)
            {
                this._shape.Dispose();
                this._shape = null;
            }
        }
        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
