/*
 * Turns a host control into an eyedropper that samples the screen pixel under the cursor.
 * StartColorPick captures the mouse on the host, subscribes to its MouseMove and MouseDown, and
 * shows a cursor loaded from an embedded resource. Each move copies one screen pixel into a 1x1
 * bitmap, stores it as CurrentColor and raises PickerMoved; a click does the same and raises
 * ColorPicked. StopColorPick unsubscribes and restores the host's earlier capture state. The
 * bitmap, its Graphics and the cursor are created in the constructor and released by Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Utility {
    public class ScreenColorPicker : IDisposable {
        #region 生命周期
        private bool _disposed = false;
        /// <summary>
        /// SetupResources runs before _host is assigned, since it only creates the pixel buffer and
        /// the cursor.
        /// </summary>
        public ScreenColorPicker(Control host) {
            SetupResources();
            _host = host;
        }
        ~ScreenColorPicker() {
            Dispose(false);
        }
        /// <summary>
        /// Managed resources are released only on an explicit Dispose; the finalizer path just sets
        /// the flag. The flag turns repeated calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ( !_disposed ) {
                if ( disposing ) {
                    ReleaseResources();
                }
                _disposed = true;
            }
        }
        #endregion

        #region 开始结束
        /// <summary>
        /// Holds the host's Capture value from before the pick started, so that StopColorPick can
        /// put it back.
        /// </summary>
        bool _bMouseCapture = false;
        bool _isWorking = false;
        Control _host = null;
        public bool IsWorking {
            get { return _isWorking; }
        }
        /// <summary>
        /// Capturing the mouse keeps MouseMove and MouseDown arriving at the host even when the
        /// pointer is over other windows, which is what allows pixels outside the host to be
        /// sampled.
        /// </summary>
        public void StartColorPick() {
            _isWorking = true;
            if ( _host != null ) {
                _bMouseCapture = _host.Capture;
                _host.Capture = true;
                HookupEvents();
            }
            Cursor.Current = _cursor;
        }

        public void StopColorPick() {
            // The _isWorking guard makes a stop without a prior start do nothing.
            if ( _isWorking ) {
                UnhookEvents();
                _host.Capture = this._bMouseCapture;
                _isWorking = false;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region 事件
        private void FireEvent_ColorPicked() {
            if ( ColorPicked != null ) {
                ColorPicked(this, new EventArgs());
            }
        }
        private void FireEvent_PickerMoved() {
            if ( PickerMoved != null ) {
                PickerMoved(this, new EventArgs());
            }
        }
        private void FireEvent_AskedForCancel() {
            if ( AskedForCancel != null ) {
                AskedForCancel(this, new EventArgs());
            }
        }
        public event EventHandler ColorPicked;
        public event EventHandler PickerMoved;
        public event EventHandler AskedForCancel;

        #endregion

        #region 颜色获取
        Bitmap _bmpPixel = null;
        Graphics _graphicsPixel = null;
        Color _crCurrent = Color.White;
        public Color CurrentColor {
            get { return _crCurrent; }
            set { _crCurrent = value; }
        }
        #endregion

        #region 资源管理
        Cursor _cursor = null;
        private void SetupResources() {
            _bmpPixel = new Bitmap(1, 1);
            _crCurrent = Color.White;
            _graphicsPixel = Graphics.FromImage(_bmpPixel);

            Type type = this.GetType();
            // Cursor(Type, string) looks up the resource relative to this type's namespace in its
            // assembly, so the .cur file must be embedded under that name.
            _cursor = new Cursor(type, "Resources.ColorPicker.cur");
        }
        /// <summary>
        /// Each field is set to null after disposal so that a second call skips it. The Graphics is
        /// disposed before the bitmap it draws on.
        /// </summary>
        private void ReleaseResources() {
            if ( _graphicsPixel != null ) {
                _graphicsPixel.Dispose();
                _graphicsPixel = null;
            }
            if ( _bmpPixel != null ) {
                _bmpPixel.Dispose();
                _bmpPixel = null;
            }
            if ( _cursor != null ) {
                _cursor.Dispose();
                _cursor = null;
            }
        }
        #endregion

        #region 事件管理
        private void HookupEvents() {
            if ( _host != null ) {
                _host.MouseMove += new MouseEventHandler(_host_MouseMove);
                _host.MouseDown += new MouseEventHandler(_host_MouseDown);
            }
        }
        private void UnhookEvents() {
            if ( _host != null ) {
                _host.MouseMove -= new MouseEventHandler(_host_MouseMove);
                _host.MouseDown -= new MouseEventHandler(_host_MouseDown);
            }
        }

        #endregion

        #region 鼠标动作处理
        /// <summary>
        /// Cursor.Position is in screen coordinates, so CopyFromScreen copies the single pixel
        /// under the pointer to (0,0) of the 1x1 bitmap, and GetPixel reads it back. The position
        /// used is the one at the time of the call, not the event's client coordinates.
        /// </summary>
        private void SetCurrentColorUnderMouse() {
            Point pointMouse = Cursor.Position;
            Point pointSource = new Point(0, 0);
            Size size = new Size(1, 1);
            _graphicsPixel.CopyFromScreen(pointMouse, pointSource, size, CopyPixelOperation.SourceCopy);
            _crCurrent = _bmpPixel.GetPixel(0, 0);
        }

        private void _host_MouseMove(object sender, MouseEventArgs e) {
            try {
                // The check drops events that arrive while no pick is active. Exceptions are
                // logged rather than propagated out of the host's mouse event.
                if ( !this._isWorking ) {
                    return;
                }
                SetCurrentColorUnderMouse();
                FireEvent_PickerMoved();
            } catch ( Exception ex ) {
                LogHelper.LogError(ex);
            }
        }

        private void _host_MouseDown(object sender, MouseEventArgs e) {
            try {
                if ( !this._isWorking ) {
                    return;
                }
                // A click samples again before raising ColorPicked but does not stop the pick;
                // ending it is left to the subscriber.
                SetCurrentColorUnderMouse();
                FireEvent_ColorPicked();
            } catch ( Exception ex ) {
                LogHelper.LogError(ex);
            }
        }
        #endregion


        #region IDisposable 成员

        public void Dispose() {
            Dispose(true);
            // SuppressFinalize skips the finalizer once resources have been released here.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
