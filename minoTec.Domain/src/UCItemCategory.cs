/*
 * Edits the name of one custom tool category. SetData copies the given category into a private
 * working copy and fills the name box under _bChangeByCode, so that the fill is not reported as an
 * edit. User typing stores the trimmed name and raises DataChanged. Pressing Enter or leaving the
 * box raises AskToUpdateItemName when the name differs from the one captured at SetData, and
 * GetData copies only the name back out.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal partial class UCItemCategory : UserControl
    {
        /// <summary>
        /// Empty rather than null from InitMembers on, so the comparisons in the key and leave
        /// handlers work before SetData.
        /// </summary>
        string _nameOrg;
        CustomToolItemCategory _data;
        bool _isDirty;
        bool _bChangeByCode;

        public event EventHandler DataChanged;
        public event EventHandler AskToUpdateItemName;

        public UCItemCategory()
        {
            InitializeComponent();
            InitMembers();
        }

        public void InitMembers()
        {
            _nameOrg = "";
            _data = new CustomToolItemCategory();
            // Text direction of the name box is set once here and again on each key down.
            UtilUI.ConfigTextDirection(_txtName);
        }

        public void SetData(CustomToolItemCategory data)
        {
            // A null input keeps the previous working copy, but _nameOrg and the text box are
            // still reset from it.
            if (null != data)
            {
                _data.CopyFrom(data);
            }

            _nameOrg = _data.Name;
            _bChangeByCode = true;
            try
            {
                UpdateUI();
                // Focus plus select-all lets the user type a replacement name at once.
                _txtName.Focus();
                _txtName.SelectAll();
            }
            finally
            {
                _bChangeByCode = false;
            }
        }
        public void GetData(CustomToolItemCategory data)
        {
            if (null != data)
            {
                // Only the name is copied; other fields of the target are left as they were.
                data.Name = _data.Name;
            }
        }
        private void FireEvent_DataChanged()
        {
            _isDirty = true;
            if (null != DataChanged)
            {
                DataChanged(this, new EventArgs());
            }
        }
        public void FireEvent_AskToUpdateItemName()
        {
            if (null != AskToUpdateItemName)
            {
                AskToUpdateItemName(this, new EventArgs());
            }
        }

        private void UpdateUI()
        {
            _txtName.Text = _data.Name;
        }
        private void _txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_bChangeByCode)
                {
                    // Trimmed, for example " Tools " is stored as "Tools", which is the value the
                    // rename checks compare.
                    _data.Name = _txtName.Text.Trim();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter runs the same rename check as leaving the box; _nameOrg is only refreshed
                // by SetData, so each check compares against that name.
                if (e.KeyChar == '\r')
                {
                    if (!_nameOrg.Equals(_data.Name))
                    {
                        FireEvent_AskToUpdateItemName();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _txtName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!_nameOrg.Equals(_data.Name))
                {
                    FireEvent_AskToUpdateItemName();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _txtName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                UtilUI.ConfigTextDirectionOnInput(_txtName);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // dispose function
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
