/*
 * Tests whether a colour lies within a per-channel box around a filter colour. The box extends by
 * a tolerance given as a percentage of 255 and is clamped into 0..255. Alpha is ignored.
 */
using System.Drawing;

using minoTec.Interface;

namespace minoTec.Utility
{
	public class ColorRangeTester
	{
		public ColorRangeTester(Color filterColor, int tolerancePercentage)
		{
			//Prepare base value
			_baseValues = new int[3];
			_baseValues[0] = filterColor.R;
			_baseValues[1] = filterColor.G;
			_baseValues[2] = filterColor.B;

			//Calculate tolerance value
			int		tolerance = (int)((double)tolerancePercentage / 100.0 * 0xff + .5);
			
			//Calculate min values
			_minValues = new int[3];
			for (int i = 0; i < 3; i++)
			{
				// Example with tolerance 26: base R 10 gives a range of 0..36, and base 240 gives
				// 214..255.
				_minValues[i] = CalcMinValue(_baseValues[i], tolerance);
			}

			//Calculate max values
			_maxValues = new int[3];
			for (int i = 0; i < 3; i++)
			{
				_maxValues[i] = CalcMaxValue(_baseValues[i], tolerance);
			}
		}

		int CalcMinValue(int baseValue, int tolerance)
		{
			int		val = baseValue - tolerance;
			UtilValueRange.ClampInt(ref val, 0, 255);
			return val;
		}
		int CalcMaxValue(int baseValue, int tolerance)
		{
			int		val = baseValue + tolerance;
			UtilValueRange.ClampInt(ref val, 0, 255);
			return val;
		}

		public bool IsInRange(Color cr)
		{
			// The bounds are inclusive; all three channels must fall inside for a match.
			if (cr.R < _minValues[0] || cr.R > _maxValues[0])
				return false;
			if (cr.G < _minValues[1] || cr.G > _maxValues[1])
				return false;
			if (cr.B < _minValues[2] || cr.B > _maxValues[2])
				return false;
			return true;
		}

		int[]	_baseValues;
		int[]	_minValues;
		int[]	_maxValues;
	}
}
