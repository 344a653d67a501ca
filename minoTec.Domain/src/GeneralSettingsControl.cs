/*
 * A user control that edits general settings through a PropertyGrid bound to a working copy.
 * SetData copies values into that copy and GetData copies them out. A grid edit raises DataChanged
 * so the host can react, except while the code itself refreshes the grid under the _changedByCode
 * guard.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class GeneralSettingsControl : UserControl
    {
        // Fields
        //
        private Boolean _changedByCode;
        /// <summary>
        /// The grid's SelectedObject. The grid writes edits into it directly, which is why
        /// CollectDataFromUI has nothing to gather.
        /// </summary>
        private CustomGeneralSettings _data;

        // Events
        public event EventHandler DataChanged;



        public GeneralSettingsControl()
        {
            InitializeComponent();
            InitMembers();
        }


        private void InitMembers()
        {
            _data = new CustomGeneralSettings();
            _propertyGrid.SelectedObject = _data;
        }



        /// <summary>
        /// Copies into the object the grid shows; the grid display is only refreshed through
        /// UpdateUI, which runs on Load.
        /// </summary>
        public void SetData(GeneralSettings data)
        {
            _data.CopyFrom(data);
        }


        public void GetData(GeneralSettings data)
        {
            // A null target is ignored.
            data?.CopyFrom(_data);
        }


        private void UpdateUI()
        {
            // Restores the previous value so nested guarded calls keep an outer guard.
            Boolean backup = _changedByCode;
            _changedByCode = true;

            try
            {
                _data.RefreshUI();
            }
            finally
            {
                _changedByCode = backup;
            }
        }


        private void CollectDataFromUI()
        {
        }


        private void FireEvent_DataChanged()
        {
            DataChanged?.Invoke(this, new EventArgs());
        }


        private void GeneralSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            try
            {
                CollectDataFromUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Invoked after a property is changed ;
        /// </summary>
        private void _propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (_changedByCode)
                return;

            try
            {
                // The new value is already stored in _data, so the only step left is to notify the
                // host.
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }



    }
}
