/*
 * Copies formatting from one selected shape and pastes it onto a selection, holding it in between
 * in the static FormatPainterDataContainer, so a paste has nothing to apply until a copy has run.
 * Copy stores the style settings and block text of the first shape that supports formatting. Paste
 * applies the stored data to each shape that ShapeTraverse.ProcessShapes visits.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    public static class FormatPainterHelper
    {
        public static bool CopyFormattingToContainer(List<IShape> selectedShapes)
        {
            return CopyFormattingToContainer(ShapeTraverseHelper.FindFirstShapeSupportFormatting(selectedShapes));
        }

        public static bool PasteFormattingToShapes(List<IShape> selectedShapes)
        {
            bool isPasted = false;

            if (FormatPainterDataContainer.HasData
                && selectedShapes != null && selectedShapes.Count > 0)
            {
                FormatPainterData data = FormatPainterDataContainer.Data;

                ShapeTraverse.ProcessShapes(selectedShapes, (IShape simpleShape) =>
                {
                    ShapePropertiesHelper.UpdateShapeWithFormatPainterData(simpleShape, data);
                });

                // Returns true once data exists and the list is non-empty, however many shapes the
                // traversal actually updated.
                isPasted = true;
            }

            return isPasted;
        }

        private static bool CopyFormattingToContainer(IShape shape)
        {
            bool isDataDetected = false;

            // When the finder returns no shape, the container is left untouched and the method
            // returns false.
            if (shape != null)
            {
                FormatPainterDataContainer.SetData(shape.StyleSettings, shape.BlockText);
                isDataDetected = true;
            }

            return isDataDetected;
        }
    }
}
