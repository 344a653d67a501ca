/*
 * A lazily created singleton that fills a CursorController once, in its private constructor, with
 * standard Windows Forms cursors and with cursors loaded from embedded resources. GetCursor then
 * looks cursors up by CursorType through that controller.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility.Properties;

namespace minoTec.Utility
{
    /// <summary>
    /// 系统光标类型构造器。
    /// </summary>
    public class SystemCursorFactory
    {

        //  竞争处理.
        private static object _objLock = new object();
        private static SystemCursorFactory _instance;

        private CursorController _controller;
        /// <summary>
        /// 关联的光标控制器对象。
        /// </summary>
        public CursorController CursorController
        {
            get { return _controller; }
        }

        /// <summary>
        /// 获取单一的系统光标类型构造器对象。
        /// </summary>
        /// <returns></returns>
        public static SystemCursorFactory GetInstance()
        {
            // The lock ensures that only one instance is built. Because the constructor runs
            // inside the lock, every cursor is created once.
            lock (_objLock)
            {
                if (_instance == null)
                {
                    _instance = new SystemCursorFactory();
                }
            }
            return _instance;
        }

        private SystemCursorFactory()
        {
            // 初始化光标管理.
            _controller = new CursorController();

            // 标准光标.
            _controller.AddCursor(CursorType.CursorIDDefault, System.Windows.Forms.Cursors.Default);
            _controller.AddCursor(CursorType.CursorIDCross, System.Windows.Forms.Cursors.Cross);
            _controller.AddCursor(CursorType.CursorIDSizeAll, System.Windows.Forms.Cursors.SizeAll);
            _controller.AddCursor(CursorType.CursorIDSizeNS, System.Windows.Forms.Cursors.SizeNS);
            _controller.AddCursor(CursorType.CursorIDSizeWE, System.Windows.Forms.Cursors.SizeWE);
            _controller.AddCursor(CursorType.CursorIDSizeNESW, System.Windows.Forms.Cursors.SizeNESW);
            _controller.AddCursor(CursorType.CursorIDSizeNWSE, System.Windows.Forms.Cursors.SizeNWSE);
            // The Cursor(Type, string) constructor finds the embedded resource in the type's
            // assembly with the name scoped to the type's namespace. So these names resolve
            // relative to CursorController. Moving that class to another namespace or assembly
            // changes where the .cur files are looked up, and a resource that cannot be found
            // makes construction fail.
            Type type = _controller.GetType();
            // 从资源文件中读取的光标

            _controller.AddCursor(CursorType.CursorIDPan, new Cursor(type, "Resources.Pan.cur"));
            _controller.AddCursor(CursorType.CursorIDPanning, new Cursor(type, "Resources.Panning.cur"));
            _controller.AddCursor(CursorType.CursorIDEmpty, new Cursor(type, "Resources.BlankCursor.cur"));
            _controller.AddCursor(CursorType.CursorIDColorPicker, new Cursor(type, "Resources.ColorPicker.cur"));
            _controller.AddCursor(CursorType.CursorIDColorPickerCross, new Cursor(type, "Resources.ColorPicker_Cross.cur"));
            _controller.AddCursor(CursorType.CursorIDZoom, new Cursor(type, "Resources.Zoom.cur"));
            _controller.AddCursor(CursorType.CursorIDZoomIn, new Cursor(type, "Resources.ZoomIn.cur"));
            _controller.AddCursor(CursorType.CursorIDZoomOut, new Cursor(type, "Resources.ZoomOut.cur"));
        }

        /// <summary>
        /// 获取指定类型的光标对象。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Cursor GetCursor(CursorType type)
        {
            // Lookup, including the result for a type that was never added, is left to
            // CursorController.
            return _controller.GetCursor(type);
        }
    }
}
