/*
 * Counts how many line layers an outline setting draws, and for a shape takes the largest count
 * among the shapes that ShapeTraverse.ProcessShape hands to its callback. IsTopLayer reuses that
 * count to test whether a layer index is the last one, counting from the bottom.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    public static class ShapeLineSettingsHelper
    {
        public static int TotalLineLayers(OutlineSettings settings)
        {
            if (settings == null)
                return 0;

            switch (settings.OutlineType)
            {
                case OutlineType.None: return 0;
                case OutlineType.Color: return 1;
                case OutlineType.LineStyle:
                    {
                        LineStyle lineStyle = settings.LineStyle;
                        // A line style that is missing or has no data still counts as one layer,
                        // so the LineStyle case never yields zero.
                        if (lineStyle == null || (!lineStyle.HasData))
                            return 1;
                        else
                            return lineStyle.ItemCount;
                    }
            }
            return 0;
        }

        //indexFromBottom: 0 = bottom
        public static bool IsTopLayer(OutlineSettings settings, int indexFromBottom)
        {
            int totalLayers = TotalLineLayers(settings);
            // The top layer is totalLayers - 1: with 3 layers, index 2 is the top. With no outline
            // (0 layers) only index -1 matches, so no real index is the top.
            return (indexFromBottom == (totalLayers - 1));
        }

        public static int TotalLineLayers(IShape shape)
        {
            if (shape == null)
                return 0;

            int total = 0;
            // Shapes can carry different outline settings, so the result is the deepest stack
            // among all visited shapes rather than a sum.
            ShapeTraverse.ProcessShape(shape, (IShape simpleShape) =>
            {
                if (simpleShape != null)
                {
                    int layers = TotalLineLayers(simpleShape.StyleSettings.LineSettings);
                    if (layers > total)
                        total = layers;
                }
            });

            return total;
        }
    }
}
