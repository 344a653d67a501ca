/*
 * Holds the user-editable options for drawing a scale bar: unit, bar and line style, line end
 * caps, label position, bar thickness and tic count. The constructor, Init and Reset all apply the
 * same defaults. The setters for thickness and tic count clamp out-of-range input, so the values
 * read back are always in range. CopyFrom and Clone move every option between instances, and the
 * text position is copied into the receiver's own TextPosition object rather than shared.
 */
using System;
using minoTec.Interface;

namespace minoTec.Render
{
	/// <summary>
	/// Scale bar settings 
	/// </summary>
	public class ScaleBarSettings:IDataSettings, ICloneable
	{
		/// <summary>
		/// Unit identifier
		/// </summary>
        private string _unitID=null;

        /// <summary>
        /// The setter stores any string, including null, without checking it against the known
        /// units. ScaleBarHelper.CheckScaleBarUnit is what replaces an ID that no longer exists.
        /// </summary>
        public string UnitID
        {
            get { return this._unitID; }
            set
            {
                this._unitID = value;
               
            }
        }

        /// <summary> 
        /// scale bar style
        /// </summary>

        private ScaleBarStyle _style;

        public ScaleBarStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
            }
        }

        /// <summary>
        /// Scale line style
        /// </summary>
        private ScaleLineStyle _scaleLineStyle;
        public ScaleLineStyle ScaleLineStyle
        { 
            get => _scaleLineStyle;   
            set => _scaleLineStyle = value;
        }

        /// <summary>
        /// Scale line end cap
        /// </summary>
        private ScaleLineEnding _scaleLineEnding;

        public ScaleLineEnding ScaleLineEnding
        {
            get => _scaleLineEnding;
            set => _scaleLineEnding = value;
        }

        /// <summary>
        /// Text position
        /// </summary>
        private TextPosition _textPosition;

		public TextPosition TextPosition
		{
            get => _textPosition;
			set => _textPosition = value;			
		}


		/// <summary>
		/// Bar height in physical measurement unit
		/// </summary>
		private double _barHeight;

        /// <summary>
        /// Backed by _barHeight. Negative input is clamped to zero, so setting -2 reads back as 0.
        /// </summary>
        public double BarThickness
        {
            get { return _barHeight; }
            set
            {
                _barHeight=value;
                if (_barHeight < 0)
                {
                    _barHeight = 0;
                }
            }
        }

        /// <summary>
        /// Tic number
        /// </summary>
        private int _barTicNumber;

        /// <summary>
        /// Values below one become one, so 0 or -3 read back as 1, which keeps at least one tic.
        /// </summary>
        public int BarTicNumber
        {
            get { return _barTicNumber; }
            set
            {
                _barTicNumber = value;
                if (_barTicNumber < 1)
                {
                    _barTicNumber = 1;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ScaleBarSettings()
		{
            _unitID = "Meter";
            _style = ScaleBarStyle.ScaleLine;
            _scaleLineStyle = ScaleLineStyle.Mid;
            _scaleLineEnding = ScaleLineEnding.Both;
            // The TextPosition object must exist before ConfigDefaultTextPosition writes into it.
            // Init and Reset skip this step and reset the existing object in place.
            _textPosition = new TextPosition();
            ConfigDefaultTextPosition();
            _barHeight = Constants.DefaultScaleBarHeight;
            _barTicNumber = 1;
        }

        /// <summary>
        /// Restores the same defaults as the constructor without replacing the TextPosition
        /// instance, so anything holding that object sees the reset values.
        /// </summary>
        public void Init()
        {
            _unitID = "Meter";
            _style = ScaleBarStyle.ScaleLine;
            _scaleLineStyle = ScaleLineStyle.Mid;
            _scaleLineEnding = ScaleLineEnding.Both;
            ConfigDefaultTextPosition();
            _barHeight = Constants.DefaultScaleBarHeight;
            _barTicNumber = 1;
        }
        /// <summary>
        /// Does exactly what Init does.
        /// </summary>
        public void Reset()
        {
            _unitID = "Meter";
            _style = ScaleBarStyle.ScaleLine;
            _scaleLineStyle = ScaleLineStyle.Mid;
            _scaleLineEnding = ScaleLineEnding.Both;
            ConfigDefaultTextPosition();
            _barHeight = Constants.DefaultScaleBarHeight;
            _barTicNumber = 1;
        }

		/// <summary>
		/// Copy from
		/// </summary>
		/// <param name="data"></param>
		public void CopyFrom( IDataSettings data)
		{
            // A null argument or settings of another type fail the cast and leave this instance
            // unchanged.
            ScaleBarSettings setting = data as ScaleBarSettings;
            if(setting != null)
            {
                // Assigning through the properties applies the thickness and tic-count clamps
                // again.
                this.UnitID= setting.UnitID;
                this.Style = setting.Style;
                this.ScaleLineStyle = setting.ScaleLineStyle;
                this.ScaleLineEnding = setting.ScaleLineEnding;
                this.TextPosition.CopyFrom(setting.TextPosition);
                this.BarThickness = setting.BarThickness;
                this.BarTicNumber = setting.BarTicNumber;
            }
		}		

		
		/// <summary>
		/// Clone
		/// </summary>
		/// <returns></returns>
		public Object Clone()
		{
			// The new instance starts from the defaults, and CopyFrom then overwrites every
			// option, so the result matches this one.
			var data = new ScaleBarSettings();
			data.CopyFrom(this);
			return data;
		}

        /// <summary>
        /// Config default text position
        /// </summary>
        private void ConfigDefaultTextPosition()
        {
            _textPosition.PositionType = TextPositionType.Bottom;
            _textPosition.Offset.X = 0;
            _textPosition.Offset.Y = 0;
        }
    }
}
