/*
 * Describes one watermark: placement data, shape data, a name, enabled and valid flags, and a
 * cached rendered bitmap held in a WatermarkBitmap for quick redraws. The constructor creates all
 * three parts, and CopyFrom and Init act on those existing parts rather than replacing them. The
 * cached bitmap is never copied: CopyFrom, and so Clone, drops it, and Init releases it too, so it
 * must be supplied again through UpdateBitmap. Dispose releases the shape data and the cached
 * bitmap and clears both references.
 */
using System;
using System.Drawing;

namespace minoTec.Interface
{
    public class WatermarkInfo : IDisposable, ICloneable
    {
        #region Fields

        private WatermarkPositionInfo _positionInfo; // size, exclusion, wrap, ...
        private WatermarkShapeInfo _shapeInfo; // shape
        private WatermarkBitmap _intermediateBitmap; // pre-rendered bitmap for quick redraw

        private string _name;
        private bool _isEnabled;
        private bool _isValid;

        private bool _disposed = false;
        #endregion

        #region Properties

        public WatermarkPositionInfo PositionInfo
        {
            get { return _positionInfo; }
            set { _positionInfo = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        // Have to keep the track of data used to make the currently generated shape to improve performance.
        // This caused by generation of shape data at time of nearly each redraw, even though shape,
        // itself, doesn't get updated so often. Data related comparison and processing for the shape
        // generation get expensive as watermark is activated!
        public WatermarkShapeInfo ShapeInfo
        {
            get { return _shapeInfo; }
            set { _shapeInfo = value; }
        }

        /// <summary>
        /// True only when shape info exists and already holds a generated Shape.
        /// </summary>
        public bool HasShapeData
        {
            get
            {
                if (_shapeInfo != null)
                {
                    return _shapeInfo.Shape != null;
                }
                else return false;
            }
        }


        public WatermarkBitmap IntermediateBitmapData
        {
            get { return _intermediateBitmap; }
        }
        /// <summary>
        /// Reads the cache through _intermediateBitmap, which the constructor creates and only
        /// Dispose clears, so this is meant for use before disposal.
        /// </summary>
        public bool HasWatermarkBitmap
        {
            get { return _intermediateBitmap.Bitmap != null; }
        }
        #endregion

        #region Constructor

        public WatermarkInfo()
        {
            _positionInfo = new WatermarkPositionInfo();

            _shapeInfo = new WatermarkShapeInfo();
            _intermediateBitmap = new WatermarkBitmap();

            _name = "";
            _isValid = false;
            _isEnabled = false;

        }

        ~WatermarkInfo()
        {
            Dispose(false);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Disposes the owned parts only on an explicit Dispose; a finalizer call just marks the
        /// object as disposed. Position info is not disposed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;


            if (disposing)
            {
                if (_shapeInfo != null)
                {
                    _shapeInfo.Dispose();
                    _shapeInfo = null;
                }
                if (_intermediateBitmap != null)
                {
                    _intermediateBitmap.Dispose();
                    _intermediateBitmap = null;
                }
            }

            _disposed = true;
        }
        /// <summary>
        /// Copies the name, flags, position and shape into the existing parts, then releases this
        /// object's cached bitmap instead of taking the source's, so the two never share a Bitmap.
        /// A null source changes nothing.
        /// </summary>
        public void CopyFrom(WatermarkInfo data)
        {
            if (data != null)
            {
                _name = data.Name;
                _isEnabled = data.IsEnabled;
                _isValid = data.IsValid;

                _positionInfo.CopyFrom(data.PositionInfo);

                _shapeInfo.CopyFrom(data.ShapeInfo);

                _intermediateBitmap.ReleaseResource();
            }
        }

        /// <summary>
        /// Returns to the freshly constructed state: the parts are reinitialized in place, the
        /// cache is released, the name is empty and both flags are false.
        /// </summary>
        public void Init()
        {
            _positionInfo.Init();

            _shapeInfo.Init();
          
            _intermediateBitmap.ReleaseResource();

            _name = "";
            _isEnabled = false;
            _isValid = false;
        }

        /// <summary>
        /// Ownership of bmp passes to the cached WatermarkBitmap, which disposes its previous
        /// bitmap first.
        /// </summary>
        public void UpdateBitmap(Bitmap bmp, int leftMargin, int topMargin)
        {
            _intermediateBitmap.SetData(bmp, leftMargin, topMargin);
        }

        /// <summary>
        /// Returns the name, so the object is shown by its name wherever ToString is used.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }


        #endregion

        #region Interface Functions
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

         /// <summary>
         /// The clone starts with no cached bitmap, because CopyFrom releases it; call UpdateBitmap
         /// on the clone before drawing from its cache.
         /// </summary>
         public object Clone()
        {
            WatermarkInfo clone = new WatermarkInfo();
            clone.CopyFrom(this);

            return clone;
        }
        #endregion
    }
}
