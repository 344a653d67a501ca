/*
 * Edits one IrregularLineSettings: auto or manual height, the height value, start and end offsets,
 * and vertical and horizontal flips. SetData loads the settings into the control's own _data
 * instance and pushes them to the widgets. Every widget's change event goes to OnDataChanged,
 * which reads all widgets back into _data and raises DataChanged; callers then read the result
 * with GetData.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
	public partial class UCIrregularLineOptions : UserControl
	{
		/// <summary>
		/// 当前正在装载数据(为了避免引发事件的发生)
		/// </summary>
		bool _changedByCode = false;

		/// <summary>
		/// 当前曲线的绘制数据
		/// </summary>
		IrregularLineSettings _data;

		public UCIrregularLineOptions()
		{
			InitializeComponent();

			InitMembers();
		}

		/// <summary>
		/// 初始化成员
		/// </summary>
		private void InitMembers()
		{
			_data = new IrregularLineSettings();

			// 高度的
			Utility.UtilUI.SetMaxUnlimitedRange(_spinHeight);
			UtilUI.SetMaxUnlimitedRange(_spinOffsetStart);
			UtilUI.SetMaxUnlimitedRange(_spinOffsetEnd);

			_toolStrip.Renderer = new CustomToolStripSystemRenderer();
		}

		/// <summary>
		/// 设置和获取数据
		/// </summary>
		/// <param name="data"></param>
		public void SetData(IrregularLineSettings data)
		{
			// The caller's object is not kept, so edits reach it only through GetData.
			_data.CopyFrom(data);

			UpdateUI();

			SetControlStatus();
		}
		public void GetData(IrregularLineSettings data)
		{
			// A null target is ignored.
			data?.CopyFrom(_data);
		}

		/// <summary>
		/// 更新界面
		/// </summary>
		private void UpdateUI()
		{
			// The earlier flag is restored in finally, so a nested call does not clear suppression
			// too soon and an exception does not leave events muted.
			bool changed = _changedByCode;
			_changedByCode = true;
			try
			{
				_rbAutoHeight.Checked = _data.AutoHeight;
				_rbManualHeight.Checked = (!_data.AutoHeight);

				// Setting Value outside the spinner's Minimum..Maximum throws
				// ArgumentOutOfRangeException.
				_spinHeight.Value = (decimal)_data.Height;
				_spinOffsetStart.Value = (decimal)_data.OffsetAtStartPoint;
				_spinOffsetEnd.Value = (decimal)_data.OffsetAtEndPoint;

				_btnVerticalFlip.Checked = _data.VerticalFlip;
				_btnHorizontalFlip.Checked = _data.HorizontalFlip;
			}
			finally
			{
				_changedByCode=  changed;
			} 
		}
		private void CollectDataFromUI()
		{
			// The manual button is not read, because a false AutoHeight already means manual
			// height.
			_data.AutoHeight = _rbAutoHeight.Checked;

			_data.Height = Convert.ToDouble(_spinHeight.Value);
			_data.OffsetAtStartPoint = Convert.ToDouble(_spinOffsetStart.Value);
			_data.OffsetAtEndPoint = Convert.ToDouble(_spinOffsetEnd.Value);

			_data.VerticalFlip = _btnVerticalFlip.Checked;
			_data.HorizontalFlip = _btnHorizontalFlip.Checked;
		}

		/// <summary>
		/// 设置控件的状态
		/// </summary>
		private void SetControlStatus()
		{
			// For example, AutoHeight true disables the height spinner.
			_spinHeight.Enabled = (!_data.AutoHeight);
		}

		#region DataChanged事件
		public event EventHandler DataChanged;
		private void FireEvent_DataChanged()
		{
			if (this.DataChanged != null)
				this.DataChanged(this, new EventArgs());
		}
		#endregion

		/// <summary>
		/// 参数发生了变化
		/// </summary>
		private void OnDataChanged(object sender, EventArgs e)
		{
			// Skipped while UpdateUI writes the widgets; otherwise each assignment would collect
			// half-updated values and raise DataChanged.
			if (_changedByCode)
				return;
			try
			{
				CollectDataFromUI();

				SetControlStatus();
				FireEvent_DataChanged();
			}
			catch (Exception exp)
			{
				LogHelper.ShowError(exp);
			}
		}

		/// <summary>
		/// 载入
		/// </summary>
		private void UCJaggedLineSettings_Load(object sender, EventArgs e)
		{
			try
			{
				UpdateUI();

				SetControlStatus();
			}
			catch (Exception exp)
			{
				LogHelper.ShowError(exp);
			}
		}
	}
}
