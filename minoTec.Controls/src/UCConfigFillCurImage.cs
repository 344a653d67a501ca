/*
 * A user control for editing a zoom factor and focus X/Y for filling with the current image, using
 * three spin boxes. It works on a private FillWithCurrentImageSettings copy. SetData stores values
 * and shows them right away only if the window handle exists; otherwise the Load handler shows
 * them. User edits go through OnDataChanged into CollectDataFromUI and then raise DataChanged.
 * _changedByCode starts true, so spinner events raised during construction are ignored until the
 * constructor clears it.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class UCConfigFillCurImage : UserControl
    {

        FillWithCurrentImageSettings _data = null;

        #region 构造函数和关闭窗体
        public UCConfigFillCurImage()
        {
            InitializeComponent();
            InitMembers();
            // Cleared only after InitializeComponent and InitMembers, because their value and
            // range assignments can raise ValueChanged.
            _changedByCode = false;
        }
        private void InitMembers()
        {
            _data = new FillWithCurrentImageSettings();
            // Zoom is limited to 1–1000; both focus spinners are given an unlimited range.
            UtilUI.SetValueRange(_spinZoomFactor, 1d, 1000d);
            UtilUI.SetUnlimitedRange(_spinFocusX);
            UtilUI.SetUnlimitedRange(_spinFocusY);

        }
        #endregion

        #region 对外公开的属性和函数
        public void SetData(FillWithCurrentImageSettings data)
        {
            _data.CopyFrom(data);
            // Without a handle the values are only stored; UCConfigFillCurImage_Load shows them
            // later through UpdateUI.
            if (IsHandleCreated)
            {
                UpdateUI();
            }
        }
        public void GetData(FillWithCurrentImageSettings data)
        {
            data?.CopyFrom(_data);
        }
        #endregion

        #region 数据和界面 的同步操作
        private void UpdateUI()
        {
            bool oldc = _changedByCode;
            _changedByCode = true;

            // The finally restores the flag even when an assignment throws, for example a
            // ZoomFactor of 0.5, which is below the minimum of 1.
            try
            {
                _spinZoomFactor.Value = (decimal)_data.ZoomFactor;
                _spinFocusX.Value = (decimal)_data.FocusX;
                _spinFocusY.Value = (decimal)_data.FocusY;
            }
            finally
            {
                _changedByCode = oldc;
            }
        }

        private void CollectDataFromUI()
        {
            // decimal values are converted back to double; nothing is repainted here.
            _data.ZoomFactor = (double)_spinZoomFactor.Value;
            _data.FocusX = (double)_spinFocusX.Value;
            _data.FocusY = (double)_spinFocusY.Value;
        }
        #endregion

        #region UI 事件
        /// <summary>
        /// Starts true so events raised before the constructor finishes are ignored.
        /// </summary>
        private bool _changedByCode = true;
        /// <summary>
        /// Shared ValueChanged handler for all three spinners; errors are logged rather than
        /// propagated.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                CollectDataFromUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Pushes data stored by SetData before the handle existed into the spinners.
        /// </summary>
        private void UCConfigFillCurImage_Load(object sender, EventArgs e)
        {

            try
            {
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region 事件
        public event EventHandler DataChanged;

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }
        #endregion

        #region 资源释放
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private Label label3;
        private NumericUpDown _spinZoomFactor;
        private Label _lblZoom;
        private Label _lblX;
        private Label label4;
        private NumericUpDown _spinFocusX;
        private Label label2;
        private NumericUpDown _spinFocusY;
        private Label _lblY;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfigFillCurImage));
            this.label3 = new Label();
            this._spinZoomFactor = new NumericUpDown();
            this._lblZoom = new Label();
            this._lblX = new Label();
            this.label4 = new Label();
            this._spinFocusX = new NumericUpDown();
            this.label2 = new Label();
            this._spinFocusY = new NumericUpDown();
            this._lblY = new Label();
            ((System.ComponentModel.ISupportInitialize)(this._spinZoomFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinFocusX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinFocusY)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _spinZoomFactor
            // 
            this._spinZoomFactor.DecimalPlaces = 2;
            resources.ApplyResources(this._spinZoomFactor, "_spinZoomFactor");
            this._spinZoomFactor.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this._spinZoomFactor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinZoomFactor.Name = "_spinZoomFactor";
            this._spinZoomFactor.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this._spinZoomFactor.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblZoom
            // 
            resources.ApplyResources(this._lblZoom, "_lblZoom");
            this._lblZoom.Name = "_lblZoom";
            // 
            // _lblX
            // 
            resources.ApplyResources(this._lblX, "_lblX");
            this._lblX.Name = "_lblX";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _spinFocusX
            // 
            this._spinFocusX.DecimalPlaces = 2;
            resources.ApplyResources(this._spinFocusX, "_spinFocusX");
            this._spinFocusX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._spinFocusX.Minimum = new decimal(new int[] { 10000, 0, 0, int.MinValue });
            this._spinFocusX.Name = "_spinFocusX";
            this._spinFocusX.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _spinFocusY
            // 
            this._spinFocusY.DecimalPlaces = 2;
            resources.ApplyResources(this._spinFocusY, "_spinFocusY");
            this._spinFocusY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._spinFocusY.Minimum = new decimal(new int[] { 10000, 0, 0, int.MinValue });
            this._spinFocusY.Name = "_spinFocusY";
            this._spinFocusY.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblY
            // 
            resources.ApplyResources(this._lblY, "_lblY");
            this._lblY.Name = "_lblY";
            // 
            // UCConfigFillCurImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this._spinFocusY);
            this.Controls.Add(this._lblY);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._spinFocusX);
            this.Controls.Add(this._lblX);
            this.Controls.Add(this._lblZoom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._spinZoomFactor);
            this.Name = "UCConfigFillCurImage";
            this.Load += new EventHandler(this.UCConfigFillCurImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this._spinZoomFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinFocusX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinFocusY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
