/*
 * Holds the settings for drawing a line as a wave: the on/off switch, pattern, ridge count, wave
 * height, vertical flip, and non-negative offsets at both ends. CopyFrom copies all seven values
 * through the property setters. Reset restores the constructor defaults, and Clone builds a new
 * instance through CopyFrom.
 */
using System;

namespace minoTec.Interface
{
	public class WavyLineSettings : IDataSettings, ICloneable
	{
		#region Constructors
		/// <summary>
		/// The two offsets are not set here; they start at 0 from their field defaults, which
		/// matches what Reset sets.
		/// </summary>
		public WavyLineSettings()
		{
			this.UseWavyLine = false;
			this.WavePattern = WavePatternType.CosineWave;
			this.Ridges = WavyLineSettings.DefaultRidgeNumbers;
			this.Height = WavyLineSettings.DefaultWaveHeight;
			this.VerticalFlip = false;
		}
		#endregion

		#region Fields
		private bool _useWavyLine = false;
		private WavePatternType _wavePattern;
		private int _ridges = WavyLineSettings.DefaultRidgeNumbers;
		private double _height = DefaultWaveHeight;
		private bool _verticalFlip = false;
		private double _offsetAtStartPoint;
		private double _offsetAtEndPoint;

		public const double DefaultWaveHeight = 20;
		public const int DefaultRidgeNumbers = 5;
		#endregion

		#region IDataSettings Members
		public void CopyFrom(IDataSettings data)
		{
			// This is an explicit cast. A null argument stays null and is skipped below, but any
			// other IDataSettings type throws InvalidCastException before the check is reached.
			WavyLineSettings settings = (WavyLineSettings)data;

			if (settings != null)
			{
				this.UseWavyLine = settings.UseWavyLine;
				this.WavePattern = settings.WavePattern;
				this.Ridges = settings.Ridges;
				this.Height = settings.Height;
				this.VerticalFlip = settings.VerticalFlip;

				this.OffsetAtStartPoint = settings.OffsetAtStartPoint;
				this.OffsetAtEndPoint = settings.OffsetAtEndPoint;
			}
		}

		public void Reset()
		{
			this.UseWavyLine = false;
			this.WavePattern = WavePatternType.CosineWave;
			this.Ridges = DefaultRidgeNumbers;
			this.Height = DefaultWaveHeight;
			this.VerticalFlip = false;
			this.OffsetAtStartPoint = 0;
			this.OffsetAtEndPoint = 0;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// 是否起用波浪线功能
		/// </summary>
		public bool UseWavyLine
		{
			get
			{
				return _useWavyLine;
			}
			set
			{
				_useWavyLine = value;
			}
		}

		/// <summary>
		/// 波浪线波纹数
		/// </summary>
		public int Ridges
		{
			get
			{
				return _ridges;
			}
			// Stored exactly as given, with no range check, unlike Height and the two offsets.
			set
			{
				_ridges = value;
			}
		}

		/// <summary>
		/// 波浪线的波高
		/// </summary>
		public double Height
		{
			get
			{
				return _height;
			}
			set
			{
				// Negative heights are floored to 0: for example, -5 is stored as 0. Zero and
				// positive values pass through unchanged.
				_height = value;
				if (_height < 0)
				{
					_height = 0;
				}
			}
		}

		/// <summary>
		/// 波形的模式
		/// </summary>
		public WavePatternType WavePattern
		{
			get
			{
				return _wavePattern;
			}
			set
			{
				_wavePattern = value;
			}
		}

		/// <summary>
		/// 是否垂直旋转波形 (默认起笔向上)
		/// </summary>
		public bool VerticalFlip
		{
			get
			{
				return _verticalFlip;
			}
			set
			{
				_verticalFlip = value;
			}
		}

		public double OffsetAtStartPoint
		{
			get
			{
				return this._offsetAtStartPoint;
			}
			set
			{
				// Uses the same floor as Height, so a value such as -3.5 is stored as 0.
				this._offsetAtStartPoint = value;
				if (this._offsetAtStartPoint < 0)
				{
					this._offsetAtStartPoint = 0;
				}
			}
		}
		public double OffsetAtEndPoint
		{
			get
			{
				return this._offsetAtEndPoint;
			}
			set
			{
				this._offsetAtEndPoint = value;
				if (this._offsetAtEndPoint < 0)
				{
					this._offsetAtEndPoint = 0;
				}
			}
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Starts from the constructor defaults, then overwrites all seven values through CopyFrom.
		/// </summary>
		public object Clone()
		{
			WavyLineSettings cloned = new WavyLineSettings();
			cloned.CopyFrom(this);
			return cloned;
		}
		#endregion
	}
}
