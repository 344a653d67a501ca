/*
 * Contract for opening a document with a given OpenOfficeDocAction.
 */
namespace minoTec.Interface
{
    public interface IOpenOfficeDocument
    {
        void OpenDocument(OpenOfficeDocAction action);

    }
}
