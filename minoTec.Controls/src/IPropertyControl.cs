using minoTec.Controls;
using minoTec.Interface;

namespace minoTec.Controls
{
    /// <summary>
    /// 属性对话框控制面板接口
    /// </summary>
    public interface IPropertyControl
    {
        /// <summary>
        /// 重新设置控件大小
        /// </summary>
        void ResetSize();

        /// <summary>
        /// 设置编辑控制器
        /// </summary>
        /// <param name="editController"></param>
        void SetEditController(IEditController editController);

        /// <summary>
        /// 更新控件状态
        /// </summary>
        void UpdateControlStatus();

        /// <summary>
        /// 向父容器传递关闭事件
        /// </summary>
        void FireAskForCloseEvent();

		/// <summary>
		/// 概览框高度
		/// </summary>
		int OverviewBoxHeight { get; set; }
    }
}
