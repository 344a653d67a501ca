/*
 * Pairs a SettingsType tag with an untyped payload object, both settable.
 */
namespace minoTec.Interface
{
    public class UpdateSystemSettings
    {
        public SettingsType SettingsType { get; set; }
        public object Data { get; set; }
    }

}
