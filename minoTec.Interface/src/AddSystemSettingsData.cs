namespace minoTec.Interface
{
    /// <summary>
    /// Represents the additional system settings data when notifying a settings change event.
    /// </summary>
    public class AddSystemSettingsData
    {
        /// <summary>
        /// The type of SettingsType decides what Data holds, so a reader casts Data according to
        /// it.
        /// </summary>
        public SettingsType SettingsType { get; set; }
        public object Data { get; set; }
    }
}
