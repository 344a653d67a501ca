/*
 * Shows a progress window that runs an IProgressTask and reflects its progress. On Load it
 * configures the bar from ProgessType and registers itself as the task's Host. On Shown it centers
 * the Cancel button, starts the task, and enables Cancel only if the task then reports running.
 * The task reports back through OnUpdateProgress, OnProgressCompleted and OnProgressCanceled, each
 * of which marshals itself onto the UI thread when called from another thread.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public partial class ProgressDialog : Form, IProgressTaskHost
    {
        private delegate void DelegateVoid();
        private IProgressTask _task;
        private ProgressType _progressType;
        private delegate void DelegateShowStatus(int percentage, string status);

        /// <summary>
        /// Read only in the Load handler, so it must be set before the dialog is shown.
        /// </summary>
        public ProgressType ProgessType
        {
            get { return _progressType; }
            set { _progressType = value; }
        }

        public ProgressDialog(string title, string info, IProgressTask task)
        {
            InitializeComponent();
            this.Text = title;
            _lblInfo.Text = info;
            _task = task;
        }

        private void SetControlStatus()
        {
            _btnCancel.Enabled = _task.IsRunning;
        }

        /// <summary>
        /// Indeterminate shows a marquee. Every other type uses a continuous 0-100 bar, the same
        /// range OnUpdateProgress clamps to.
        /// </summary>
        private void ConfigProgressBar()
        {
            switch (_progressType)
            {
                case ProgressType.Indeterminate:
                    _progressBar.Style = ProgressBarStyle.Marquee;
                    break;
                default:
                    _progressBar.Minimum = 0;
                    _progressBar.Maximum = 100;
                    _progressBar.Style = ProgressBarStyle.Continuous;
                    break;
            }
        }

        #region Event handling
        /// <summary>
        /// Only asks a running task to cancel. The designer also gives this button
        /// DialogResult.Cancel, so a click closes a dialog shown with ShowDialog as well.
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (_task.IsRunning)
                {
                    _task.Cancel();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void ProgressDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ConfigProgressBar();
                _task.Host = this;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, _btnCancel);
                // Starting the task in Shown lets the window appear before work begins, and Host
                // has already been assigned in Load, before Start is called.
                _task.Start();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// From another thread it re-posts itself with BeginInvoke and returns at once. On the UI
        /// thread it sets DialogResult to OK, which closes a dialog shown with ShowDialog.
        /// </summary>
        public void OnProgressCompleted()
        {
            if (this.InvokeRequired)
            {
                DelegateVoid onCompleted = new DelegateVoid(OnProgressCompleted);
                BeginInvoke(onCompleted);
            }
            else
            {
                try
                {
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Uses the same marshalling as OnProgressCompleted but closes with DialogResult.Cancel.
        /// </summary>
        public void OnProgressCanceled()
        {
            if (this.InvokeRequired)
            {
                DelegateVoid onCanceled = new DelegateVoid(OnProgressCanceled);
                BeginInvoke(onCanceled);
            }
            else
            {
                try
                {
                    DialogResult = DialogResult.Cancel;
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }

        public void OnUpdateProgress(int percentage, string status)
        {
            if (this.InvokeRequired)
            {
                DelegateShowStatus delShowStatus = new DelegateShowStatus(OnUpdateProgress);
                BeginInvoke(delShowStatus, percentage, status);
            }
            else
            {
                try
                {
                    // Clamped to 0..100 because ProgressBar.Value throws outside Minimum..Maximum;
                    // a report of 120, for example, shows as 100.
                    UtilValueRange.ClampInt(ref percentage, 0, 100);
                    _progressBar.Value = percentage;
                    _lblProgress.Text = status;
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }
        #endregion
    }
}
