/*
 * Edits a text placement, made of a position type picked from a drop-down list plus X and Y
 * offsets, and exposes it through SetData, GetData and a DataChanged event. The control keeps its
 * own TextPosition. SetData copies into it and refreshes the widgets, while user edits run through
 * OnDataChanged into CollectData, mark the control dirty and raise DataChanged. A shared
 * _changedByCode flag keeps programmatic widget updates from being taken as user edits. Widget
 * refresh is skipped until the window handle exists, and the Load handler then rebuilds the list
 * and shows the stored data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls
{
    public partial class UCTextPosition : UserControl
    {
        #region field

        /// <summary>
        /// Wraps _cboxTextPositionType and maps each list entry to the integer value of a
        /// TextPositionType.
        /// </summary>
        private ComboDropList _clistTextPosition;
        private Render.TextPosition _data;
        /// <summary>
        /// True while code is writing to the widgets, so OnDataChanged ignores the change events
        /// this raises.
        /// </summary>
        private bool _changedByCode;
        /// <summary>
        /// Set on every user edit and never cleared here; the owner resets it through IsDirty.
        /// </summary>
        private bool _isDirty;

        private List<TextPositionType> _choices;
        #endregion

        #region property
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        #endregion

        #region event
        public event EventHandler DataChanged;
        #endregion

        public UCTextPosition()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _data = new Render.TextPosition();
            // Default choice list; Auto and the arc types get display text in InitAnchorList but
            // only appear if passed to SetChoices.
            _choices = new List<TextPositionType>();
            _choices.Add(TextPositionType.Center);
            _choices.Add(TextPositionType.Left);
            _choices.Add(TextPositionType.Top);
            _choices.Add(TextPositionType.Right);
            _choices.Add(TextPositionType.Bottom);

            _clistTextPosition = new ComboDropList();
            _clistTextPosition.Init(_cboxTextPositionType);

            InitAnchorList();

            UtilUI.SetUnlimitedRange(_spinTextPosXOffset);
            UtilUI.SetUnlimitedRange(_spinTextPosYOffset);
        }

        /// <summary>
        /// 选择项目
        /// </summary>
        public void SetChoices(params TextPositionType[] items)
        {
            // A null argument leaves the list empty, so the drop-down shows no items.
            _choices.Clear();
            if (items != null)
            {
                foreach (TextPositionType itemType in items)
                {
                    _choices.Add(itemType);
                }
            }
            InitAnchorList();
            // Before the handle exists, UpdateUI is left to UCTextPosition_Load; the same check
            // appears in SetData.
            if (this.IsHandleCreated)
                UpdateUI();
        }

        public void SetData(Render.TextPosition data)
        {
            // Writes into the control's own instance rather than replacing the reference, so _data
            // is never null.
            _data.CopyFrom(data);
            if (this.IsHandleCreated)
                UpdateUI();
        }

        public void GetData(Render.TextPosition data)
        {
            // A null target is ignored, not rejected.
            if (data != null)
                data.CopyFrom(_data);
        }

        private void UpdateUI()
        {
            // The previous flag value is saved and restored in finally, so a nested call does not
            // clear an outer guard early.
            bool bkSeted = _changedByCode;
            try
            {
                _changedByCode = true;
                _clistTextPosition.CurrentItemInt = (int)_data.PositionType;
                // OffsetX OffsetY
                _spinTextPosXOffset.Value = (decimal)_data.Offset.X;
                _spinTextPosYOffset.Value = (decimal)_data.Offset.Y;

            }
            finally
            {
                _changedByCode = bkSeted;
            }
        }

        private void CollectData()
        {
            // All three fields are read back on every change, so one edit rewrites the whole
            // stored position.
            _data.PositionType = (TextPositionType)(_clistTextPosition.CurrentItemInt);

            // OffsetX OffsetY
            _data.Offset.X = (double)_spinTextPosXOffset.Value;
            _data.Offset.Y = (double)_spinTextPosYOffset.Value;
        }

        private void SetControlStatus()
        {
        }

        #region util

        private void InitAnchorList()
        {
            bool bkSeted = _changedByCode;
            try
            {
                _changedByCode = true;
                // BeginUpdate and EndUpdate bracket the rebuild, and EndUpdate runs in finally
                // even if filling fails.
                _cboxTextPositionType.BeginUpdate();
                _clistTextPosition.Clear();

                foreach (TextPositionType type in _choices)
                {
                    string txt = string.Empty;
                    switch (type)
                    {
                        case TextPositionType.Auto:
                            txt = Properties.Resources.UCTextPosition_Auto;
                            break;
                        case TextPositionType.Center:
                            txt = Properties.Resources.UCTextPosition_Center;
                            break;
                        case TextPositionType.Left:
                            txt = Properties.Resources.UCTextPosition_Left;
                            break;
                        case TextPositionType.Top:
                            txt = Properties.Resources.UCTextPosition_Top;
                            break;
                        case TextPositionType.Right:
                            txt = Properties.Resources.UCTextPosition_Right;
                            break;
                        case TextPositionType.Bottom:
                            txt = Properties.Resources.UCTextPosition_Bottom;
                            break;
                        case TextPositionType.InnerArc:
                            txt = Properties.Resources.UCTextPosition_InnerArc;
                            break;
                        case TextPositionType.OuterArc:
                            txt = Properties.Resources.UCTextPosition_OuterArc;
                            break;
                        case TextPositionType.ArcStart:
                            txt = Properties.Resources.UCTextPosition_ArcStart;
                            break;
                        case TextPositionType.ArcEnd:
                            txt = Properties.Resources.UCTextPosition_ArcEnd;
                            break;
                        // A type without a case still gets an entry, with empty display text.
                        default:
                            break;
                    }
                    _clistTextPosition.AddItem((int)type, txt);
                }
                // Runs after all items are added, so the drop-down width reflects the full list.
                UtilUI.AutoUpdateDropDownWidth(_cboxTextPositionType);
            }
            finally
            {
                _cboxTextPositionType.EndUpdate();
                _changedByCode = bkSeted;
            }
        }
        #endregion

        #region private event

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        #endregion

        #region ui event
        private void UCTextPosition_Load(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the list and shows the data that SetChoices or SetData stored before
                // the handle was created.
                InitAnchorList();

                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events raised while code writes the widgets, such as from UpdateUI or
            // InitAnchorList.
            if (!_changedByCode)
            {
                // Setting the flag here keeps a DataChanged handler that calls SetData from
                // re-entering this method.
                _changedByCode = true;
                try
                {
                    _isDirty = true;
                    CollectData();
                    SetControlStatus();

                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                // Not in finally, but the catch above handles every exception, so the flag is
                // still reset.
                _changedByCode = false;
            }
        }

        #endregion
    }
}
