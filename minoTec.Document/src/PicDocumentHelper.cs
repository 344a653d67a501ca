/*
 * Keeps a picture document's scale information and its scale-bar shapes consistent with the length
 * units the system knows. The scale bars are the shapes returned for shape type 85, handled as
 * ShapeScaleBar.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Collections.Generic;

namespace minoTec.Document
{
    public class PicDocumentHelper
    {
        /// <summary>
        /// Returns true when the document's scale unit, or any scale bar's unit, matches unitID
        /// according to UnitHelper.SameUnit. A document without a defined scale reports false even
        /// if it still holds scale bars.
        /// </summary>
        public static bool IsUnitInUse(IPicDocument picDoc, string unitID)
        {
            if (picDoc == null || !picDoc.HasDefinedScale || String.IsNullOrWhiteSpace(unitID))
                return false;

            if(UnitHelper.SameUnit(picDoc.ScaleInfo.UnitID, unitID))
                return true;


            List<IShape> vShapes = picDoc.GetShapesByType(85);
            foreach (IShape shape in vShapes)
            {
                ShapeScaleBar scaleBar = shape as ShapeScaleBar;
                if (scaleBar != null && UnitHelper.SameUnit(scaleBar.ScaleBarSettings.UnitID, unitID))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when there is nothing to check or the unit exists. Otherwise it resets the
        /// scale, deletes all scale bars and returns false, so callers can tell the document
        /// changed.
        /// </summary>
        public static bool CheckDocumentScaleInfo(IPicDocument picDoc)
        {
            bool bRet = true;
            if (picDoc == null || !picDoc.HasDefinedScale)
                return true;

            // 如果文档的比例信息的单位在系统不可用，则删除文档的比例信息
            if (!MeasurementInfoProvider.LengthUnitSettings.UnitExists(picDoc.ScaleInfo.UnitID))
            {
                picDoc.ScaleInfo.Reset();
                picDoc.DeleteShapesByType(85);
                bRet = false;
            }

            return bRet;
        }

        public static void CheckScaleBarsForDocument(IPicDocument picDoc)
        {
            if (picDoc == null)
                return;

            if(picDoc.HasDefinedScale)
            {
                List<IShape> vSalcebars = picDoc.GetShapesByType(85);
                foreach (IShape shape in vSalcebars)
                {
                    // This is a direct cast, so a type-85 shape that is not a ShapeScaleBar throws
                    // InvalidCastException here, whereas IsUnitInUse skips such a shape.
                    ScaleBarHelper.CheckScaleBarUnit(picDoc, (ShapeScaleBar)shape);
                }
            }
            else
            {
                // 如果文档没有定义比例信息，则删除所有比例尺
                picDoc.DeleteShapesByType(85);
            }
        }
    }
}
