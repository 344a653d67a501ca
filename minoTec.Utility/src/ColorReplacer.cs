/*
 * Recolours pixels using a list of rules, each mapping an original colour to a new colour. A pixel
 * within tolerance of a rule's original colour is shifted by the difference between new and
 * original, so shading variations around the original survive. Rules are tried in the order of the
 * settings' items, and the first match wins.
 */
using System.Drawing;

using minoTec.Interface;

namespace minoTec.Utility
{
	public class ColorReplacer
	{
		public ColorReplacer(ColorReplacementSettings data)
		{
			// With null settings or zero items the arrays stay null and SubstituteColor loops zero
			// times, returning false.
			_count = data == null ? 0 : data.Count;
			if (_count <= 0)
				return;

			_testers = new ColorRangeTester[_count];
			_newColors = new Color[_count];
			_orgColors = new Color[_count];

			int		index = 0;
			foreach(ColorReplacementItem item in data.Items)
			{
				_testers[index] = new ColorRangeTester(SimpleColor.ToDotNetColor(item.OriginalColor), data.ColorMatchingTolerance);
				_newColors[index] = SimpleColor.ToDotNetColor(item.NewColor);
				_orgColors[index] = SimpleColor.ToDotNetColor(item.OriginalColor);
				index++;
			}
		}

		public bool SubstituteColor(ref Color cr)
		{
			bool bIsReplaced = false;
			for (int i = 0; i < this._count; i++)
			{
				if (_testers[i].IsInRange(cr))
				{
					int		r = CalcSubsitute(cr.R, _newColors[i].R, _orgColors[i].R);
					int		g = CalcSubsitute(cr.G, _newColors[i].G, _orgColors[i].G);
					int		b = CalcSubsitute(cr.B, _newColors[i].B, _orgColors[i].B);
					// Alpha comes from the rule's new colour, not from the pixel.
					int		a = _newColors[i].A;

					cr = Color.FromArgb(a, r, g, b);
					bIsReplaced = true;
					break;
				}
			}
			return bIsReplaced;
		}

		/// <summary>
		/// Example: original R 200, new R 0, pixel R 210 gives 10. Results outside 0..255 are
		/// clamped.
		/// </summary>
		int CalcSubsitute(int srcValue, int newValue, int orginalValue)
		{
			int		val = srcValue - orginalValue + newValue;
			UtilValueRange.ClampInt(ref val, 0, 255);
			return val;
		}

		ColorRangeTester[]			_testers;
		Color[]						_newColors;
		Color[]						_orgColors;
		int							_count;
	}
}
