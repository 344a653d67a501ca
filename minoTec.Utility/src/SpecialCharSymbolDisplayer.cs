/*
 * Adapts a list of SpecialCharSymbol items to the gallery displayer interface. It reports the
 * count and a fixed preferred layout of 6 columns, 5 visible rows and 32-pixel cells. It draws and
 * names items by index through a SpecialCharSymbolDrawer that it owns. The index-taking members
 * check IsIndexValid first, except GetSpecialCharSymbol, which expects a valid index from the
 * caller. Dispose releases the drawer following the usual dispose pattern.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// 针对特殊字符符头的展示器。
    /// </summary>
    public class SpecialCharSymbolDisplayer : IGalleryItemsDisplayer, IDisposable
    {
        private const int DefaultColNumber = 6;
        private const int DefaultRowNumber = 5;
        private const int DefaultItemSize = 32;

        /// <summary>
        /// 字符符号的个数。
        /// </summary>
        public int Count
        {
            get
            {
                // Count is 0 when no list has been set, so a null list behaves like an empty one.
                if (_vItems != null)
                {
                    return _vItems.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// 首选的字符符号尺寸。
        /// </summary>
        public Size PreferedItemSize
        {
            // A new 32x32 Size is returned on every call.
            get { return new Size(DefaultItemSize, DefaultItemSize); }
        }

        /// <summary>
        /// 首选的每行停靠的字符符号个数。
        /// </summary>
        public int PreferedColumnCount
        {
            get { return DefaultColNumber; }
        }

        /// <summary>
        /// 首选的可视区域中的行数 Row Number。
        /// </summary>
        public int PreferedRowCountInView
        {
            get { return DefaultRowNumber; }
        }

        /// <summary>
        /// SetOriginalData stores this list by reference, so later changes the caller makes to the
        /// list show up here.
        /// </summary>
        private List<SpecialCharSymbol> _vItems;

        /// <summary>
        /// This flag makes every Dispose call after the first do nothing.
        /// </summary>
        private bool _disposed = false;    //To detect redundant calls

        /// <summary>
        /// 字符符号绘制器。
        /// </summary>
        private SpecialCharSymbolDrawer _drawer;

        /// <summary>
        /// 默认构造一个特殊字符显示器对象。
        /// </summary>
        public SpecialCharSymbolDisplayer()
        {
            _drawer = new SpecialCharSymbolDrawer();
        }

        /// <summary>
        /// 释放特殊字符显示器占有的资源。
        /// </summary>
        ~SpecialCharSymbolDisplayer()
        {
            // The finalizer passes false, so the drawer is left alone during finalization.
            Dispose(false);
        }

        /// <summary>
        /// 释放特殊字符显示器占有的资源。
        /// </summary>
        /// <param name="disposing">是否析构。</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The drawer is released only on an explicit Dispose.
                if (disposing)
                {
                    // Free other state (managed objects).
                    if (_drawer != null)
                    {
                        _drawer.Dispose();
                        _drawer = null;
                    }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// 设置要显示的数据。
        /// </summary>
        /// <param name="vItems"></param>
        public void SetOriginalData(List<SpecialCharSymbol> vItems)
        {
            // Null is accepted; Count then becomes 0 and every index check fails.
            _vItems = vItems;
        }

        /// <summary>
        /// 获取指定索引位置的字符符号。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public char GetSpecialCharSymbol(int index)
        {
            // There is no bounds check here: an invalid index throws from the list, and a null
            // list throws as well, so callers check IsIndexValid first.
            return _vItems[index].Symbol;
        }

        /// <summary>
        /// 设置显示的字体大小。
        /// </summary>
        /// <param name="fntSize"></param>
        public void SetDisplayFontSize(int fntSize)
        {
            // The drawer's FontSize setter recreates the font as Arial, which replaces any face
            // chosen earlier through SetDisplayFont. To keep a custom face, call SetDisplayFont
            // after setting the size.
            _drawer.FontSize = fntSize;
        }

        /// <summary>
        /// 设置显示时使用的字体。
        /// </summary>
        /// <param name="fontName"></param>
        public void SetDisplayFont(string fontName)
        {
            // The drawer keeps its current size when the face changes.
            _drawer.SetDisplayFont(fontName);
        }

        /// <summary>
        /// 绘制指定索引位置的字符符号。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="index"></param>
        /// <param name="r"></param>
        public void DrawItem(Graphics g, int index, Rectangle r)
        {
            // An invalid index draws nothing and does not throw.
            if (IsIndexValid(index))
            {
                _drawer.DrawItem(g, _vItems[index], r);
            }
        }

        /// <summary>
        /// 绘制指定索引位置的字符符号，并高亮强调出来。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="index"></param>
        /// <param name="r"></param>
        /// <param name="highLighted"></param>
        public void DrawItem(Graphics g, int index, Rectangle r, bool highLighted)
        {
            if (IsIndexValid(index))
            {
                _drawer.DrawItem(g, _vItems[index], r, highLighted);
            }
        }

        /// <summary>
        /// 检查给定的索引值是否有效。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsIndexValid(int index)
        {
            int count = this.Count;
            // A count of 0 or less covers both a null list and an empty one. With 3 items, indexes
            // 0 through 2 pass, while -1 and 3 fail.
            if (count <= 0)
            {
                return false;
            }
            if (index < 0)
            {
                return false;
            }
            return (index < count);
        }

        /// <summary>
        /// 获取指定索引位置字符符号的描述。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetItemName(int index)
        {
            // An invalid index yields an empty name rather than an exception.
            string strRet = "";
            if (IsIndexValid(index))
            {
                strRet = _vItems[index].Name;
            }
            return strRet;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because Dispose(true) has already released the drawer.
            GC.SuppressFinalize(this);
        }

        #endregion
    }   
}
