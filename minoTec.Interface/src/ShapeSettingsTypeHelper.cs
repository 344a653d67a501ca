/*
 * Reports whether a settings type can be applied when shapes are rendered as a group. Only the
 * five types listed in the switch qualify.
 */
namespace minoTec.Interface
{
    public class ShapeSettingsTypeHelper
    {
        public static bool IsSettingsSupportedByGroupRendering(ShapeSettingsType type)
        {
            bool supported = false;

            // Each case matches one exact value. A value that combines several flags, such as one
            // built with the | operator, matches no case and gives false.
            switch (type)
            {
                case ShapeSettingsType.Font:
                case ShapeSettingsType.Outline:
                case ShapeSettingsType.Fill:
                case ShapeSettingsType.Text:
                case ShapeSettingsType.TextEffect:
                    supported = true;
                    break;
            }
            return supported;
        }
    }
}
