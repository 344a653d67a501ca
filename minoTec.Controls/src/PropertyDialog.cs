using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Render;
using minoTec.Interface;
namespace minoTec.Controls
{
    /// <summary>
    /// 属性对话框事件
    /// </summary>
    public delegate void AskToPreviewSettingsEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 显示属性对话框接口
    /// </summary>
    public interface IPropertyDialogController
    {
        /// <summary>
        /// 更新图像
        /// </summary>
        /// <param name="modifiers"></param>
        void UpdateImage(
            List<IImageRegionModifier> modifiers);
    }
}
