/*
 * Dialog for editing an arrow-head setting through an embedded config control. Callers construct
 * it with an optional listener, call Init and then SetData, show it, and read the result back with
 * GetData. SetData copies the input into a private instance and hands that instance to the
 * control. Each change in the control is forwarded live to the listener.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class FormEditLineArrowHead : Form
    {
        /// <summary>
        /// Created once in InitMembers and never reassigned, so the control and GetData always work
        /// on this same instance.
        /// </summary>
        private LineArrowHead _data;
        private LineArrowHeadType _arrowType;
        private IDataEventListener _dataListener;        

        public LineArrowHeadType ArrowType
        {
            get { return _arrowType; }
            set { _arrowType = value; }
        }

        public FormEditLineArrowHead(IDataEventListener dataListener)
        {
            _dataListener = dataListener;

            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _data = new LineArrowHead();
            _arrowType = LineArrowHeadType.Unknown;
        }

        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc)
        {
            _ucConfigLineArrowHead.Init(dialogFactory, picDoc);
        }

        public void SetData(LineArrowHead data, LineArrowHeadType arrowType, SimpleColor previewLineColor)
        {
            _arrowType = arrowType;

            // Copies values in rather than keeping the caller's reference, so the edits land in
            // _data.
            _data.CopyFrom(data);

            _ucConfigLineArrowHead.SetCurrentData(_data);

            _ucConfigLineArrowHead.SetPreviewLineColor(previewLineColor);

            _ucConfigLineArrowHead.DataChanged += _ucConfigLineArrowHead_DataChanged;

            SetControlStatus();
        }

        public void GetData(LineArrowHead data)
        {
            data?.CopyFrom(_data);
        }

        private void SetControlStatus()
        {
            // With no data the editing panel is locked, while OK and Cancel in _pnlBottom stay
            // usable.
            _pnlMain.Enabled = _data.HasData;
        }

        #region event handlers

        private void FormEditLineArrowHead_Load(object sender, EventArgs e)
        {
            try
            {
                // Repeated here because the form may be shown without SetData; the fresh instance
                // from InitMembers then decides.
                SetControlStatus();

                UtilUI.HCenterControls(_pnlBottom, this.btnOK, this.btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormEditLineArrowHead_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps both buttons horizontally centred as the bottom panel's width changes.
                UtilUI.HCenterControls(_pnlBottom, this.btnOK, this.btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucConfigLineArrowHead_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a listener, edits stay only in _data until GetData copies them out.
                if (_dataListener != null)
                {
                    // Pairs the current values with the type from SetData, or Unknown if it was
                    // never called.
                    LineArrowHeadData data = new LineArrowHeadData(_data, _arrowType);
                    _dataListener.OnDataChanged(data);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}
