/*
 * Binds six dialog controls to one GridGuideSettings object: snap buffer, grid spacing, and color
 * and alpha buttons for grid lines and guide lines. UpdateUI pushes the settings into the controls
 * and CollectData reads them back. Every control's change event goes to one handler that raises
 * DataChanged, but only for user edits. The _changedByCode flag, set while UpdateUI runs, keeps
 * programmatic updates from being reported as edits.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal class GridGuideSettingsController
    {
        #region External controls
        NumericUpDown _spinSnapBuffer;
        SelectColorButton _btnColorGrid;
        SelectAlphaButton _btnAlphaGrid;
        NumericUpDown _spinGridSpacing;
        SelectColorButton _btnColorGuide;
        SelectAlphaButton _btnAlphaGuide;
        #endregion

        #region Class members
        GridGuideSettings _dataGridGuide;
        /// <summary>
        /// True only while UpdateUI writes to the controls.
        /// </summary>
        bool _changedByCode;
        #endregion

        #region Outgoing event
        public event EventHandler DataChanged;
        #endregion

        #region Construction and Disposing
        public GridGuideSettingsController(
            GridGuideSettings dataGridGuide, 
            NumericUpDown spinSnapBuffer,
            SelectColorButton btnColorGrid, 
            SelectAlphaButton btnAlphaGrid,
            NumericUpDown spinGridSpacing,
            SelectColorButton btnColorGuide, 
            SelectAlphaButton btnAlphaGuide)
		{
            _dataGridGuide = dataGridGuide;

            _spinSnapBuffer = spinSnapBuffer;
            _btnColorGrid = btnColorGrid;
            _btnAlphaGrid = btnAlphaGrid;
            _spinGridSpacing = spinGridSpacing;
            _btnColorGuide = btnColorGuide;
            _btnAlphaGuide = btnAlphaGuide;

            // All six controls share one handler, so DataChanged does not say which control
            // changed.
            _spinSnapBuffer.ValueChanged += new EventHandler(OnDataChanged);
            _spinGridSpacing.ValueChanged += new EventHandler(OnDataChanged);
            _btnColorGrid.DataChanged += new EventHandler(OnDataChanged);
            _btnAlphaGrid.DataChanged += new EventHandler(OnDataChanged);
            _btnColorGuide.DataChanged += new EventHandler(OnDataChanged);
            _btnAlphaGuide.DataChanged += new EventHandler(OnDataChanged);
		}
		#endregion

        #region Public methods
        public void UpdateUI()
        {
            // NumericUpDown raises ValueChanged as Value is assigned; with the flag set,
            // OnDataChanged ignores it. The finally clears the flag even when an assignment
            // throws, for example for a value outside a spin box's range, so later user edits are
            // still reported.
            _changedByCode = true;
            try
            {
                _spinSnapBuffer.Value = _dataGridGuide.SnapBuffer;
                UIControlHelper.UpdateColorAndAlphaButtons(_dataGridGuide.GridSettings.LineColor, _btnColorGrid, _btnAlphaGrid);
                _spinGridSpacing.Value = _dataGridGuide.GridSettings.Spacing;
                UIControlHelper.UpdateColorAndAlphaButtons(_dataGridGuide.GuideLineSettings.LineColor, _btnColorGuide, _btnAlphaGuide);
            }
            finally
            {
                _changedByCode = false;
            }
        }

        public void CollectData()
        {
            // The decimal spin values are truncated by the casts, e.g. 4.9 becomes 4. Values are
            // written into the settings object given to the constructor, which the controller
            // holds without copying.
            _dataGridGuide.SnapBuffer = (int)_spinSnapBuffer.Value;
            UIControlHelper.CollectColorData(_dataGridGuide.GridSettings.LineColor, _btnColorGrid, _btnAlphaGrid);
            _dataGridGuide.GridSettings.Spacing = (int)_spinGridSpacing.Value;
            UIControlHelper.CollectColorData(_dataGridGuide.GuideLineSettings.LineColor, _btnColorGuide, _btnAlphaGuide);
        }
        #endregion

        #region Event handlers
        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // DataChanged is raised before the alpha buttons follow the color buttons, so a
                // handler still sees the previous alpha color.
                if (_changedByCode == false)
                {
                    FireEvent_DataChanged();

                    // alpha color of alpha button follows the main color
                    _btnAlphaGrid.AlphaColor = _btnColorGrid.CurrentColor;
                    // Both pairs are synced on any change, whichever control raised it.
                    _btnAlphaGuide.AlphaColor = _btnColorGuide.CurrentColor;
                }
            }
            catch (Exception exp)
            {
                // Errors are shown through LogHelper instead of escaping the control's event
                // handler.
                LogHelper.ShowError(exp);
            }
        }
        #endregion

        #region Private methods
        // propagate to settings dialog for further handling
        private void FireEvent_DataChanged()
        {
            // Null when nothing has subscribed.
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
