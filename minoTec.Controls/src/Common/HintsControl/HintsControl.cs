using System.Windows.Forms;

namespace minoTec.Controls.Common.HintsControl
{
	/// <summary>
	/// 对话框的提示控件
	/// </summary>
	public partial class HintsControl : UserControl
	{
		#region 属性
		/// <summary>
		/// 获取或设置提示文字
		/// </summary>
		public string HintText
		{
			// Reads straight from the disabled, read-only text box, so the text shown and returned
			// are always the same.
			get { return this._txtBox.Text; }
			set
			{
				this._txtBox.Text = value;
			}
		}
		#endregion

		/// <summary>
		/// 默认构造
		/// </summary>
		public HintsControl()
		{
			// Must run first; until it does, the text box is null and HintText throws.
			InitializeComponent();
		}
	}
}
