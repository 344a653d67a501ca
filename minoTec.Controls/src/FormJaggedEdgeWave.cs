/*
 * Dialog for wavy-line options that works like the irregular-line dialog. Every DataChanged from
 * the embedded control copies the control's values into _data and hands that object to the
 * IDataEventListener. SetData fills both _data and the control, and GetData reads from the control
 * directly. The OK and Cancel buttons are laid out in the bottom panel again on load and on each
 * resize.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class FormJaggedEdgeWave : Form
    {
        IDataEventListener _dataListener;
        WavyLineSettings _data;

        public FormJaggedEdgeWave(IDataEventListener dataListener)
        {
            _data = new WavyLineSettings();
            _dataListener = dataListener;
            InitializeComponent();
        }

        public void SetData(WavyLineSettings data)
        {
            _data.CopyFrom(data);
            // The caller's object, not _data, goes to the control; _data only tracks the values
            // for the listener.
            _ucWavyLineOptions.SetData(data);
        }

        public void GetData(WavyLineSettings data)
        {
            // Bypasses _data and returns the control's current values.
            _ucWavyLineOptions.GetData(data);
        }

        private void _ucWavyLineOptions_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _ucWavyLineOptions.GetData(_data);
                // The same _data instance is passed on every change, with its contents replaced
                // each time.
                _dataListener.OnDataChanged(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormJaggedEdgeWave_Load(object sender, EventArgs e)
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

        private void FormJaggedEdgeWave_Resize(object sender, EventArgs e)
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
