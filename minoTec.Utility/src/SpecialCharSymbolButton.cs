/*
 * A gallery button for picking a special character. It shows symbols through a
 * SpecialCharSymbolDisplayer handed to the base Init, and it appends a menu item that opens
 * FormChooseSpecialCharSymbol. A pick from that dialog is stored as a pending value and raises the
 * data-changed event. TryGetSelectedSymbol returns the pending dialog character once and then
 * falls back to the gallery's selected index. The button owns the displayer and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility.Properties;

namespace minoTec.Utility
{
    /// <summary>
    /// 用来选择特殊图案（符号）的按钮对象。
    /// </summary>
    public class SpecialCharSymbolButton : SelectGalleryItemButton
    {
        private char _selectedSymbolWithDialog;
        /// <summary>
        /// This flag, not the character itself, marks whether a dialog pick is pending, so '\0'
        /// never has to double as "none".
        /// </summary>
        private bool _selectedSymbolWithDialogValid;
        private SpecialCharSymbolDisplayer _specialCharSymbolDisplayer;

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public SpecialCharSymbolButton()
        {
            _selectedSymbolWithDialog = '\0';
            _selectedSymbolWithDialogValid = false;
            _specialCharSymbolDisplayer = new SpecialCharSymbolDisplayer();
            // Registering the displayer with the base makes the gallery count, draw and name its
            // items through this displayer.
            Init(_specialCharSymbolDisplayer);
        }

        /// <summary>
        /// 向菜单中添加一个命令，用来打开对话框，以供用户选择可用的特殊字符。
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="preferedItemWidth"></param>
        protected override void AddNormalMenuItems(ContextMenuStrip menu, int preferedItemWidth)
        {
            ToolStripMenuItem itemMoreSymbol = new ToolStripMenuItem(Properties.Resources.SpecialCharSymbolButton_MoreSymbols);
            // AutoSize is turned off so the fixed height of 24 and the width passed by the base
            // actually apply.
            itemMoreSymbol.AutoSize = false;
            itemMoreSymbol.Height = 24;
            itemMoreSymbol.Width = preferedItemWidth;
            itemMoreSymbol.Click += new EventHandler(itemMoreSymbol_Click);
            
            // A separator and the item are appended after whatever items the menu already
            // contains.
            menu.Items.AddRange(new ToolStripItem[]
                { 
                    new ToolStripSeparator(), 
                    itemMoreSymbol 
                });
        }

        /// <summary>
        /// 释放对象占用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _specialCharSymbolDisplayer != null)
            {
                _specialCharSymbolDisplayer.Dispose();
                // Clearing the reference after disposing keeps a repeated Dispose call from
                // disposing the displayer twice.
                _specialCharSymbolDisplayer = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 当用户点击 “更多图案符号.. ” 菜单时触发该处理事件。 
        /// </summary>
        private void itemMoreSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormChooseSpecialCharSymbol dlg = new FormChooseSpecialCharSymbol())
                {
                    // The dialog is modal and owned by this button. The using block disposes it on
                    // every path, including a cancel or an exception.
                    DialogResult dlgRet = dlg.ShowDialog(this);
                    if (dlgRet == DialogResult.OK)
                    {
                        _selectedSymbolWithDialog = dlg.GetCurrentSymbol();
                        _selectedSymbolWithDialogValid = true;
                        // The event is raised only after the pending character is stored, so a
                        // handler that calls TryGetSelectedSymbol receives the dialog pick.
                        this.FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while opening or reading the dialog are reported through
                // LogHelper instead of escaping the click handler.
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 使用指定的特殊字符符号列表，来初始化控件。
        /// </summary>
        /// <param name="specialCharSymbols"></param>
        public void InitWithSymbols(ISpecialCharSymbolSettings specialCharSymbols)
        {
            // A null settings object leaves the existing items and tooltip setting unchanged.
            if (specialCharSymbols != null)
            {
                _specialCharSymbolDisplayer.SetOriginalData(specialCharSymbols.Items);
                this.ShowItemToolTip = specialCharSymbols.ShowNameAsHint;
            }
        }

        /// <summary>
        /// 获取当前选定的字符符号。
        /// </summary>
        /// <remarks>
        /// 如果有，返回 true, char 中有效值，否则返回 false .
        /// </remarks>
        /// <param name="c"></param>
        /// <returns></returns>
        public bool TryGetSelectedSymbol(out char c)
        {
            bool bRet = false;
            c = '\0';

            if (_selectedSymbolWithDialogValid)
            {
                c = _selectedSymbolWithDialog;
                // The flag is cleared so a dialog pick is returned only once; later calls use the
                // gallery index.
                _selectedSymbolWithDialogValid = false;
                bRet = true;
            }
            else
            {
                int index = GetData();
                // An index outside the items, such as -1 or Count, returns false with c left as
                // '\0'.
                if (_specialCharSymbolDisplayer.IsIndexValid(index))
                {
                    c = _specialCharSymbolDisplayer.GetSpecialCharSymbol(index);
                    bRet = true;
                }
            }
            return bRet;
        }
    }
   
}
