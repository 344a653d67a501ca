using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Provides the functionalities to display the value in the specified unit.
    /// </summary>
    public class UnitValueDisplayer
    {
        #region Fields

        /// <summary>
        /// These settings are static and are shared by every caller; Init must run before any
        /// formatting method, or a null reference is thrown.
        /// </summary>
        private static GeneralSettings s_generalSettings;
        private static UnitSettings s_unitSettings;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the UnitValueDisplayer with specified settings.
        /// </summary>
        /// <param name="generalSettings">The GeneralSettings object containing the general settings.</param>
        /// <param name="unitSettings">The UnitSettings object containing the unit settings.</param>
        public static void Init(GeneralSettings generalSettings, UnitSettings unitSettings)
        {
            s_generalSettings = generalSettings;
            s_unitSettings = unitSettings;
        }

        /// <summary>
        /// Constructs a text to display the distance value.
        /// </summary>
        /// <param name="distanceValue">The distance value.</param>
        /// <param name="unitSettings">The current settings of length unit.</param>
        /// <param name="unitID">The ID of unit.</param>
        /// <returns>The string containing the display text.</returns>
        public static string ConstructDistanceText(double distanceValue, LengthUnitSettings unitSettings, string unitID)
        {
            // An unknown unit ID is not an error: the number is shown with an empty symbol,
            // leaving a trailing space, e.g. "2.50 ".
            LengthUnit unit = unitSettings.SearchUnitByID(unitID);
            string txt = ((unit == null) ? string.Empty : unit.Symbol);
            // The distance precision comes from the global settings even though the unit settings
            // are passed in, so Init is still required.
            string valueTxt = UtilConverter.ToString(distanceValue, s_generalSettings.DistancePrecision);

            return valueTxt + " " + txt;
        }

        /// <summary>
        /// Constructs a text to display the distance value with unit name specified.
        /// </summary>
        /// <param name="distanceValue">The distance value.</param>
        /// <param name="unitName">The specified unit name.</param>
        /// <returns>The string containing the display text.</returns>
        public static string ConstructDistTextWithUnitName(double distanceValue, string unitName)
        {
            // The unit name is appended unchanged, so a null or empty name leaves a trailing
            // space.
            string valueTxt = UtilConverter.ToString(distanceValue, s_generalSettings.DistancePrecision);

            return valueTxt + " " + unitName;
        }

        /// <summary>
        /// Constructs a text to display the area unit.
        /// </summary>
        /// <param name="areaValue">The area value.</param>
        /// <returns>The string containing the display text.</returns>
        public static string ConstructAreaText(double areaValue)
        {
            // Construct the display text.
            string txt = UtilConverter.ToString(areaValue, s_generalSettings.AreaPrecision);

            return txt;
        }

        /// <summary>
        /// Constructs a text to display the area value with specifed unit ID.
        /// </summary>
        /// <param name="areaValue">The area value.</param>
        /// <param name="unitID">The ID of unit.</param>
        /// <returns>The string containing the display text.</returns>
        public static string ConstructAreaTextWithUnitName(double areaValue, string unitID)
        {
            // Construct the display text.
            string txt = UtilConverter.ToString(areaValue, s_generalSettings.AreaPrecision);

            // Uses the area symbol of the length unit, so a meter ID gives the meter's area name;
            // an unknown ID gives an empty name and a trailing space.
            LengthUnit unit = s_unitSettings.LengthUnits.SearchUnitByID(unitID);
            string unitName = ((unit == null) ? string.Empty : unit.AreaSymbol);

            // Construct the text.
            return txt + " " + unitName;
        }

        /// <summary>
        /// Constructs a text to display the distance value with the unit ID specified.
        /// </summary>
        /// <param name="distanceValue">THe distance value.</param>
        /// <param name="unitID">The ID of unit.</param>
        /// <returns>The string containing the display text.</returns>
        public static string ConstructDistTextWithUnitID(double distanceValue, string unitID)
        {
            // The unit is looked up in the global unit settings, not in a caller-supplied set.
            LengthUnit unit = s_unitSettings.LengthUnits.SearchUnitByID(unitID);
            string unitSymbol = ((unit == null) ? string.Empty : unit.Symbol);

            return ConstructDistTextWithUnitName(distanceValue, unitSymbol);
        }

        /// <summary>
        /// Converts the distance value to a string.
        /// </summary>
        /// <param name="distanceValue">The distance value.</param>
        /// <returns>The string containing the converted value text.</returns>
        public static string ConvertDistantceToString(double distanceValue)
        {
            return UtilConverter.ToString(distanceValue, s_generalSettings.DistancePrecision);
        }

        /// <summary>
        /// Constructs a text to display the angle.
        /// </summary>
        /// <param name="value">The angle value.</param>
        /// <returns>The string containing the display text.</returns>
        public static string ConstructAngleText(double value)
        {
            // Construct the display text.
            string txt = UtilConverter.ToString(value, s_generalSettings.AnglePrecision);

            // The degree sign is appended with no space, unlike the distance and area texts.
            return string.Format("{0}{1}", txt, '°');
        }

        #endregion
    }
}
