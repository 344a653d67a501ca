using System;
using minoTec.Utility.Properties;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Provides the helper methods to adjust the system units.
    /// </summary>
    public class UnitHelper
    {
        #region Constants

        /// <summary>
        /// Represents the Inch unit short name that invariant to the target culture.
        /// </summary>
        public const string UnitInvariantShortName_Inch = "in";

        /// <summary>
        /// Represents the Foot unit short name that invariant to the target culture.
        /// </summary>
        public const string UnitInvariantShortName_Foot = "ft";

        /// <summary>
        /// Represents the Centimeter unit short name that invariant to the target culture.
        /// </summary>
        public const string UnitInvariantShortName_Centimeter = "cm";

        /// <summary>
        /// Represents the Millimeter unit short name that invariant to the target culture.
        /// </summary>
        public const string UnitInvariantShortName_Millimeter = "mm";

        /// <summary>
        /// Represents the Meter unit short name that invariant to the target culture.
        /// </summary>
        public const string UnitInvariantShortName_Meter = "m";

        /// <summary>
        /// Represents the Pixel unit short name that invariant to the target culture.
        /// </summary>
        public const string UnitInvariantShortName_Pixel = "px";

        /// <summary>
        /// Culture-invariant short names of yards, typographic points and picas, and the full
        /// names of points and picas, which have no resource string.
        /// </summary>
        public const string UnitInvariantShortName_Yard = "yd";
        public const string UnitInvariantShortName_Point = "pt";
        public const string UnitInvariantShortName_Pica = "pc";
        private const string UnitFullName_Point = "Point";
        private const string UnitFullName_Pica = "Pica";

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the UnitSettings object with system default settings.
        /// </summary>
        /// <param name="data">A UnitSettings object to be initialized.</param>
        public static void InitWithSystemUnits(UnitSettings data)
        {
            // A null settings object is ignored rather than rejected, so callers may pass settings
            // that were never loaded.
            if (data != null)
            {
                // Only length units are set up here; no other kind of unit is touched by this
                // method.
                InitWithSystemLengthUnits(data.LengthUnits);
            }
        }

        /// <summary>
        /// Initializes a LengthUnitSettings object with its default settings.
        /// </summary>
        /// <param name="data">The settings to be initialized.</param>
        public static void InitWithSystemLengthUnits(LengthUnitSettings data)
        {
            // Both unit systems are rebuilt from scratch before the default system is chosen, so
            // the metric system is the default after every reset.
            if (data != null)
            {
                // Metric units.
                InitWithSystemMetricUnits(data.MetricUnits);
                // Imperial units.
                InitWithSystemImperialUnits(data.ImperialUnits);
                // Default unit type.
                data.DefaultUnitType = LengthUnitType.Metric;
            }
        }

        /// <summary>
        /// Initializes a LengthUnits object with its default settings.
        /// </summary>
        /// <param name="data">The settings to be initialized.</param>
        public static void InitWithSystemMetricUnits(LengthUnits data)
        {
            // The list is cleared first, so any user-added or edited metric unit is lost; the
            // factors below are meters per unit, e.g. 1000 for a kilometer and 0.001 for a
            // millimeter.
            if (data != null)
            {
                // Clear the unit list.
                data.Clear();
                // Meter.
                data.AddUnit("Meter", Resources.UnitHelper_ShortNameMeter,
                    Resources.UnitHelper_FullNameMeter,
                    Resources.UnitHelper_PluraNameMeter,
                    Resources.UnitHelper_AreaNameMeter,
                    Constants.UnitMultiplierMeter, true);
                // Kilometer.
                data.AddUnit("Kilometer",
                    Resources.UnitHelper_ShortNameKiloMeter,
                    Resources.UnitHelper_FullNameKiloMeter,
                    Resources.UnitHelper_PluraNameKiloMeter,
                    Resources.UnitHelper_AreaNameKiloMeter,
                    Constants.UnitMultiplierKilometer, true);
                // Decimeter.
                data.AddUnit("Decimeter",
                    Resources.UnitHelper_ShortNameDeciMeter,
                    Resources.UnitHelper_FullNameDeciMeter,
                    Resources.UnitHelper_PluraNameDeciMeter,
                    Resources.UnitHelper_AreaNameDeciMeter,
                    Constants.UnitMultiplierDecimeter, true);
                // Centimeter.
                data.AddUnit("Centimeter",
                    Resources.UnitHelper_ShortNameCentiMeter,
                    Resources.UnitHelper_FullNameCentiMeter,
                    Resources.UnitHelper_PluraNameCentiMeter,
                    Resources.UnitHelper_AreaNameCentiMeter,
                    Constants.UnitMultiplierCentimeter, true);
                // Millimeter.
                data.AddUnit("Millimeter",
                    Resources.UnitHelper_ShortNameMilliMeter,
                    Resources.UnitHelper_FullNameMilliMeter,
                    Resources.UnitHelper_PluraNameMilliMeter,
                    Resources.UnitHelper_AreaNameMilliMeter,
                    Constants.UnitMultiplierMillimeter, true);
                // Micrometer.
                data.AddUnit("Micrometer", Resources.UnitHelper_ShortNameMicroMeter,
                    Resources.UnitHelper_FullNameMicroMeter,
                    Resources.UnitHelper_PluraNameMicroMeter,
                    Resources.UnitHelper_AreaNameMicroMeter,
                    Constants.UnitMultiplierMicrometer, true);
                // Nanometer.
                data.AddUnit("Nanometer",
                    Resources.UnitHelper_ShortNameNanoMeter,
                    Resources.UnitHelper_FullNameNanoMeter,
                    Resources.UnitHelper_PluraNameNanoMeter,
                    Resources.UnitHelper_AreaNameNanoMeter,
                    Constants.UnitMultiplierNanometer, true);
                // Picometer.
                data.AddUnit("Picometer",
                    Resources.UnitHelper_ShortNamePicoMeter,
                    Resources.UnitHelper_FullNamePicoMeter,
                    Resources.UnitHelper_PluraNamePicoMeter,
                    Resources.UnitHelper_AreaNamePicoMeter,
                    Constants.UnitMultiplierPicometer, true);
                // Femtometer.
                data.AddUnit("Femtometer",
                    Resources.UnitHelper_ShortNameFemtoMeter,
                    Resources.UnitHelper_FullNameFemtoMeter,
                    Resources.UnitHelper_PluraNameFemtoMeter,
                    Resources.UnitHelper_AreaNameFemtoMeter,
                    Constants.UnitMultiplierFemtometer, true);
                // Default unit.
                data.DefaultUnit = "Meter";
            }
        }

        /// <summary>
        /// Initializes a LengthUnits object with its default settings.
        /// </summary>
        /// <param name="data">The settings to be initialized.</param>
        public static void InitWithSystemImperialUnits(LengthUnits data)
        {
            // The imperial factors are also meters per unit, e.g. 0.3048 for a foot, so 12 inches
            // give 12 * 0.0254 = 0.3048 m, the same as one foot.
            if (data != null)
            {
                // Clear the unit list.
                data.Clear();
                // Foot.
                data.AddUnit("Foot", Resources.UnitHelper_ShortNameFoot,
                    Resources.UnitHelper_FullNameFoot,
                    Resources.UnitHelper_PluraNameFoot,
                    Resources.UnitHelper_AreaNameFoot,
                    Constants.UnitMultiplierFoot, true);
                // Mile.
                data.AddUnit("Mile", Resources.UnitHelper_ShortNameMile,
                    Resources.UnitHelper_FullNameMile,
                    Resources.UnitHelper_PluraNameMile,
                    Resources.UnitHelper_AreaNameMile,
                    Constants.UnitMultiplierMile, true);
                // Inch.
                data.AddUnit("Inch", Resources.UnitHelper_ShortNameInch,
                    Resources.UnitHelper_FullNameInch,
                    Resources.UnitHelper_PluraNameInch,
                    Resources.UnitHelper_AreaNameInch,
                    Constants.UnitMultiplierInch, true);
                // Yards.
                data.AddUnit("Yard", Resources.UnitHelper_ShortNameYard,
                    Resources.UnitHelper_FullNameYard,
                    Resources.UnitHelper_PluraNameYard,
                    Resources.UnitHelper_AreaNameYard,
                    Constants.UnitMultiplierYard, true);
                // Default unit.
                data.DefaultUnit = "Foot";
            }
        }

        /// <summary>
        /// Checks the system units settings to guarantee they are correct.
        /// </summary>
        /// <param name="data">The settings to be checked.</param>
        /// <remarks>This method will add the missing units and restore missing default units.</remarks>
        public static void CheckSystemUnits(UnitSettings data)
        {
            // Missing units must be restored before the defaults are checked, because the default
            // check tests whether the named default unit exists in the list.
            if (data != null)
            {
                // Repair only adds what is missing and never overwrites a unit that already
                // exists, so user changes to existing units survive.
                CheckSystemLengthUnits(data.LengthUnits);
                // If the stored default unit is absent, it falls back to Meter or Foot, which the
                // step above has just guaranteed to exist.
                CheckDefaultUnits(data.LengthUnits);
            }
        }

        /// <summary>
        /// Gets the unit short name of the specified DisplayUnit.
        /// </summary>
        /// <param name="unit">The DisplayUnit value.</param>
        /// <returns>The string containing the unit short name.</returns>
        public static string GetPageUnitShortName(DisplayUnit unit)
        {
            // A unit value with no matching case yields an empty string rather than an error.
            string txt = string.Empty;
            switch (unit)
            {
                // These short names are the culture-invariant constants and are not the localized
                // resource strings used for the full names.
                case DisplayUnit.Pixel:
                    txt = UnitInvariantShortName_Pixel;
                    break;

                case DisplayUnit.Inch:
                    txt = UnitInvariantShortName_Inch;
                    break;

                case DisplayUnit.Foot:
                    txt = UnitInvariantShortName_Foot;
                    break;

                case DisplayUnit.Millimeter:
                    txt = UnitInvariantShortName_Millimeter;
                    break;

                case DisplayUnit.Centimeter:
                    txt = UnitInvariantShortName_Centimeter;
                    break;

                case DisplayUnit.Meter:
                    txt = UnitInvariantShortName_Meter;
                    break;

                case DisplayUnit.Yard:
                    txt = UnitInvariantShortName_Yard;
                    break;

                case DisplayUnit.Point:
                    txt = UnitInvariantShortName_Point;
                    break;

                case DisplayUnit.Pica:
                    txt = UnitInvariantShortName_Pica;
                    break;
            }
            return txt;
        }

        /// <summary>
        /// Gets the full name of the specified DisplayUnit.
        /// </summary>
        /// <param name="unit">The DisplayUnit value.</param>
        /// <returns>The string containing the unit full name.</returns>
        public static string GetPageUnitFullName(DisplayUnit unit)
        {
            // As with the short name, an unmatched unit value gives an empty string.
            string txt = string.Empty;
            switch (unit)
            {
                case DisplayUnit.Pixel:
                    txt = Resources.UnitHelper_FullNamePixel;
                    break;

                case DisplayUnit.Inch:
                    txt = Resources.UnitHelper_FullNameInch;
                    break;

                case DisplayUnit.Foot:
                    txt = Resources.UnitHelper_FullNameFoot;
                    break;

                case DisplayUnit.Millimeter:
                    txt = Resources.UnitHelper_FullNameMilliMeter;
                    break;

                case DisplayUnit.Centimeter:
                    txt = Resources.UnitHelper_FullNameCentiMeter;
                    break;

                case DisplayUnit.Meter:
                    txt = Resources.UnitHelper_FullNameMeter;
                    break;

                case DisplayUnit.Yard:
                    txt = Resources.UnitHelper_FullNameYard;
                    break;

                case DisplayUnit.Point:
                    txt = UnitFullName_Point;
                    break;

                case DisplayUnit.Pica:
                    txt = UnitFullName_Pica;
                    break;
            }
            return txt;
        }

        #region Same Unit

        /// <summary>
        /// Determines whether the specified units are same.
        /// </summary>
        /// <param name="idUnit1">The ID of first unit.</param>
        /// <param name="idUnit2">The ID of second unit.</param>
        /// <returns>True if the specified units are same, false otherwise.</returns>
        public static bool SameUnit(string idUnit1, string idUnit2)
        {
            // The comparison is ordinal and case-sensitive, and two null IDs count as the same
            // unit.
            return string.Equals(idUnit1, idUnit2);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the specified length unit settings to guarantee that they are valid.
        /// </summary>
        /// <param name="data">The length unit settings to be checked..</param>
        private static void CheckSystemLengthUnits(LengthUnitSettings data)
        {
            // Only the settings object itself is null-checked; its MetricUnits and ImperialUnits
            // are used without a check, so they must be non-null.
            if (data != null)
            {
                // Check the metric unit.
                LengthUnits units = data.MetricUnits;
                // Meter.
                if (!units.UnitExists("Meter"))
                {
                    // The IDs, names and factors here must match those in
                    // InitWithSystemMetricUnits, or a repaired list would differ from a freshly
                    // set-up one.
                    units.AddUnit("Meter", Resources.UnitHelper_ShortNameMeter,
                        Resources.UnitHelper_FullNameMeter,
                        Resources.UnitHelper_PluraNameMeter,
                        Resources.UnitHelper_AreaNameMeter,
                        Constants.UnitMultiplierMeter, true);
                }
                // Kilometer.
                if (!units.UnitExists("Kilometer"))
                {
                    units.AddUnit("Kilometer", Resources.UnitHelper_ShortNameKiloMeter,
                        Resources.UnitHelper_FullNameKiloMeter,
                        Resources.UnitHelper_PluraNameKiloMeter,
                        Resources.UnitHelper_AreaNameKiloMeter,
                        Constants.UnitMultiplierKilometer, true);
                }
                // Decimeter.
                if (!units.UnitExists("Decimeter"))
                {
                    units.AddUnit("Decimeter",
                        Resources.UnitHelper_ShortNameDeciMeter,
                        Resources.UnitHelper_FullNameDeciMeter,
                        Resources.UnitHelper_PluraNameDeciMeter,
                        Resources.UnitHelper_AreaNameDeciMeter,
                        Constants.UnitMultiplierDecimeter, true);
                }
                // Centimeter.
                if (!units.UnitExists("Centimeter"))
                {
                    units.AddUnit("Centimeter",
                        Resources.UnitHelper_ShortNameCentiMeter,
                        Resources.UnitHelper_FullNameCentiMeter,
                        Resources.UnitHelper_PluraNameCentiMeter,
                        Resources.UnitHelper_AreaNameCentiMeter,
                        Constants.UnitMultiplierCentimeter, true);
                }
                // Millimeter.
                if (!units.UnitExists("Millimeter"))
                {
                    units.AddUnit("Millimeter",
                        Resources.UnitHelper_ShortNameMilliMeter,
                        Resources.UnitHelper_FullNameMilliMeter,
                        Resources.UnitHelper_PluraNameMilliMeter,
                        Resources.UnitHelper_AreaNameMilliMeter,
                        Constants.UnitMultiplierMillimeter, true);
                }
                // Micrometer.
                if (!units.UnitExists("Micrometer"))
                {
                    units.AddUnit("Micrometer", Resources.UnitHelper_ShortNameMicroMeter,
                        Resources.UnitHelper_FullNameMicroMeter,
                        Resources.UnitHelper_PluraNameMicroMeter,
                        Resources.UnitHelper_AreaNameMicroMeter,
                        Constants.UnitMultiplierMicrometer, true);
                }
                // Nanometer.
                if (!units.UnitExists("Nanometer"))
                {
                    units.AddUnit("Nanometer",
                        Resources.UnitHelper_ShortNameNanoMeter,
                        Resources.UnitHelper_FullNameNanoMeter,
                        Resources.UnitHelper_PluraNameNanoMeter,
                        Resources.UnitHelper_AreaNameNanoMeter,
                        Constants.UnitMultiplierNanometer, true);
                }
                // Picometer.
                if (!units.UnitExists("Picometer"))
                {
                    units.AddUnit("Picometer",
                        Resources.UnitHelper_ShortNamePicoMeter,
                        Resources.UnitHelper_FullNamePicoMeter,
                        Resources.UnitHelper_PluraNamePicoMeter,
                        Resources.UnitHelper_AreaNamePicoMeter,
                        Constants.UnitMultiplierPicometer, true);
                }
                // Femtometer.
                if (!units.UnitExists("Femtometer"))
                {
                    units.AddUnit("Femtometer",
                        Resources.UnitHelper_ShortNameFemtoMeter,
                        Resources.UnitHelper_FullNameFemtoMeter,
                        Resources.UnitHelper_PluraNameFemtoMeter,
                        Resources.UnitHelper_AreaNameFemtoMeter,
                        Constants.UnitMultiplierFemtometer, true);
                }

                // Check imperial unit.
                units = data.ImperialUnits;
                // Foot.
                if (!units.UnitExists("Foot"))
                {
                    // These imperial entries must stay in step with InitWithSystemImperialUnits
                    // for the same reason.
                    units.AddUnit("Foot", Resources.UnitHelper_ShortNameFoot,
                        Resources.UnitHelper_FullNameFoot,
                        Resources.UnitHelper_PluraNameFoot,
                        Resources.UnitHelper_AreaNameFoot,
                        Constants.UnitMultiplierFoot, true);
                }

                // Mile.
                if (!units.UnitExists("Mile"))
                {
                    units.AddUnit("Mile", Resources.UnitHelper_ShortNameMile,
                        Resources.UnitHelper_FullNameMile,
                        Resources.UnitHelper_PluraNameMile,
                        Resources.UnitHelper_AreaNameMile,
                        Constants.UnitMultiplierMile, true);
                }
                // Inch.
                if (!units.UnitExists("Inch"))
                {
                    units.AddUnit("Inch", Resources.UnitHelper_ShortNameInch,
                        Resources.UnitHelper_FullNameInch,
                        Resources.UnitHelper_PluraNameInch,
                        Resources.UnitHelper_AreaNameInch,
                        Constants.UnitMultiplierInch, true);
                }
                // Yards.
                if (!units.UnitExists("Yard"))
                {
                    units.AddUnit("Yard", Resources.UnitHelper_ShortNameYard,
                        Resources.UnitHelper_FullNameYard,
                        Resources.UnitHelper_PluraNameYard,
                        Resources.UnitHelper_AreaNameYard,
                        Constants.UnitMultiplierYard, true);
                }
            }
        }

        /// <summary>
        /// Checks the default units of the specified length unit settings.
        /// </summary>
        /// <param name="data">The length unit settings object.</param>
        private static void CheckDefaultUnits(LengthUnitSettings data)
        {
            // Runs after CheckSystemLengthUnits, so the fallback defaults assigned below are known
            // to be in their lists.
            if (data != null)
            {
                // MetricUnits.
                LengthUnits units = data.MetricUnits;
                if (!units.DefaultUnitExists())
                {
                    units.DefaultUnit = "Meter";
                }
                // ImperialUnits.
                units = data.ImperialUnits;
                if (!units.DefaultUnitExists())
                {
                    units.DefaultUnit = "Foot";
                }
            }
        }

        #endregion

        #endregion
    }
}
