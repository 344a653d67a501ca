using System;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
	/// <summary>
	/// Scale bar helper class
	/// </summary>
	public class ScaleBarHelper
	{
        /// <summary>
        /// Calculate units per tic
        /// </summary>
        /// <param name="widthInView"></param>
        /// <param name="ticNum"></param>
        /// <param name="unitsPerPixel"></param>
        /// <returns></returns>
        public static double CalcUnitValuePerTic(int widthInView, int ticNum, double unitsPerPixel)
        {
            // The division is integer division before scaling; for example width 205 and 2 tics
            // gives 205 / 4 = 51, not 51.25.
            return NiceNumber.GetRoundIncrement(widthInView / (ticNum * 2) * unitsPerPixel);
        }

        /// <summary>
        /// Calculate units per tic
        /// </summary>
        /// <param name="widthInPixels"></param>
        /// <param name="ticNum"></param>
        /// <param name="unitID"></param>
        /// <returns></returns>
        public static double CalcUnitValuePerTic(int widthInPixels, int ticNum, String unitID)
        {
            double unitPerPixlel = CalcUnitValuePerPixel(unitID);
            // Integer division again; 205 pixels over 2 tics gives 102 pixels. The result is
            // rounded down to a nice value so the bar fits the width.
            return NiceNumber.GetRoundDecrement(widthInPixels / ticNum * unitPerPixlel);
        }

        /// <summary>
        /// Unit multiplier
        /// </summary>
        /// <param name="unitID"></param>
        /// <returns></returns>
        public static double CalcUnitValuePerPixel(string unitID)
        {
            var unitsPerPixel = MeasurementInfoProvider.ImageLengthScaleInfo.UnitsPerPixel;
            // No conversion is needed when the requested unit matches the current unit.
            if (!UnitHelper.SameUnit(unitID, MeasurementInfoProvider.CurrentUnitID))
            {
                var unit= MeasurementInfoProvider.LengthUnitSettings.SearchUnitByID(unitID);
                if( unit != null)
                {
                    // Rescales by the ratio of multipliers; an unknown unit id leaves the
                    // current-unit value unchanged.
                    unitsPerPixel *= MeasurementInfoProvider.CurrentUnitMultiplier / unit.Multiplier;
                }
            }

            return unitsPerPixel;
        }

        /// <summary>
        /// Generate scale bar text
        /// </summary>
        /// <param name="valueInUnit"></param>
        /// <param name="unitID"></param>
        /// <returns></returns>
        public static string GenerateScaleBarText(double valueInUnit, string unitID ="")
        {
            var unitSymbol = MeasurementInfoProvider.CurrentUnitSymbol;
			// An empty or blank unit id keeps the current unit symbol.
			if(!string.IsNullOrWhiteSpace( unitID))
			{
                var unit = MeasurementInfoProvider.LengthUnitSettings.SearchUnitByID(unitID);
                if (unit != null)
                {
                    unitSymbol = unit.Symbol;
                }
            }
            // The value is formatted with the current culture's default number format.
            return string.Format("{0} {1}", valueInUnit, unitSymbol);
        }

        /// <summary>
        /// Check scale bar unit id when image is loaded
        /// </summary>
        /// <param name="picDoc"></param>
        /// <param name="shape"></param>
        public static void CheckScaleBarUnit(IPicDocument picDoc, ShapeScaleBar shape)
        {
            if (shape == null || picDoc==null)
                return;
        
            //check whether unit id still exists
            MeasurementInfoProvider.LengthUnitSettings.SearchUnitByID(shape.ScaleBarSettings.UnitID);
            // Only repairs the unit when the stored id no longer exists; a valid id is left alone.
            if(! MeasurementInfoProvider.LengthUnitSettings.UnitExists(shape.ScaleBarSettings.UnitID))
            {
                //try image unit id first
                if( MeasurementInfoProvider.LengthUnitSettings.UnitExists(picDoc.ScaleInfo.UnitID))
                {
                    // Prefers the image's own unit so the bar matches the document's calibration.
                    shape.ScaleBarSettings.UnitID = picDoc.ScaleInfo.UnitID;
                

                }else{
                //use default one
                    shape.ScaleBarSettings.UnitID = MeasurementInfoProvider.LengthUnitSettings.DefaultUnit;

                }
                // Layout and text depend on the unit, so they must be rebuilt after the id
                // changes.
                shape.UpdateLayoutAndText();
            }
            
        }

	}
}
