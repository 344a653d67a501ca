/*
 * Minimizes every open form of the application for as long as an instance lives, then puts each
 * form back to the window state it had. The constructor records each form's current state,
 * minimizes it, and blocks the calling thread for the given time if anything was actually
 * minimized or a delay is forced. Dispose writes the recorded states back and empties the record.
 * The finalizer only marks the object disposed and leaves the forms as they are, so forms come
 * back only through an explicit Dispose, for example at the end of a using block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class DialogMinimizer : IDisposable
    {
        #region Private Members
        private bool _disposed;
        /// <summary>
        /// Each form seen during minimizing, mapped to the window state it had before, so
        /// RestoreWindowsState can give back, say, Maximized rather than Normal.
        /// </summary>
        private Dictionary<Form, FormWindowState> _frmStates;
        /// <summary>
        /// Milliseconds handed to Thread.Sleep after minimizing.
        /// </summary>
        private int _dialogMinimizedTime;
        /// <summary>
        /// When true, the sleep happens even if every form was already minimized.
        /// </summary>
        private bool _forceDelay;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Work starts here and not in a separate call: the constructor itself minimizes and may
        /// block the caller, for example for about 300 ms when dialogMinimizedTime is 300.
        /// </summary>
        public DialogMinimizer(int dialogMinimizedTime, bool forceDelay = false)
        {
            _frmStates = new Dictionary<Form, FormWindowState>();

            _forceDelay = forceDelay;
            _dialogMinimizedTime = dialogMinimizedTime;
            MinimizeWindows();
        }

        /// <summary>
        /// Passes false, so the finalizer thread never touches the forms; only Dispose() restores
        /// them.
        /// </summary>
        ~DialogMinimizer()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            // The flag makes a second Dispose a no-op, so states are written back at most once.
            if (!_disposed)
            {
                if (disposing)
                {
                    RestoreWindowsState();
                }
                _disposed = true;
            }
        }
        #endregion

        #region Private Methods
        private void MinimizeWindows()
        {
            Boolean bExistWindowsNotMinimized = false;

            // Emptied first so that no state from an earlier run survives into this one.
            _frmStates.Clear();

            FormCollection frms = Application.OpenForms;
            if (frms != null)
            {
                foreach (Form frm in frms)
                {
                    // The state is recorded before it is changed; recording it afterwards would
                    // store Minimized for every form.
                    _frmStates.Add(frm, frm.WindowState);

                    if (frm.WindowState != FormWindowState.Minimized)
                    {
                        bExistWindowsNotMinimized = true;
                    }

                    frm.WindowState = FormWindowState.Minimized;
                }
            }

            // With no open forms, or all of them already minimized, nothing changed on screen and
            // the sleep is skipped unless forceDelay is set.
            if (bExistWindowsNotMinimized || _forceDelay)
            {
                System.Threading.Thread.Sleep(_dialogMinimizedTime);
            }
        }

        private void MinimizeWindows(Form frmExceptional)
        {
            _frmStates.Clear();

            FormCollection frms = Application.OpenForms;
            if (frms == null)
            {
                return;
            }

            foreach (Form frm in frms)
            {
                if (frm != frmExceptional)
                {
                    _frmStates.Add(frm, frm.WindowState);

                    frm.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Writes each recorded state back, then clears the record, so a later call restores
        /// nothing.
        /// </summary>
        private void RestoreWindowsState()
        {
            foreach (KeyValuePair<Form, FormWindowState> pair in _frmStates)
            {
                Form frm = pair.Key;
                FormWindowState fmState = pair.Value;

                frm.WindowState = fmState;
            }
            _frmStates.Clear();
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            // Restoring is already done here, so the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
