/*
 * An export step that checks the chosen image type against the supported list. If it is found, the
 * process moves to the next step. Otherwise the user sees an error message and the process
 * restarts. An empty list therefore always restarts.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// 图像类型处理规范。
    /// </summary>
    internal class StepValidateImageType : IProcessStep
    {
        private ImageType[] _typesSupported;
        private ExportFileData _data;

        /// <summary>
        /// 用导出文件数据及支持的图像类型初始化一个<see cref="StepValidateImageType"/> 的新实例。
        /// </summary>
        /// <param name="data">导出文件数据。</param>
        /// <param name="typesSupported">支持的图像类型。</param>
        public StepValidateImageType(ExportFileData data, ImageType[] typesSupported)
        {
            _data = data;
            _typesSupported = typesSupported;
        }

        /// <summary>
        /// 处理过程。
        /// </summary>
        public ProcessStepResult Process()
        {
            ImageType type = _data.ImageType;

            // A linear scan is enough for this short array; the first match ends the check.
            for (int i = 0, n = _typesSupported.Length; i < n; i++)
            {
                if (type == _typesSupported[i])
                {
                    return ProcessStepResult.NextStep;
                }
            }

            UtilMsgBox.ShowErrorMsg(Properties.Resources.ProcessStep_InfoSupportedImage);
            // Restart sends the process back so the user can choose a different file.
            return ProcessStepResult.Restart;
        }
    }
}
