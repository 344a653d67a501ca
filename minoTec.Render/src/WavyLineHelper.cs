/*
 * Classifies wave patterns as single- or double-sided and works out on which sides of a wavy line
 * waves appear. For single-sided patterns, VerticalFlip chooses the side.
 */
namespace minoTec.Render {
	using minoTec.Interface;
	
	public class WavyLineHelper {
		public static bool IsSingleSideWavyLine(WavePatternType pattern) {
			bool retval = false;

			// Only SineWave and ZigZagLine2 carry waves on a single side; every other pattern counts
			// as double-sided.
			if (pattern == WavePatternType.SineWave || pattern == WavePatternType.ZigZagLine2) {
				retval = true;
			}

			return retval;
		}
		public static bool IsDoubleSideWavyLine(WavePatternType pattern) {
			return !IsSingleSideWavyLine(pattern);
		}
		/// <summary>
		/// A double-sided pattern always has a left wave, and a single-sided one has it only when
		/// not flipped; null data or a Height of zero or below means no wave.
		/// </summary>
		public static bool HasLeftSideWave(WavyLineSettings data) {
			bool retval = false;

			if (null != data && data.Height > 0) {
				retval = IsDoubleSideWavyLine(data.WavePattern) || !data.VerticalFlip;
			}

			return retval;
		}
		/// <summary>
		/// Mirrors the left-side test: a single-sided pattern shows its wave on the right only when
		/// flipped.
		/// </summary>
		public static bool HasRightSideWave(WavyLineSettings data) {
			bool retval = false;

			if (null != data && data.Height > 0) {
				retval = IsDoubleSideWavyLine(data.WavePattern) || data.VerticalFlip;
			}

			return retval;
		}
	}
}
