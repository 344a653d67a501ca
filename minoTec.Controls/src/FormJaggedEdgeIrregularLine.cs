/*
 * Dialog for irregular-line options that passes each edit to an IDataEventListener as soon as the
 * embedded options control reports a change. _data is the object sent to the listener, and it is
 * refreshed from the control on every DataChanged. SetData fills both _data and the control, while
 * GetData reads straight from the control. The OK and Cancel buttons are laid out in the bottom
 * panel again on load and on every resize.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class FormJaggedEdgeIrregularLine : Form
    {
        IDataEventListener _dataListener;
        IrregularLineSettings _data;

        public FormJaggedEdgeIrregularLine(IDataEventListener dataListener)
        {
            _data = new IrregularLineSettings();
            _dataListener = dataListener;
            InitializeComponent();
        }
        public void SetData(IrregularLineSettings data)
        {
            _data.CopyFrom(data);
            // The control gets the caller's object, not _data, so what it shows comes directly
            // from the argument.
            _ucIrregularLineOptions.SetData(data);
        }

        public void GetData(IrregularLineSettings data)
        {
            // Reads the control, not _data, so it returns whatever the control currently holds.
            _ucIrregularLineOptions.GetData(data);
        }

        private void _ucIrregularLineOptions_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _ucIrregularLineOptions.GetData(_data);
                // The listener receives the same _data instance on every change, with its values
                // overwritten each time.
                _dataListener.OnDataChanged(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormJaggedEdgeIrregularLine_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormJaggedEdgeIrregularLine_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
