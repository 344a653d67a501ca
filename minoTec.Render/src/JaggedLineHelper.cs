/*
 * Classifies JaggedEdgeType values by numeric range and maps them to wave patterns or to
 * irregular-line pattern names. The range checks depend on the numbers assigned to the enum
 * members.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    public class JaggedLineHelper
    {
        public static bool IsWavyLine(JaggedEdgeType type)
        {
            bool ret = false;
            // The test compares numbers, so any member numbered at or below
            // CubicSineWithUpperSurge counts as wavy. A negative value cast to uint becomes large
            // and fails the test.
            if ((uint)type <= (uint)JaggedEdgeType.CubicSineWithUpperSurge)
            {
                ret = true;
            }
            return ret;
        }

        public static bool IsIrregularLine(JaggedEdgeType type)
        {
            bool ret = false;
            // The range is inclusive at both ends; every member numbered from SlashLine to
            // IrregularLine2 counts as an irregular line.
            if ((uint)type >= (uint)JaggedEdgeType.SlashLine && (uint)type <= (uint)JaggedEdgeType.IrregularLine2)
            {
                ret = true;
            }
            return ret;
        }

        // 从JaggedEdgeType转换到WavePatternType。
        // 作用：便于JaggedLineData扩充。
        public static WavePatternType JaggedEdgeTypeToWavePattern(JaggedEdgeType type)
        {
            // Types not listed here fall back to CosineWave.
            WavePatternType ret = WavePatternType.CosineWave;
            switch (type)
            {
                case JaggedEdgeType.SinglePeakSine:
                    ret = WavePatternType.CosineWave;
                    break;
                case JaggedEdgeType.Sine:
                    ret = WavePatternType.SineWave;
                    break;
                case JaggedEdgeType.SingleSurgeSine:
                    ret = WavePatternType.HalfWave;
                    break;
                case JaggedEdgeType.CubicSine:
                    ret = WavePatternType.ZigZagLine;
                    break;
                case JaggedEdgeType.CubicSineWithLowerSurge:
                    ret = WavePatternType.ZigZagLine2;
                    break;
                case JaggedEdgeType.CubicSineWithUpperSurge:
                    ret = WavePatternType.SquareLine;
                    break;
            }
            return ret;
        }

        public static string GetIrregularLinePatternName(JaggedEdgeType type)
        {
            // These names must match the ones registered in IrregularLineCollection. Any other
            // type gets an empty name, which matches none of the three registered names, so the
            // lookup there returns null.
            string patternName = string.Empty;
            switch (type)
            {
                case JaggedEdgeType.IrregularLine1:
                    patternName = "IrregularLine1";
                    break;
                case JaggedEdgeType.IrregularLine2:
                    patternName = "IrregularLine2";
                    break;
                case JaggedEdgeType.SlashLine:
                    patternName = "SlashLine";
                    break;
            }
            return patternName;
        }

    }
}
