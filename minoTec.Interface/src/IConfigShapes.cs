/*
 * Configuration contracts. Color replacement copies ColorReplacementSettings in through SetData
 * and out through GetData, with a previewer attached. Shape-property methods take IDataSettings
 * plus an optional provider and return a bool. Palette configuration also returns a bool.
 */
namespace minoTec.Interface
{
    public interface IConfigColorReplacement
    {
        IPreviewColorReplacement ColorReplacementPreviewer { get; set; }

        void SetData(ColorReplacementSettings data);
        void GetData(ColorReplacementSettings data);
    }

    public interface IConfigShapeProperties
    {
        IShapeProvider ShapeProvider { get; set; }

        bool ConfigLeaderLine(IDataSettings data);
        bool ConfigScaleBar(IDataSettings data);
        bool ConfigAngularDimension(IDataSettings data, IAngularDimensionProvider angularDimensionProvider);
        bool ConfigHighlighter(IDataSettings data, IHighlighterProvider highlighterProvider);
    }

    public interface IConfigure
    {
        bool ConfigColorPalettes();
    }
}
