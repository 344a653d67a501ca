/*
 * Holds per-session import/export options, currently only whether to open the destination folder
 * after exporting.
 */
using minoTec.Interface;

namespace minoTec.Domain
{
    //此类存储过程中临时需要使用的参数
    //如果需要用户自定义设置，可迁移到设置中
    internal class ImportExportSettings
    {
        private bool _openFolderAfterExporting;

        public bool OpenFolderAfterExporting
        {
            set { _openFolderAfterExporting = value; }
            get { return _openFolderAfterExporting; }
        }

        public void Reset()
        {
            _openFolderAfterExporting = false;
        }
    }
}
