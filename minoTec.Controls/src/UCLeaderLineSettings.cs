/*
 * Lets a user edit a leader line's label text, its rotate and flip flags, the text position, and
 * the type and size of an associated shape. SetData copies the caller's settings into _data and
 * pushes them to the controls while _changedByCode is raised, so those assignments do not count as
 * edits. When the user changes a control, OnDataChanged collects every control back into _data,
 * mirrors it into _dataTransient, refreshes which controls are enabled and raises DataChanged.
 * Shape menu clicks write the shape type straight into _data, and the special-symbol button
 * inserts a character into the label text box and then collects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Controls
{
    /// <summary>
    /// 线标签的属性配置控件，以及关联形状
    /// </summary>
    public partial class UCLeaderLineSettings : SettingsControl
    {
        //这两个内部数据，读取和写入，需要进行拷贝，防止中途数据更改
        private LeaderLineSettings _data;
        /// <summary>
        /// Kept equal to _data by SynchronizeTransientData after every collection or data change;
        /// GetTransientData reads from this copy, not from _data.
        /// </summary>
        private LeaderLineSettings _dataTransient;   //同步_data实时数据

        /// <summary>
        /// Lets the shared menu click handler find the shape type from the clicked item.
        /// </summary>
        Dictionary<ToolStripMenuItem, AssociatedShapeType> _associatedShapes;
        /// <summary>
        /// None has no entry, so looking it up gives a null image and the choose-shape button shows
        /// no picture.
        /// </summary>
        Dictionary<AssociatedShapeType, Bitmap> _associatedShapeImages;

        public UCLeaderLineSettings()
        {
            // Must run before InitMembers, which uses the designer-created menu items and text
            // position control.
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            //创建
            _data = new LeaderLineSettings();
            _dataTransient = new LeaderLineSettings();

            // Limits the offered text positions to these five.
            _ucTextPosition.SetChoices(new TextPositionType[] {
                TextPositionType.Center,
                TextPositionType.Top, 
                TextPositionType.Left,
                TextPositionType.Right,
                TextPositionType.Bottom,
            });
            _ucTextPosition.SetData(_data.TextPosition);

            _associatedShapes = new Dictionary<ToolStripMenuItem, AssociatedShapeType>();
            _associatedShapes.Add(this._toolStripMenuItemNone, AssociatedShapeType.None);
            _associatedShapes.Add(this._toolStripMenuItemOval, AssociatedShapeType.Oval);
            _associatedShapes.Add(this._toolStripMenuItemRectangle, AssociatedShapeType.Rectangle);
            _associatedShapes.Add(this._toolStripMenuItemRoundedRectangle, AssociatedShapeType.RoundedRectangle);
            _associatedShapes.Add(this._toolStripMenuItemDiamond, AssociatedShapeType.Diamond);
            _associatedShapes.Add(this._toolStripMenuItemHexagon, AssociatedShapeType.Hexagon);
            _associatedShapes.Add(this._toolStripMenuItemOctagon, AssociatedShapeType.Octagon);

            _associatedShapeImages = new Dictionary<AssociatedShapeType, Bitmap>();
            _associatedShapeImages.Add(AssociatedShapeType.Oval, Properties.Resources.Oval);
            _associatedShapeImages.Add(AssociatedShapeType.Rectangle, Properties.Resources.Rectangle);
            _associatedShapeImages.Add(AssociatedShapeType.RoundedRectangle, Properties.Resources.RoundRectangle);
            _associatedShapeImages.Add(AssociatedShapeType.Diamond, Properties.Resources.PolyDiamond);
            _associatedShapeImages.Add(AssociatedShapeType.Hexagon, Properties.Resources.Hexagon);
            _associatedShapeImages.Add(AssociatedShapeType.Octagon, Properties.Resources.Octagon);

            UtilUI.SetMaxUnlimitedRange(_spinAssociatedShapeWidth);
            UtilUI.SetMaxUnlimitedRange(_spinAssociatedShapeHeight);
        }

        public void Init(ISpecialCharSymbolSettings specialCharSymbols)
        {
            this._btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
        }

        /// <summary>
        /// 将数据设置到界面上
        /// </summary>
        /// <param name="data"></param>
        public void SetData(LeaderLineSettings data)
        {
            _data.CopyFrom(data);
            _ucTextPosition.SetData(_data.TextPosition);

            //同步实时数据
            SynchronizeTransientData();

            // 更新界面
            UpdateUI();
            SetControlStatus();
        }

        /// <summary>
        /// Collects first, so values typed into the controls since the last change event are
        /// included in the copy.
        /// </summary>
        public void GetData(LeaderLineSettings data)
        {
            //先将界面中的数据，收集到内部数据中
            CollectDataFromUI();

            data.CopyFrom(_data);       //拷贝内部数据到外部
        }

        public override void CollectData()
        {
            CollectDataFromUI();
        }

        protected override void CollectTransientData()
        {
        }

        /// <summary>
        /// Raising _changedByCode makes the TextChanged, CheckedChanged and ValueChanged events
        /// fired by these assignments return early in OnDataChanged. The previous value is restored
        /// in finally rather than cleared, so a call made while the flag is already set leaves it
        /// set.
        /// </summary>
        protected override void UpdateUI()
        {
            bool backup = _changedByCode;
            _changedByCode = true;

            try
            {
                LineLabel label = this._data.Label;
                this._txtLabel.Text = label.Text;

                this.checkboxRotateWithLine.Checked = label.RotateWithLine;
                UtilUI.ConfigTextDirection(this._txtLabel, label.RightToLeft);
                this._cboxFlipText.Checked = label.IsFlipped;

                // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside its
                // Minimum–Maximum range.
                this._spinAssociatedShapeWidth.Value = (decimal)_data.AssociatedShape.Size.Width;
                this._spinAssociatedShapeHeight.Value = (decimal)_data.AssociatedShape.Size.Height;
                Bitmap image = null; 
                _associatedShapeImages.TryGetValue(_data.AssociatedShape.AssociatedShapeType, out image);
                this._btnChooseShape.Image = image;
            }
            finally
            {
                _changedByCode = backup;
            }
        }

        /// <summary>
        /// Reads _data rather than the checkbox, so it reflects the last collected state.
        /// OnDataChanged therefore calls it after CollectData.
        /// </summary>
        protected override void SetControlStatus()
        {
            // Returns before the handle exists; the Load handler calls this again once the control
            // is shown.
            if (!this.IsHandleCreated)
                return;

            // Flipping is only offered while the label rotates with the line.
            this._cboxFlipText.Enabled = _data.Label.RotateWithLine;
        }

        /// <summary>
        /// Ignores events raised by code, and also events raised during its own run. Exceptions are
        /// shown, not rethrown, so the flag is always cleared afterwards.
        /// </summary>
        protected override void OnDataChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                _changedByCode = true;

                try
                {
                    _isDirty = true;            // 控件已变更，需要导出新的设置数据

                    //将界面中的数据，收集到内部数据中
                    CollectData();

                    SetControlStatus();

                    FireEvent_DataChanged();    // 通知外界
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _changedByCode = false;
            }
        }

        protected override void OnTransientDataChanged(object sender, EventArgs e)
        {
            //暂时不用
        }
        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            //暂时不用
        }

        // 获取最新的数据
        // 如果要获取最新数据，必须保证所有控件脱离编辑状态，始终处于准备好数据状态
        // 否则，针对文本框，或Spin等控件，其数据还没传输到界面，需要脱离编辑后才可能传输到界面
        public override void GetSettingsData(IDataSettings data)
        {
            // Does not collect from the controls. It returns whatever OnDataChanged or GetData
            // last stored in _data.
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            data = _data.Clone() as IDataSettings;
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            // Fills a fresh object from the transient copy, then wraps it as shape data settings.
            LeaderLineSettings leaderLineData = new LeaderLineSettings();
            GetTransientData(leaderLineData);

            data = ShapeDataSettingsHelper.CreateShapeDataSettings(leaderLineData);
        }

        // 获取最新的实时数据
        // 如果要获取最新数据，必须保证所有控件脱离编辑状态，始终处于准备好数据状态
        // 否则，针对文本框，或Spin等控件，其数据还没传输到界面，需要脱离编辑后才可能传输到界面
        private void GetTransientData(LeaderLineSettings data)
        {
            if (null == data)
            {
                return;
            }
            data.CopyFrom(_dataTransient);
        }

        /// <summary>
        /// 将界面上的数据，拷贝到内部_data中，做了最大限度的限定和约束。
        /// 通过此操作，内部_data数据就是有效、合法、可靠的。
        /// 所有读取的地方，尽可能的读取内部_data
        /// </summary>
        /// <returns></returns>
        private void CollectDataFromUI()
        {
            // The label text is stored trimmed, so "  A1 " becomes "A1". The text box keeps the
            // spaces until the next UpdateUI.
            LineLabel label = this._data.Label;
            label.Text = this._txtLabel.Text.Trim();
            label.RotateWithLine = this.checkboxRotateWithLine.Checked;
            label.IsFlipped = this._cboxFlipText.Checked;

            _ucTextPosition.GetData(_data.TextPosition);

            //视图大小
            double shapeWidth = (double)_spinAssociatedShapeWidth.Value;
            double shapeHeight = (double)_spinAssociatedShapeHeight.Value;
            // Spin values have two decimal places and are narrowed from decimal to float, so 12.25
            // is stored as 12.25f.
            this._data.AssociatedShape.Size = new SizeF((float)shapeWidth, (float)shapeHeight);

            SynchronizeTransientData();
        }

        /// <summary>
        /// 同步实时数据
        /// </summary>
        private void SynchronizeTransientData()
        { 
            _dataTransient.CopyFrom(_data);
        }

        private void UCLeaderLineSettings_Load(object sender, EventArgs e)
        {
            try
            {
                _btnSpecialCharSymbol.UpdateContent();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Sets _changedByCode before inserting the character, so the TextChanged event this causes
        /// is ignored in OnDataChanged. The collection and the notification are done here
        /// explicitly instead. Nothing changes if no symbol was selected.
        /// </summary>
        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            _changedByCode = true;

            try
            {
                char formatChar = '\0';
                if (_btnSpecialCharSymbol.TryGetSelectedSymbol(out formatChar))
                {
                    UtilUI.InsertCharToTextBox(_txtLabel, formatChar);
                    _txtLabel.Focus();

                    _isDirty = true;            // 控件已变更，需要导出新的设置数据
                    CollectData();
                    FireEvent_DataChanged();    // 通知外界
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            _changedByCode = false;
        }

        /// <summary>
        /// Has no _changedByCode guard and does not read the controls. Only the shape type is
        /// written; the width and height in _data stay as last collected. A sender that is not in
        /// the dictionary is ignored. UpdateUI runs last to show the new shape's image on the
        /// button.
        /// </summary>
        private void OnMenuItemChooseAssociatedShape_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem stripItem = sender as ToolStripMenuItem;
                AssociatedShapeType shapeType;
                if (_associatedShapes.TryGetValue(stripItem, out shapeType))
                {
                    _data.AssociatedShape.AssociatedShapeType = shapeType;
                    SynchronizeTransientData();
                    _isDirty = true;
                    FireEvent_DataChanged();
                    UpdateUI();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
