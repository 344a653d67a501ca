/*
 * A singleton that shows a splash form on its own background STA thread with its own message loop
 * and closes it from the calling thread. ShowSplash stores the display settings and starts the
 * thread, and StartSplahScreen builds a FormSplashScreen and runs it. s_syncObject and
 * _closeRequested coordinate the handshake. The form's Load handler either publishes the form in
 * _frm or closes it at once if CloseSplash already ran, and CloseSplash sets the flag and takes
 * _frm under the same lock. The static methods forward to the instance.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// Splash Form 的控制器
    /// </summary>
    public class SplashScreenController
    {
        private FormSplashScreen _frm;
        private bool _closeRequested;
        private SplashScreenController()
        {

        }

        /// <summary>
        /// This object guards both singleton creation and the _frm and _closeRequested handshake.
        /// </summary>
        private static object s_syncObject = new object();
        private static SplashScreenController _instance;

        /// <summary>
        /// 获取单一的实例, 通常在程序的启动阶段已经启动 Splash Screen
        /// </summary>
        /// <returns></returns>
        public static SplashScreenController GetInstance()
        {
            // The lock ensures that concurrent first calls create only one instance.
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new SplashScreenController();
                }
            }
            return _instance;
        }

        #region 多线程版本

        //   控制程序启动时的屏幕图像.
        //   根据经验: 程序启动时进行图像的复制操作是相对比较慢的.
        System.Threading.Thread _thread;
        private Icon _icon = null;
        private System.Drawing.Image _imgSplash;
        private System.String _copyright;
        private string _productInfo;
        private Point _copyrightLocation;
        private Point _productInfoLocation;

        public void ShowSplash(Icon icon, System.Drawing.Image img, string productInfo, Point productInfoLocation, string copyright, Point copyrightLocation)
        {
            // 创建线程
            _icon = icon;
            // These fields are written before Thread.Start, which makes them visible to the new
            // thread when StartSplahScreen reads them.
            _imgSplash = img;
            _productInfo = productInfo;
            _productInfoLocation = productInfoLocation;
            _copyright = copyright;
            _copyrightLocation = copyrightLocation;
            lock (s_syncObject)
            {
                // The flag is reset so a CloseSplash from an earlier splash does not immediately
                // close this one.
                _closeRequested = false;
            }

            // The wait cursor applies to the whole application until CloseSplash clears it.
            Application.UseWaitCursor = true;
            _thread = new System.Threading.Thread(this.StartSplahScreen);
            // The splash thread takes on the caller's UI culture so localized resources on the
            // form match.
            _thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // As a background thread it does not keep the process alive if the splash is never
            // closed.
            _thread.IsBackground = true;
            // Windows Forms requires an STA thread to host the form.
            _thread.SetApartmentState(System.Threading.ApartmentState.STA);
            _thread.Start();
        }

        public void CloseSplash()
        {
            Application.UseWaitCursor = false;
            // If the splash thread has not loaded the form yet, the request is remembered and
            // applied when it loads. Closing is
            // asynchronous because the form belongs to the other thread.
            FormSplashScreen frm;
            lock (s_syncObject)
            {
                _closeRequested = true;
                frm = _frm;
                // _frm is taken and cleared under the lock, so a second CloseSplash finds null and
                // does nothing.
                _frm = null;
            }
            if (frm != null && !frm.IsDisposed)
            {
                frm.AsyncCloseForm();
                _thread = null;
            }
        }

        public void AsyncShowStatus(string strMsg)
        {
            // _frm is read without the lock. Messages sent before the Load handler registers the
            // form, or before its handle exists, are dropped.
            if (_frm != null && _frm.IsFormHandleCreated)
            {
                _frm.AsyncUpdateStatus(strMsg);
            }
        }

        private void StartSplahScreen()
        {

            // 启动窗口.
            FormSplashScreen frm = new FormSplashScreen(_imgSplash);
            frm.Icon = _icon;
            frm.Copyright = _copyright;
            frm.CopyrightLocation = _copyrightLocation;
            frm.ProductInfo = _productInfo;
            frm.ProductInfoLocation  = _productInfoLocation;
            // Load runs on the splash thread. It takes the same lock, so exactly one side sees the
            // other's state: either the close request or the published form.
            frm.Load += delegate(object sender, EventArgs e)
            {
                lock (s_syncObject)
                {
                    if (_closeRequested)
                        frm.Close();
                    else
                        _frm = frm;
                }
            };
            // Application.Run blocks the splash thread in its message loop until the form closes.
            Application.Run(frm);      // 运行一个线程.
        }
   
        // 静态方法.
        public static void ShowSplashScreen(Icon icon, System.Drawing.Image img, string productInfo, Point productInfoLocation, string copyright, Point copyrightLocation)
        {
            SplashScreenController.GetInstance().ShowSplash(icon, img, productInfo, productInfoLocation, copyright, copyrightLocation);
        }

        public static void CloseSplashScreen()
        {
            SplashScreenController.GetInstance().CloseSplash();
        }
        #endregion

    }
}
