/*
 * Dialog for editing a list of line arrowheads held in a BindingList, which the style-item list
 * control displays through a shared previewer. Selecting a row hands that row's LineArrowHead to
 * the editor control. Each edit the editor reports makes the list redraw its current row, so the
 * two controls stay in step. Callers call Init and SetData before showing the form and GetData
 * after it returns, because _items is what the form edits. The OK button carries DialogResult.OK,
 * so it closes the form without code here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;
using minoTec.Render;

namespace minoTec.Domain
{
    public partial class FormLineArrowHeads : Form
    {
        BindingList<StyleItem> _items = null;

        LineArrowHeadPreviewer _previewer = null;

        public FormLineArrowHeads()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _items = new BindingList<StyleItem>();

            _previewer = new LineArrowHeadPreviewer();
            _ucConfigStyleItems.Init(LineArrowHeadsProvider.GetInstance(), _previewer, _items);
            // Runs after InitializeComponent, so it replaces the designer padding of 3 on every
            // side with 6 horizontal and 3 vertical.
            _ucConfigStyleItems.DisplayPadding = new System.Windows.Forms.Padding(6, 3, 6, 3);
        }

        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc)
        {
            _ucConfigLineArrow.Init(dialogFactory, picDoc);
        }

        public void SetData(StyleItemCollection data)
        {
            // A null collection is ignored, leaving _items unchanged.
            if (null != data)
            {
                data.CopyTo(_items);
            }
        }

        public void GetData(StyleItemCollection data)
        {
            if (null != data)
            {
                data.CopyFrom(_items);
            }
        }

        private void FormLineArrows_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormLineArrows_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucConfigStyleItems_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                StyleItem item = _ucConfigStyleItems.CurrentItem;
                LineArrowHead lineArrowHead = null;
                if (null != item)
                {
                    // The as cast yields null for data of another type, so the editor receives
                    // null both when nothing is selected and for a non-arrowhead item.
                    lineArrowHead = item.Data as LineArrowHead;
                }
                _ucConfigLineArrow.SetCurrentData(lineArrowHead);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucConfigLineArrow_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _ucConfigStyleItems.RefreshCurrentItem();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }

                if (null != _previewer)
                {
                    _previewer.Dispose();
                    // Clearing the field makes a second disposal skip the previewer.
                    _previewer = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
