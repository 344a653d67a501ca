/*
 * Holds the settings for a text label placed on a line: its text, reading direction, whether it
 * turns with the line, a margin and a flip flag. Clone and CopyFrom copy every field, copying the
 * margin through Margin.CopyFrom into the target's own instance.
 */
using System;
using minoTec.Interface;

namespace minoTec.Render
{
	public class LineLabel: IDataSettings, ICloneable
	{
		#region Public methods and properties

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public bool RotateWithLine
		{
			get { return _rotateWithLine; }
			set { _rotateWithLine = value; }
		}

		public Margin Margin
		{
			get { return _margin; }
			set { _margin = value; }
		}

		public TextRightToLeft RightToLeft
		{
			get { return _rtl; }
			set { _rtl = value; }
		}

		public bool IsFlipped
		{
			get { return _isFlipped; }
			set { _isFlipped = value; }
		}
		#endregion

		#region IDataSettings Members

		public object Clone()
		{
			LineLabel label = new LineLabel();

			label.Text = _text;
			label.RightToLeft = _rtl;
			label.RotateWithLine = _rotateWithLine;
			label.Margin.CopyFrom(_margin);
			label.IsFlipped = _isFlipped;

			return label;
		}

		/// <summary>
		/// Silently ignores anything that is not a LineLabel, including null.
		/// </summary>
		public void CopyFrom(IDataSettings data)
		{
			LineLabel label = data as LineLabel;
			if (label != null)
			{
				this._text = label.Text;
				this._rtl = label.RightToLeft;
				this._rotateWithLine = label.RotateWithLine;
				this._margin.CopyFrom(label.Margin);
				this._isFlipped = label.IsFlipped;
			}
		}

		/// <summary>
		/// Restores the same defaults as the field initialisers, but gives the label a new Margin
		/// object rather than resetting the current one.
		/// </summary>
		public void Reset()
		{
			_text = "";
			_rtl = TextRightToLeft.Unknown;
			_rotateWithLine = true;
			_margin = new Margin();
			_isFlipped = false;
		}
		#endregion

		#region Private stuff

		private string _text = "";
		private TextRightToLeft _rtl = TextRightToLeft.Unknown;
		private bool _rotateWithLine = true;
		private Margin _margin = new Margin();
		private bool _isFlipped = false;



		#endregion
	}
}
