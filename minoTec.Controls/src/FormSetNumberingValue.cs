/*
 * Asks for a starting number in a dialog whose spinner accepts 1 to 65536. The constructor stores
 * the given number, and Load writes it into the spinner under the _changedByCode guard. Each later
 * user change is read back into _startingNumber and sent to the listener right away.
 * CurrentStartingNumber exposes the stored number to the caller.
 */
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Controls
{
    internal class FormSetNumberingValue : System.Windows.Forms.Form
    {
        #region Variables

        private int _startingNumber = 1;

        /// <summary>
        ///  current parameter value, only valid after dialog closed.
        /// </summary>
        public int CurrentStartingNumber
        {
            get => _startingNumber;
            // Setting it only changes the stored number. The spinner shows it only when UpdateUI
            // runs, which happens on Load.
            set => _startingNumber = value;
        }

        /// <summary>
        /// False by default. Only UpdateUI sets it, and only while it writes the spinner.
        /// </summary>
        bool _changedByCode;
        IDataEventListener _dataEventListener;
        #endregion //Variables

        #region Constructor

        public FormSetNumberingValue(int startingNumber, IDataEventListener dataEventListener)
        {
            _startingNumber = startingNumber;
            _dataEventListener = dataEventListener;
            InitializeComponent();

            InitMembers();
        }


        #endregion //Construtor

        #region Members

        private void InitMembers()
        {
            // The range is set after InitializeComponent. A starting number outside 1..65536 makes
            // the Value assignment in UpdateUI throw during Load, where the error is shown; the
            // spinner keeps 1 and _startingNumber keeps the given value.
            _spinStartingNumber.Minimum = 1;
            _spinStartingNumber.Maximum = 65536;
        }

        private void CollectDataFromUI()
        {
            // The cast truncates toward zero. Any value within 1..65536 fits an int.
            _startingNumber = (int)_spinStartingNumber.Value;
        }

        private void UpdateUI()
        {
            var oldStatus = _changedByCode;
            _changedByCode = true;
            try
            {
                _spinStartingNumber.Value = (decimal)_startingNumber;
            }
            finally
            {
                _changedByCode = oldStatus;
            }
        }
        #endregion //Members

        #region UI Event Handler

        private void FormSetNumberingValue_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();

                //Hcenter buttons
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _spinStartingNumber_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the write made by UpdateUI, so loading the dialog does not report a change.
            if(_changedByCode)
                return;
            try
            {
                CollectDataFromUI();
                // Each user change is reported at once, before OK or Cancel is pressed.
                _dataEventListener.OnDataChanged(_startingNumber);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion //UI Event Handler

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _spinStartingNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetNumberingValue));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._spinStartingNumber = new System.Windows.Forms.NumericUpDown();
            this._pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinStartingNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _spinStartingNumber
            // 
            resources.ApplyResources(this._spinStartingNumber, "_spinStartingNumber");
            this._spinStartingNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinStartingNumber.Name = "_spinStartingNumber";
            this._spinStartingNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinStartingNumber.ValueChanged += new System.EventHandler(this._spinStartingNumber_ValueChanged);
            // 
            // FormSetNumberingValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._spinStartingNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetNumberingValue";
            this.Load += new System.EventHandler(this.FormSetNumberingValue_Load);
            this._pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinStartingNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
