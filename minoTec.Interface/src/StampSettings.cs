using System;

namespace minoTec.Interface
{
    /// <summary>
    /// The data settings of a stamp
    /// </summary>
    public class StampSettings : IDisposable
    {
        /// <summary>
        /// Lowest value
        /// </summary>
        public const double MinSize = 4.0;
        /// <summary>
        /// Highest value
        /// </summary>
        public const double MaxSize = 100000.0;
        /// <summary>
        /// Default, or legacy value
        /// </summary>
        public const double DefaultSize = 36.0;
        /// <summary>
        /// Default shape type of stamp
        /// </summary>
        public const StampShapeType DefaultShapeType = StampShapeType.Circle;

        #region Member Data

        /// <summary>
        /// Shape of stamp to draw with
        /// </summary>
        protected IShape _shape;
        /// <summary>
        /// Rotation, degree value
        /// </summary>
        protected double _rotation;
        /// <summary>
        /// If the width and height is fixed as the same value.
        /// </summary>
        protected bool _isSizeLinked;
        /// <summary>
        /// The shape type of the sample shape
        /// </summary>
        protected StampShapeType _shapeType;
        /// <summary>
        /// Style properties
        /// </summary>
        protected ShapeProperties _shapeProperties;
        /// <summary>
        /// If has been disposed
        /// </summary>
        protected bool _disposed;

        /// <summary>
        /// Field initializers give 36 by 36 before any setter runs; the setters clamp to 4..100000.
        /// </summary>
        protected double _width = DefaultSize;
        /// <summary>
        /// Width of border box
        /// </summary>
        public double Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                UtilValueRange.ClampDouble(ref _width, MinSize, MaxSize);
            }
        }

        protected double _height = DefaultSize;
        /// <summary>
        /// Height of border box
        /// </summary>
        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                UtilValueRange.ClampDouble(ref _height, MinSize, MaxSize);
            }
        }

        /// <summary>
        /// If the width and height is fixed as the same value.
        /// </summary>
        public bool IsSizeLinked
        {
            get
            {
                return _isSizeLinked;
            }
            set
            {
                // Setting this does not resize anything. CheckLinkedSize must be called to make
                // width and height equal.
                _isSizeLinked = value;
            }
        }

        /// <summary>
        /// Rotation angle, degree type
        /// </summary>
        public double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
                UtilValueRange.ClampAngle(ref _rotation);
            }
        }

        /// <summary>
        /// The shape type of the sample shape
        /// </summary>
        public StampShapeType ShapeType 
        { 
            get 
            {
                return _shapeType;
            }
            set
            {
                _shapeType = value;
            }
        }

        /// <summary>
        /// Shape of stamp to draw with
        /// </summary>
        public IShape Shape
        {
            get
            {
                return _shape;
            }
            set
            {
                // The previous shape is disposed before the new one is stored, so it must not be
                // used afterwards. Assigning the current shape again disposes it and then stores
                // the disposed object.
                this.ReleaseResources();
                _shape = value;
            }
        }

        /// <summary>
        /// Style properties
        /// </summary>
        public ShapeProperties ShapeProperties 
        {
            get
            {
                return _shapeProperties;
            }
            set
            {
                _shapeProperties = value;
            }
        }

        #endregion

        #region Construction and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public StampSettings()
        {
            // ShapeProperties must exist before InitShapeProperties writes into it. The shape
            // itself starts null.
            this._shapeProperties = new ShapeProperties();
            this.InitShapeProperties();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~StampSettings()
        {
            this.Dispose(false);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// To dispose all outside references.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Only an explicit Dispose releases the shape. The finalizer passes false and
                // leaves managed objects alone.
                if (disposing)
                {
                    this.ReleaseResources();
                }
                // Later calls do nothing.
                _disposed = true;
            }
        }

        /// <summary>
        /// Resets the instance to default values.
        /// </summary>
        public virtual void Reset()
        {
            // The setters are used so size and rotation go through their clamps. The shape is
            // released last, which leaves Shape null.
            this.Width = DefaultSize;
            this.Height = DefaultSize;
            this.Rotation = 0.0;
            this.IsSizeLinked = false;
            this.ShapeType = DefaultShapeType;
            this.InitShapeProperties();
            this.ReleaseResources();
        }

        public void CheckLinkedSize()
        {
            if (this._isSizeLinked)
            {
                // The smaller side wins, so 50 by 80 becomes 50 by 50.
                double size = Math.Min(this.Width, this.Height);
                this.Width = size;
                this.Height = size;
            }
        }

        /// <summary>
        /// To release the outside resource references.
        /// </summary>
        protected void ReleaseResources()
        {
            if (this._shape != null)
            {
                this._shape.Dispose();
                // Set to null so a later release from Reset, the Shape setter or Dispose does not
                // dispose it twice.
                this._shape = null;
            }
        }

        /// <summary>
        /// Initializes the shape properties with default values.
        /// </summary>
        protected void InitShapeProperties()
        {
            // Reset runs first, so anything not set below falls back to the ShapeProperties
            // defaults.
            this.ShapeProperties.Reset();

            // fill
            FillSettings fill = this.ShapeProperties.StyleSettings.FillSettings;
            fill.FillType = FillType.Color;
            // The three-byte SetColor also forces alpha to opaque.
            fill.Color.SetColor(2, 178, 238);

            // outline
            OutlineSettings outline = this.ShapeProperties.StyleSettings.LineSettings;
            outline.OutlineType = OutlineType.Color;
            outline.Color.SetColor(0, 0, 0);
            outline.Thickness = 0.0;

            // font
            FontSettings font = this.ShapeProperties.StyleSettings.FontSettings;
            font.Name = "Arial"; 
            font.Size = 23.0f;
            font.FontStyle = System.Drawing.FontStyle.Regular;
            font.Color.SetColor(255, 255, 255);

            // glow
            this.ShapeProperties.StyleSettings.EffectSettings.GlowSettings.UseGlow = false;

            // shadow
            this.ShapeProperties.StyleSettings.EffectSettings.ShadowSettings.UseShadow = false;

            // text block
            BlockText blockText = this.ShapeProperties.BlockText;
            blockText.HorizontalAlign = TextHorizontalAlign.Center;
            blockText.VerticalAlign = TextVerticalAlign.Middle;
            blockText.Margin.Set(1.0f, 2.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Releases all used resources of current instance of the StampSettings class
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer is no longer needed once resources are released.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
