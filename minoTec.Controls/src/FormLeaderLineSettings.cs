/*
 * Dialog for leader-line settings that wraps the embedded leader-line control. While the user
 * edits, it sends each change to an IShapeProvider as transient shape data. SetData and GetData go
 * straight to the control. _data and _dataSettings are only reusable objects for those
 * notifications. The buttons are laid out in the bottom panel again on load and whenever the size
 * changes.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class FormLeaderLineSettings : Form
    {
        IShapeProvider _shapeProvider;
        ShapeDataSettings _dataSettings;
        /// <summary>
        /// Reused on each change: filled from the control, then stored in _dataSettings under
        /// ShapeSettingsType.LeaderLine.
        /// </summary>
        LeaderLineSettings _data;

        public FormLeaderLineSettings(ISpecialCharSymbolSettings specialCharSymbols, IShapeProvider shapeProvider)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which is what creates _ucLeaderLineSettings.
            _ucLeaderLineSettings.Init(specialCharSymbols);
            _shapeProvider = shapeProvider;
            _dataSettings = new ShapeDataSettings();
            _data = new LeaderLineSettings();
        }

        public void SetData(LeaderLineSettings data)
        {
            // No copy is kept in the form; the control alone holds the edited state that GetData
            // later reads.
            _ucLeaderLineSettings.SetData(data);
        }

        public void GetData(LeaderLineSettings data)
        {
            _ucLeaderLineSettings.GetData(data);
        }

        private void FormLeaderLineSettings_Load(object sender, EventArgs e)
        {
            try
            {
                _ucLeaderLineSettings.StartInput();
                UtilUI.HCenterControls(_pnlBottom, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormLeaderLineSettings_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucLeaderLineSettings_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a provider the change is not read back here at all; the control still
                // keeps it for GetData.
                if (_shapeProvider != null)
                {
                    _ucLeaderLineSettings.GetData(_data);
                    _dataSettings.SetItem(ShapeSettingsType.LeaderLine, _data);
                    // The same _dataSettings object, holding the refreshed _data, goes to the
                    // provider on every change.
                    _shapeProvider.OnTransientDataChanged(_dataSettings, false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
