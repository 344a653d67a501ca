/*
 * Keeps one shared instance that owns a hidden ToolStripMenuItem, used to test whether a key
 * combination is accepted as a menu shortcut. It also sets a menu item's shortcut display text in
 * the format produced by ShortcutKeyHelper. Dispose releases the hidden item.
 */
using System;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class ShortcutHelper : IDisposable
    {
        ToolStripMenuItem _menuItem;
        bool _disposed = false;

        static object s_syncObject = new object();
        static ShortcutHelper _instance = null;

        public static ShortcutHelper GetInstance()
        {
            // The lock makes concurrent first calls create only one instance.
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new ShortcutHelper();
                }
            }
            return _instance;
        }

        private ShortcutHelper()
        {
            _menuItem = new ToolStripMenuItem();
        }

        ~ShortcutHelper()
        {
            // The finalizer passes false, so the managed menu item is not touched from the
            // finalizer thread.
            Dispose(false);
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_menuItem != null)
                    {
                        _menuItem.Dispose();
                        _menuItem = null;
                    }
                }

                _disposed = true;
            }
        }

        #endregion

        public bool IsShortcutKeyValid(Keys key)
        {
            bool valid = false;
            try
            {
                // The ShortcutKeys setter throws for combinations that WinForms does not accept as
                // shortcuts. Any exception lands in the catch, and the method then returns false.
                _menuItem.ShortcutKeys = key;
                valid = true;
            }

            // empty catch ok:
            catch
            { }

            return valid;
        }

        public void SetMenuItemShortcutString(ToolStripMenuItem menuItem)
        {
            if (menuItem != null)
            {
                // For example, Control|Shift|F5 is shown as "Ctrl+Shift+F5", and Keys.None gives
                // an empty display string.
                string strShortcut = ShortcutKeyHelper.GetShortcutKeyString(menuItem.ShortcutKeys);
                menuItem.ShortcutKeyDisplayString = strShortcut;
            }
        }

        #region IDisposable Members

        // 实现IDisposable 中的Dispose方法
        public void Dispose()
        {
            // 必须为true
            Dispose(true);
            // 通知垃圾回收器不再调用终结器（析构函数）
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
