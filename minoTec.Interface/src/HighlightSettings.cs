/*
 * Holds a highlight color and an invert-colors flag, implementing IDataSettings copy and reset
 * plus ICloneable. The members are virtual so derived settings can add their own fields.
 */
using System;

namespace minoTec.Interface
{
    //the highlight settings
    public class HighlightSettings : IDataSettings, ICloneable
    {
        /// <summary>
        /// Starts from Constants.DefaultHighlighterColor, the same color that Reset restores.
        /// </summary>
        private SimpleColor _highlightColor = SimpleColor.FromDotNetColor(Constants.DefaultHighlighterColor);
        private bool _invertColors;

        //the highlight color
        public SimpleColor HighlightColor
        {
            get { return _highlightColor; }
            set { this._highlightColor = value; }
        }

        public bool InvertColors
        {
            get { return _invertColors; }
            set { _invertColors = value; }
        }

        #region IDataSettings members

        public virtual void CopyFrom(IDataSettings data)
        {
            // Data that is null or not a HighlightSettings leaves this object unchanged.
            HighlightSettings settings = data as HighlightSettings;
            if (settings != null)
            {
                // Copies into this object's own color instance rather than taking data's instance.
                this.HighlightColor.CopyFrom(settings.HighlightColor);
                this.InvertColors = settings.InvertColors;
            }
        }

        public virtual void Reset()
        {
            _highlightColor.SetColor(Constants.DefaultHighlighterColor);
            _invertColors = false;
        }

        #endregion

        #region ICloneable members

        public virtual object Clone()
        {
            // The clone is a new default instance overwritten by CopyFrom.
            HighlightSettings item = new HighlightSettings();
            item.CopyFrom(this);
            return item;
        }

        #endregion
    }
}
