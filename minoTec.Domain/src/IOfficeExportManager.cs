/*
 * Internal contract through which an IOfficeExporter is handed back for release.
 */
namespace minoTec.Domain
{
    #region Interfaces
    internal interface IOfficeExportManager
    {
        #region Methods
        void ReleaseOfficeExporter(IOfficeExporter expoter);
        #endregion
    }
 
    #endregion
}
