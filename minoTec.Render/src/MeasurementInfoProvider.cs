/*
 * Exposes the current document's length scale and unit details through static properties backed by
 * two fields set in Init. Every property except LengthUnitSettings reads through the stored
 * document, so Init must be called first. Unit name, symbol and multiplier are looked up in the
 * unit settings by the document's current unit ID.
 */
namespace minoTec.Render
{
using minoTec.Interface;
using minoTec.Utility;
public static class MeasurementInfoProvider
{
	private static IPicDocument s_picDoc;
	private static LengthUnitSettings s_unitSettings;

	public static ImageLengthScaleInfo ImageLengthScaleInfo
	{
		get
		{
			return MeasurementInfoProvider.s_picDoc.ScaleInfo;
		}
	}

	public static LengthUnitSettings LengthUnitSettings
	{
		get
		{
			return MeasurementInfoProvider.s_unitSettings;
		}
	}

	public static string CurrentUnitID
	{
		get
		{
			return MeasurementInfoProvider.s_picDoc.ScaleInfo.UnitID;
		}
	}

	public static string CurrentUnitName
	{
		get
		{
			string id = MeasurementInfoProvider.CurrentUnitID;
			return MeasurementInfoProvider.s_unitSettings.GetUnitNameByID(id);
		}
	}

	public static string CurrentUnitSymbol
	{
		get
		{
			string id = MeasurementInfoProvider.CurrentUnitID;
			return MeasurementInfoProvider.s_unitSettings.GetUnitSymbolByID(id);
		}
	}

	public static double CurrentUnitMultiplier
	{
		get
		{
			// Falls back to 1.0 when no unit matches the current ID.
			double v = 1.0;
			LengthUnit curUnit = MeasurementInfoProvider.s_unitSettings.SearchUnitByID(CurrentUnitID);
			if (curUnit != null)
			{
				v = curUnit.Multiplier;
			}

			return v;
		}
	}

	public static void Init(IPicDocument picDoc, LengthUnitSettings unitSettings)
	{
		MeasurementInfoProvider.s_picDoc = picDoc;
		MeasurementInfoProvider.s_unitSettings = unitSettings;
	}
}
}
