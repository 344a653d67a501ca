/*
 * Hosts a PropertyGrid over a CustomEditSettings instance and copies values to and from
 * EditSettings through SetData and GetData. It raises DataChanged when a grid property changes
 * after the control has loaded.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class EditSettingsControl : UserControl
    {
        private CustomEditSettings _data;
        /// <summary>
        /// Stays true until Load, so property changes before the control has loaded raise no
        /// DataChanged.
        /// </summary>
        private bool _changedByCode = true;

        public event EventHandler DataChanged;

        public EditSettingsControl()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            // The grid edits this single instance; SetData and GetData copy through it rather than
            // replace it.
            _data = new CustomEditSettings();
            _propertyGrid.SelectedObject = _data;
        }

        public void SetData(EditSettings data)
        {
            _data.SetData(data);
        }

        public void GetData(EditSettings data)
        {
            _data.GetData(data);
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                this.DataChanged(this, new EventArgs());
            }
        }

        private void EditSettingsControl_Load(object sender, EventArgs e)
        {
            _changedByCode = false;
        }

        private void _propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
