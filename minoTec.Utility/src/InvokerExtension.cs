/*
 * Runs an action for a control on its UI thread. When the caller is on another thread the action
 * is marshalled with Control.Invoke or Control.BeginInvoke; otherwise it runs directly.
 */
using System;
using System.Windows.Forms;


namespace minoTec.Utility
{
    public static class InvokerExtension
    {
        public static void InvokeIfRequired(this Control control, Action action)
        {
            Invoke(control, action);
        }

        public static void BeginInvokeIfRequired(this Control control, Action action)
        {
            BeginInvoke(control, action);
        }

        private static void Invoke(Control control, Action action)
        {
            // A null, disposed or disposing control falls through to running the action on the
            // current thread. When marshalling happens, Invoke blocks until the UI thread has run
            // the action.
            if (control != null && !control.IsDisposed && !control.Disposing && control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private static void BeginInvoke(Control control, Action action)
        {
            // When no marshalling is needed the action runs synchronously here, so callers cannot
            // rely on it always being deferred.
            if (control != null && control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }

}
