/*
 * Describes a request to open an office document: the product type (Unknown by default), whether
 * to create a new document (true by default) and the name of an existing document (empty by
 * default).
 */
namespace minoTec.Interface
{
    public class OpenOfficeDocAction
    {
        private OfficeProductType _productType = OfficeProductType.Unknown;
        private bool _createNew = true;
        private string _openDocumentName = string.Empty;

        public OfficeProductType ProductType { get => _productType; set => _productType = value; }
        public bool CreateNew { get => _createNew; set => _createNew = value; }
        public string OpenDocumentName { get => _openDocumentName; set => _openDocumentName = value; }
    }
}
