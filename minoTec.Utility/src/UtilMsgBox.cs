/*
 * Wraps MessageBox.Show with titles and icons taken from resource strings for warning,
 * information, error and confirmation messages. The TopMost variants create a temporary,
 * never-shown form marked TopMost and pass it as the owner, so the box appears above other
 * top-most windows. That form is disposed once the box closes. SyncShowErrorMsg runs ShowErrorMsg
 * on the thread that owns a given control, for callers on worker threads.
 */
using System;

using System.Windows.Forms;
using minoTec.Utility.Properties;

namespace minoTec.Utility
{
    public class UtilMsgBox
    {

        /// <summary>
        /// 显示警告消息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static DialogResult ShowWarningMsg(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Warning;
            return MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示提示消息
        /// </summary>
        /// <param name="msg"></param>
        public static DialogResult ShowInfoMsg(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Info;
            return MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="msg"></param>
        public static DialogResult ShowErrorMsg(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Error;
            return MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 顶级窗口显示错误消息。
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static DialogResult ShowErrorMsgTopMost(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Error;

            using (Form form = new Form())
            {
                form.TopMost = true;

                // MessageBox.Show blocks until the user closes the box, so the using block
                // disposes the owner form only after a result exists.
                return MessageBox.Show(form, msg, msgTitle, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 提示的通用界面
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static DialogResult ShowConfirmMsg2(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Confirm;
            // The result is DialogResult.Yes or DialogResult.No; ShowConfirmMsg3 adds Cancel.
            return MessageBox.Show(msg, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Confirm 消息框，在顶级窗口显示，确保不被最顶上的窗口遮挡界面
        /// 事实上的模态显示。
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static DialogResult ShowConfirmMsg2TopMost(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Confirm;

            using(Form form = new Form())
            {
                form.TopMost = true;

                return MessageBox.Show(form, msg, msgTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 提示的通用界面
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static DialogResult ShowConfirmMsg3(string msg)
        {
            string msgTitle = Resources.UtilMsgBox_Confirm;
            return MessageBox.Show(msg, msgTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The signature matches ShowErrorMsg, so that method can be wrapped in this delegate for
        /// Control.Invoke.
        /// </summary>
        private delegate DialogResult DelegateShowMessage(string msg);

        /// <summary>
        /// 多线程下，同步方式显示错误消息。
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="msg"></param>
        public static DialogResult SyncShowErrorMsg(Control ctrl, string msg)
        {
            Delegate de = new DelegateShowMessage(ShowErrorMsg);
            // Control.Invoke runs the delegate on ctrl's UI thread and blocks the caller until the
            // box is closed. It then returns the DialogResult boxed as object, which is unboxed
            // here; ctrl must already have a window handle.
            return (DialogResult)ctrl.Invoke(de, new Object[]{msg});
        }
    }
}
