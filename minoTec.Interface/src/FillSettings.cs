/*
 * Describes how a closed shape is filled. FillType selects the mode, while the color and the
 * embedded image, gradient and current-image settings are all kept side by side, so switching type
 * does not lose the other data. The sub-objects are created once in the constructor. CopyFrom
 * copies into them, Reset clears them, and Clone builds a fresh instance and fills it through
 * CopyFrom.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public class FillSettings : IDataSettings
    {
        /// <summary>
        /// Reset rebuilds this default from the same constant, so the constructor default and the
        /// reset value match.
        /// </summary>
        protected SimpleColor _color = SimpleColor.FromRGB(Constants.DefaultFillColor);

        protected FillType _fillType = FillType.Color;
        protected EmbeddedImage _embeddedImage;
        protected GradientSettings _gradient;
        protected FillWithCurrentImageSettings _fillWithCurrentImage;
        
        #region Properties

        public SimpleColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public FillType FillType
        {
            get { return _fillType; }
            set { _fillType = value; }
        }

        public EmbeddedImage EmbeddedImage
        {
            get { return _embeddedImage; }
            set { _embeddedImage = value; }
        }

        public GradientSettings GradientSettings
        {
            get { return _gradient; }
            set { _gradient = value; }
        }

        public FillWithCurrentImageSettings FillWithCurrentImageSettings
        {
            get { return _fillWithCurrentImage; }
            set { _fillWithCurrentImage = value; }
        }

        #endregion

        #region Constructors

        public FillSettings()
        {
            // Only the property setters replace these three objects. CopyFrom and Reset therefore
            // call into them without null checks.
            _embeddedImage = new EmbeddedImage();
            _gradient = new GradientSettings();
            _fillWithCurrentImage = new FillWithCurrentImageSettings();
        }

        #endregion

        /// <summary>
        /// Set the current color.
        /// </summary>
        /// <param name="alpha"></param>
        /// <param name="crData"></param>
        public void SetData(int alpha, ColorData crData)
        {
            // Without a color, the fill type becomes None and the stored color is left as it was.
            // Switching back to Color later restores it.
            if (crData.HasColor == true)
            {
                _color = SimpleColor.FromDotNetColor(crData.Color);
                // The caller's alpha replaces the one converted from crData.Color. The cast to
                // byte keeps its meaning only for 0 to 255.
                _color.Alpha = (byte)alpha;
                _fillType = FillType.Color;
            }
            else
            {
                _fillType = FillType.None;
            }
        }

        /// <summary>
        /// Sets the color.
        /// </summary>
        /// <param name="cr"></param>
        public void SetData(Color cr)
        {
            // Unlike the other overload, this one always selects a solid color fill and does not
            // override the alpha.
            _fillType = FillType.Color;
            _color = SimpleColor.FromDotNetColor(cr);
        }

        #region IDataSettings Members

        public virtual object Clone()
        {
            // Clone always builds a base FillSettings and relies on CopyFrom for every field, so a
            // new field must be copied there to survive cloning.
            FillSettings newItem = new FillSettings();
            newItem.CopyFrom(this);
            return newItem;
        }

        public virtual void CopyFrom(IDataSettings data)
        {
            FillSettings fill = data as FillSettings;
            if (fill != null)
            {
                // The color and the three sub-objects are filled through their own CopyFrom rather
                // than taking the source's objects. A source that is not a FillSettings, null
                // included, changes nothing.
                _color.CopyFrom(fill.Color);

                _fillType = fill.FillType;
                _embeddedImage.CopyFrom(fill.EmbeddedImage);
                _gradient.CopyFrom(fill.GradientSettings);
                _fillWithCurrentImage.CopyFrom(fill.FillWithCurrentImageSettings);
            }
        }

        public virtual void Reset()
        {
            _color = SimpleColor.FromRGB(Constants.DefaultFillColor);

            _fillType = FillType.Color;

            _embeddedImage.Clear();
            _gradient.Reset();
            _fillWithCurrentImage.Reset();
        }

        #endregion
    }
}
