/*
 * Edits an AnchorSettings object through nine clickable picture boxes, one per anchor position,
 * and two spin boxes for the X and Y offsets. The control owns its AnchorSettings instance:
 * SetData and GetData copy values in and out, UpdateUI pushes the instance into the controls, and
 * user edits write back into it and raise DataChanged. The _changedByCode flag keeps spin-box
 * changes made by UpdateUI from being taken as user edits. SetData does not refresh the controls;
 * Load calls UpdateUI once, and later data needs an explicit UpdateUI call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls
{
    public partial class UCAnchorSettings : UserControl
    {
        private AnchorSettings _data = null;

        /// <summary>
        /// Maps each AnchorPosition to its picture box, both to highlight the current position and
        /// to find the position of a clicked box.
        /// </summary>
        private Dictionary<AnchorPosition, Control> _vAnchorPositionControls = null;

        /// <summary>
        /// Set while UpdateUI writes the spin boxes, so OnDataChanged ignores the ValueChanged
        /// events those writes cause.
        /// </summary>
        private bool _changedByCode = false;

        public AnchorSettings DataInstance
        {
            get { return _data; }
            // Replaces the reference that SetData, GetData, UpdateUI and the handlers all work on.
            set { _data = value; }
        }

        /// <summary>
        /// 数据发生变更
        /// </summary>
        public event System.EventHandler DataChanged;

        /// <summary>
        /// Back colors for unselected and selected position boxes.
        /// </summary>
        private Color _crArrowNormal = Color.Transparent;
        private Color _crArrowSelected = Color.Orange;

        public UCAnchorSettings()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the picture boxes and spin boxes it uses
            // are created there.
            InitMembers();
        }

        private void InitMembers()
        {
            _data = new AnchorSettings();
            _data.AnchorPosition = AnchorPosition.RightBottom;

            _vAnchorPositionControls = new Dictionary<AnchorPosition, Control>();
            _vAnchorPositionControls.Add(AnchorPosition.LeftTop, _picLeftTop);
            _vAnchorPositionControls.Add(AnchorPosition.Top, _picTop);
            _vAnchorPositionControls.Add(AnchorPosition.RightTop, _picRightTop);
            _vAnchorPositionControls.Add(AnchorPosition.Left, _picLeft);
            _vAnchorPositionControls.Add(AnchorPosition.Center, _picCenter);
            _vAnchorPositionControls.Add(AnchorPosition.Right, _picRight);
            _vAnchorPositionControls.Add(AnchorPosition.LeftBottom, _picLeftBottom);
            _vAnchorPositionControls.Add(AnchorPosition.Bottom, _picBottom);
            _vAnchorPositionControls.Add(AnchorPosition.RightBottom, _picRightBottom);

            // Spin ranges come from the AnchorSettings limits. NumericUpDown throws when Value is
            // set outside its range, so UpdateUI fails for an offset beyond these bounds.
            _spinXOffset.Minimum = (decimal)AnchorSettings.MinOffset;
            _spinXOffset.Maximum = (decimal)AnchorSettings.MaxOffset;
            _spinYOffset.Minimum = (decimal)AnchorSettings.MinOffset;
            _spinYOffset.Maximum = (decimal)AnchorSettings.MaxOffset;
        }

        public void SetData(AnchorSettings data)
        {
            // Keeps the owned instance and copies values into it; the controls change only at the
            // next UpdateUI.
            _data.CopyFrom(data);
        }

        public void GetData(AnchorSettings data)
        {
            // A null target is ignored.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        public void UpdateUI()
        {
            // Saves and restores the flag so that nesting and exceptions leave it as it was
            // before.
            bool bOldFlag = _changedByCode;
            _changedByCode = true;
            try
            {
                _spinXOffset.Value = (decimal)_data.XOffset;
                _spinYOffset.Value = (decimal)_data.YOffset;

                UpdateAnchorPositionButtons();
            }
            finally
            {
                _changedByCode = bOldFlag;
            }
        }

        private void UpdateAnchorPositionButtons()
        {
            foreach (var pair in _vAnchorPositionControls)
            {
                var pos = pair.Key;
                var ctrl = pair.Value;
                // Exactly one box gets the selected color, provided the current position is one of
                // the nine keys.
                if (pos == _data.AnchorPosition)
                {
                    ctrl.BackColor = _crArrowSelected;
                }
                else
                {
                    ctrl.BackColor = _crArrowNormal;
                }
            }
        }

        private void CollectDataFromUI()
        {
            // Both offsets are read whenever either spin box changes, so each user edit leaves the
            // pair in _data matching the spin boxes.
            _data.XOffset = (double)_spinXOffset.Value;
            _data.YOffset = (double)_spinYOffset.Value;
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new System.EventArgs());
            }
        }

        private void UCAnchorSettings_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Errors here, such as an offset outside the spin range, are shown through
                // LogHelper instead of failing the load.
                UpdateUI();
            }
            catch (System.Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }

        private void OnPositionButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Finds the position whose box is the sender; if none matches, the position stays
                // unchanged.
                foreach (var pair in _vAnchorPositionControls)
                {
                    var pos = pair.Key;
                    var ctrl = pair.Value;
                    if (ctrl == sender)
                    {
                        _data.AnchorPosition = pos;
                        break;
                    }
                }

                UpdateUI();
                // Raised after every click, even when the already selected position is clicked
                // again.
                FireEvent_DataChanged();
            }
            catch (System.Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, System.EventArgs e)
        {
            // Skips changes made by UpdateUI, so only user edits are collected and reported.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                CollectDataFromUI();

                FireEvent_DataChanged();
            }
            catch (System.Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }
    }
}
