/*
 * Sizes Windows Forms windows to cover the screen and checks or restores a window's minimized
 * state. The methods that take an IWin32Window act only when it is a Form; for anything else they
 * do nothing or return false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class UtilForm
    {
        /// <summary>
        /// 設定表單使用全部的螢幕範圍 (表單的顯示模式必須是 Normal)
        /// </summary>
        /// <param name="frm"></param>
        public static void SetFullScreenForForm(Form frm)
        {
            if (frm != null)
            {
                // VirtualScreen spans all monitors, so the form covers the whole desktop. Its Left
                // and Top can be negative when a monitor sits left of or above the primary one.
                Size sz = new Size(SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);

                int virtualScreenLeft = SystemInformation.VirtualScreen.Left;
                int virtualScreenTop = SystemInformation.VirtualScreen.Top;

                frm.SetBounds(virtualScreenLeft, virtualScreenTop, sz.Width, sz.Height);
            }
        }

        /// <summary>
        /// 設定表單使用全部螢幕範圍
        /// </summary>
        /// <param name="frmParent">可以填入表單的母視窗或任何可以提取出 Handle 屬性的表單物件</param>
        /// <param name="frm"></param>
        public static void SetFullScreenForForm(IWin32Window frmParent, Form frm)
        {
            // Screen.FromHandle picks the single monitor holding the largest part of that window.
            // Unlike the other overload there is no null check, so both arguments must be
            // non-null.
            Rectangle rScreen = Screen.FromHandle(frmParent.Handle).Bounds;

            frm.Left = rScreen.Left;
            frm.Top = rScreen.Top;
            frm.Width = rScreen.Width;
            frm.Height = rScreen.Height;
        }

        public static void RestoreWindow(IWin32Window window)
        {
            // The as cast yields null for non-Form windows, which makes the call a no-op for them.
            Form frmRestore = window as Form;

            if (frmRestore != null)
            {
                frmRestore.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 檢查視窗是否縮至最小
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public static bool IsWindowMinimized(IWin32Window window)
        {
            bool isMinimized = false;
            Form frmRestore = window as Form;

            if (frmRestore != null)
            {
                isMinimized = (frmRestore.WindowState == FormWindowState.Minimized);
            }

            return isMinimized;
        }

        /// <summary>
        /// 若只是縮在最小視窗的情況下，則恢復視窗
        /// </summary>
        /// <param name="window"></param>
        public static void RestoreWindowFromMinimized(IWin32Window window)
        {
            Form frmRestore = window as Form;

            if (frmRestore != null)
            {
                // Only a minimized form is touched; a maximized form stays maximized, unlike
                // RestoreWindow, which sets Normal from any state.
                if (frmRestore.WindowState == FormWindowState.Minimized)
                {
                    frmRestore.WindowState = FormWindowState.Normal;
                }
            }
        }
    }
}
