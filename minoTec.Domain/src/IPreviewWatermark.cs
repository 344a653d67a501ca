/*
 * Three internal callback contracts. IPreviewGridOverlay exposes the document, picture box and
 * length units and takes an ImageGridOverlay to display. IPreviewEdit takes shape spatial data,
 * and IPersistGridOverlay takes a GridOverlay.
 */
namespace minoTec.Domain
{
    internal interface IPreviewGridOverlay
    {
        minoTec.Interface.IPicDocument PicDoc { get; }
        minoTec.Interface.IPicBox PicBox { get; }
        minoTec.Interface.LengthUnitSettings LengthUnitSettings { get; }

        void UpdateWithGridOverlay(minoTec.Interface.ImageGridOverlay data);
    }

    internal interface IPreviewEdit
    {
        void PreviewEditing(minoTec.Interface.ShapeSpatialData data);
    }

    internal interface IPersistGridOverlay
    {
        void PersistGridOverlay(minoTec.Interface.GridOverlay data);
    }
}
