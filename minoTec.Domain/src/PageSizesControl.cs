/*
 * A WinForms control for editing a list of page sizes in a grid. SetData copies each PageSize into
 * a new PageSizeItem in the bound list, and GetData writes name, Width and Height back into a
 * caller's PageSizes. The Width and Height columns bind to DisplayWidth and DisplayHeight, which
 * hold the stored values unchanged under "in" or converted with Inch2MM under "mm". When a width
 * or height cell passes validation, the stored value is recomputed from the edited display value.
 * The grid is bound on Load, and the _changedByCode flag mutes the change handlers while UpdateUI
 * sets the unit radio button.
 */
namespace minoTec.Domain
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using minoTec.Interface;
    using minoTec.Utility;

    public class PageSizesControl : UserControl
    {
        /// <summary>
        /// Column positions as added to the grid in InitializeComponent: name, DisplayWidth,
        /// DisplayHeight. AutoGenerateColumns is off, so only these three columns exist.
        /// </summary>
        private const int ColIndex_Name = 0;
        private const int ColIndex_Width = 1;
        private const int ColIndex_Height = 2;

        private BindingList<PageSizeItem> _data; // Will be set by InitMembers in constructor.
        private RadioButtonGroup _rgUnit; // Will be set by InitMembers in constructor.
        /// <summary>
        /// Set while code changes radio buttons or the grid, so the CheckedChanged,
        /// SelectionChanged and CellValueChanged handlers ignore those changes.
        /// </summary>
        private bool _changedByCode = false;
        /// <summary>
        /// Kept in step with _displayUnitType by DetermineCurrentUnit and shown in the width and
        /// height column headers.
        /// </summary>
        private string _displayUnitName = "in";
        private LengthUnitType _displayUnitType = LengthUnitType.Imperial;
        
        /// <summary>
        /// Raised after add, delete, move, reset and cell edits. It is not raised by SetData or by
        /// switching units, because neither path calls FireEvent_DataChanged.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// -1 when the grid has no current row, for example when the list is empty. Callers check
        /// the result with IsIndexValid or compare it against the row count.
        /// </summary>
        private int CurrentIndex
        {
            get 
            {
                if (_gridPageSizes.CurrentRow != null)
                {
                    return _gridPageSizes.CurrentRow.Index;
                }
                else
                {
                   return -1; 
                }
            }
        }

        /// <summary>
        /// Counts the bound list rather than the grid rows. AllowUserToAddRows is off, so no extra
        /// placeholder row is counted.
        /// </summary>
        private int Count
        {
            get { return _data.Count; }
        }
        
        /// <summary>
        /// InitializeComponent must run first because InitMembers uses _toolStrip, _rbImperial and
        /// _rbMetric, which it creates.
        /// </summary>
        public PageSizesControl()
        {
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// Each radio button is registered with its LengthUnitType value as an int ID, so
        /// OnUnitType_CheckedChanged can cast the selected ID back to the enum.
        /// </summary>
        private void InitMembers () 
        {
            _data = new BindingList<PageSizeItem>();
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();

            _rgUnit = new RadioButtonGroup();

            _rgUnit.AddButton(_rbImperial, (int)LengthUnitType.Imperial);
            _rgUnit.AddButton(_rbMetric, (int)LengthUnitType.Metric);
        }

        /// <summary>
        /// A null argument leaves the current list as it is. Items are new objects, so grid edits
        /// change them and not the PageSize objects passed in. Display values use the current unit
        /// before each item enters the list. Button states are not refreshed and DataChanged is not
        /// raised.
        /// </summary>
        public void SetData(PageSizes data)
        {
            #region Preconditions

            if (data == null)
            {
                return;
            }
            #endregion
            
            _data.Clear();

            foreach (PageSize pageSize in data)
            {
                PageSizeItem item = new PageSizeItem();
                item.CopyFrom(pageSize);
                UpdateDisplayValueForItem(item);
                _data.Add(item);
            }
        }

        /// <summary>
        /// Empties the caller's collection and refills it in grid order. Only Name, Width and
        /// Height are carried over, so display values never leave the control. A null argument does
        /// nothing.
        /// </summary>
        public void GetData(PageSizes data)
        {
            #region Preconditions

            if (data == null)
            {
                return;
            }
            #endregion

            data.Clear();

            foreach (PageSizeItem item in _data)
            {
                PageSize pageSize = new PageSize();
                pageSize.Name = item.Name;
                pageSize.Width = item.Width;
                pageSize.Height = item.Height;
                data.AddItem(pageSize);
            }
        }

        /// <summary>
        /// The designer binds _bindingSource to the PageSizeItem type only; this attaches the real
        /// list. Layout is suspended while both DataSource properties change.
        /// </summary>
        private void UpdateLengthUnitsDataBindings()
        {
            _gridPageSizes.SuspendLayout();

            try
            {
                _bindingSource.DataSource = _data;
                _gridPageSizes.DataSource = _bindingSource;
            }
            finally
            {
                _gridPageSizes.ResumeLayout();
            }
        }

        /// <summary>
        /// The previous flag value is restored rather than cleared, so a call nested inside another
        /// code-driven change keeps the handlers muted. Selecting the radio button raises
        /// CheckedChanged, which the flag makes a no-op. After that, headers and display values are
        /// refreshed for the current unit.
        /// </summary>
        private void UpdateUI()
        {
            bool old = _changedByCode;
            _changedByCode = true;

            try
            {
                _rgUnit.SelectButtonByID((int)_displayUnitType);

                UpdateColumnHeader();

                UpdateDisplayValueWithCurrentUnit();
            }
            finally
            {
                _changedByCode = old;
            }
        }

        /// <summary>
        /// The width and height headers take the unit name as a format argument, for example "mm"
        /// when metric is selected. CellValidating uses these header texts as field names, so
        /// validation messages also show the unit.
        /// </summary>
        private void UpdateColumnHeader()
        {
            _gridPageSizes.Columns[0].HeaderText = string.Format(
                Properties.Resources.PageSizesControl_ColumnName);
            
            _gridPageSizes.Columns[1].HeaderText = string.Format(
                Properties.Resources.PageSizesControl_ColumnWidth, _displayUnitName);
            _gridPageSizes.Columns[2].HeaderText = string.Format(
                Properties.Resources.PageSizesControl_ColumnHeight, _displayUnitName);
        }

        /// <summary>
        /// Example: with 3 rows and index 2, Move Down is off (2 &lt; 2 is false), while Move Up
        /// and Delete are on. With 0 rows, the index is -1 and all three buttons are off.
        /// </summary>
        private void SetControlStatus()
        {
            int index = this.CurrentIndex;
            int rowCount = _gridPageSizes.RowCount;
            _btnMoveDown.Enabled = (index < rowCount - 1);
            _btnMoveUp.Enabled = (index > 0);
            _btnDelete.Enabled = (index >= 0 && index < rowCount);
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Checks against the list count, so the -1 that CurrentIndex returns for no current row is
        /// rejected.
        /// </summary>
        private bool IsIndexValid(int index)
        {
            if (index >= 0 && index < this.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clamps the index into 0..count-1; an empty list does nothing. Example: after deleting
        /// row 2 of 3, count is 2 and index 2 becomes 1. Setting Position moves the current row,
        /// and the row is then selected explicitly if it is not already.
        /// </summary>
        private void TrySelectItem(int index)
        {
            int count = this.Count;

            if (count > 0)
            {
                if (index >= count)
                {
                    index = count - 1;
                }

                if (index < 0)
                {
                    index = 0;
                }

                _bindingSource.Position = index;
                if (!_gridPageSizes.Rows[index].Selected)
                {
                    _gridPageSizes.ClearSelection();
                    _gridPageSizes.Rows[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Any type other than Metric maps to "in". This must run after _displayUnitType changes
        /// and before UpdateUI, so the headers get the new name.
        /// </summary>
        private void DetermineCurrentUnit()
        {
            if (_displayUnitType == LengthUnitType.Metric)
            {
                _displayUnitName = "mm";
            }
            else
            {
                _displayUnitName = "in";
            }
        }

        /// <summary>
        /// Recomputes every item's display values from its stored Width and Height without changing
        /// the stored values. A unit switch alone therefore leaves the data returned by GetData as
        /// it was.
        /// </summary>
        private void UpdateDisplayValueWithCurrentUnit()
        {
            if (_displayUnitType == LengthUnitType.Metric)
            {
                foreach (PageSizeItem item in _data)
                {
                    item.DisplayWidth = UnitConverter.Inch2MM(item.Width);
                    item.DisplayHeight = UnitConverter.Inch2MM(item.Height);
                }
            }
            else
            {
                foreach (PageSizeItem item in _data)
                {
                    item.DisplayWidth = item.Width;
                    item.DisplayHeight = item.Height;
                }
            }
        }

        /// <summary>
        /// Single-item form used by SetData and the Add button before the item is placed in the
        /// list.
        /// </summary>
        private void UpdateDisplayValueForItem(PageSizeItem item)
        {
            #region Preconditions
            if (item == null)
            {
                return;
            }
            #endregion

            if (_displayUnitType == LengthUnitType.Metric)
            {
                item.DisplayWidth = UnitConverter.Inch2MM(item.Width);
                item.DisplayHeight = UnitConverter.Inch2MM(item.Height);
            }
            else
            {
                item.DisplayWidth = item.Width;
                item.DisplayHeight = item.Height;
            }
        }

        /// <summary>
        /// The reverse of UpdateDisplayValueForItem: under metric the edited millimetre values go
        /// through MM2Inch into Width and Height; otherwise they are copied unchanged.
        /// </summary>
        private void UpdateInternalValueForItem(PageSizeItem item)
        {
            #region Preconditions
            if (item == null)
            {
                return;
            }
            #endregion

            if (_displayUnitType == LengthUnitType.Metric)
            {
                item.Width = UnitConverter.MM2Inch(item.DisplayWidth);
                item.Height = UnitConverter.MM2Inch(item.DisplayHeight);
            }
            else
            {
                item.Width = item.DisplayWidth;
                item.Height = item.DisplayHeight;
            }
        }
        
        /// <summary>
        /// Binding happens here rather than in the constructor. The order is: bind, resolve the
        /// unit name, select the radio button and refresh headers and values, then set button
        /// states. Errors are shown through LogHelper instead of propagating.
        /// </summary>
        private void PageSizesControl_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateLengthUnitsDataBindings();

                DetermineCurrentUnit();
                UpdateUI();

                SetControlStatus();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// SetData runs while the old unit may still be metric, but after the unit is forced to
        /// imperial, UpdateUI recomputes every display value for inches. UpdateUI also checks the
        /// imperial button without re-entering the unit handler.
        /// </summary>
        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                PageSizes	defaultPageSizes = new PageSizes();

                PageSizeHelper.InitWithSystemPageSizes(defaultPageSizes);
                SetData(defaultPageSizes);

                _displayUnitType = LengthUnitType.Imperial;
                DetermineCurrentUnit();
                UpdateUI();

                SetControlStatus();

                FireEvent_DataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// New rows start at 10 by 8 stored units, shown as 10 and 8 under "in". The item is added
        /// through _bindingSource and assumed to land at the end, at Count - 1. Its name cell is
        /// then selected and opened for editing.
        /// </summary>
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                PageSizeItem	item = new PageSizeItem();

                item.Name = Properties.Resources.PageSizesControl_NewItemName;
                item.Width = 10;
                item.Height = 8;
                UpdateDisplayValueForItem(item);
								
                _bindingSource.Add(item);

                int index = this.Count - 1;
                _gridPageSizes.ClearSelection();
                _bindingSource.Position = index;
                _gridPageSizes[0, index].Selected = true;
                _gridPageSizes.BeginEdit(true);

                SetControlStatus();

                FireEvent_DataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Removing from the BindingList updates the grid. TrySelectItem keeps the selection at the
        /// same position, which now holds the next row, or the last row if the removed row was
        /// last.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int index = this.CurrentIndex;
                if (IsIndexValid(index))
                {
                    _data.RemoveAt(index);

                    TrySelectItem(index);

                    SetControlStatus();

                    FireEvent_DataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Both indices must be valid, so the top row does nothing. Example: current row 3 swaps
        /// with row 2 through the list indexer, and the selection follows the moved item to row 2.
        /// </summary>
        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = this.CurrentIndex;
                int indexToMove = index - 1;
                if (IsIndexValid(index) && IsIndexValid(indexToMove))
                {
                    PageSizeItem item = _data[index];

                    _data[index] = _data[indexToMove];
                    _data[indexToMove] = item;

                    TrySelectItem(indexToMove);

                    SetControlStatus();

                    FireEvent_DataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Mirror of Move Up. The last row does nothing because index + 1 fails IsIndexValid.
        /// </summary>
        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = this.CurrentIndex;
                int indexToMove = index + 1;
                if (IsIndexValid(index) && IsIndexValid(indexToMove))
                {
                    PageSizeItem item = _data[index];

                    _data[index] = _data[indexToMove];
                    _data[indexToMove] = item;

                    TrySelectItem(indexToMove);

                    SetControlStatus();

                    FireEvent_DataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }


        /// <summary>
        /// Both radio buttons share this handler. It is skipped while UpdateUI sets a button.
        /// DataChanged is not raised here, because only display values change.
        /// </summary>
        private void OnUnitType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    _displayUnitType = (LengthUnitType)_rgUnit.GetSelectedButtonID();
                    DetermineCurrentUnit();
                    UpdateDisplayValueWithCurrentUnit();
                    UpdateUI();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void _gridPageSizes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    SetControlStatus();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Code-driven cell changes are ignored. User edits refresh button states and raise
        /// DataChanged.
        /// </summary>
        private void _gridPageSizes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }
				
        /// <summary>
        /// Row or column -1 means a header cell and is skipped. Names must be non-empty; width and
        /// height must be numbers greater than 0 in the unit shown. Setting Cancel keeps the cell
        /// in edit, and any exception also cancels.
        /// </summary>
        private void _gridPageSizes_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                int colIndex = e.ColumnIndex;

                if (rowIndex < 0 || colIndex < 0)  
                {
                    return;
                }
                
                string newValue = Convert.ToString(e.FormattedValue);
                string columnName = _gridPageSizes.Columns[colIndex].HeaderText;
                switch (colIndex)
                {
                    case ColIndex_Name:
                        {
                            if (!UtilValidation.ValidateNonEmptyTextInput(newValue, columnName))
                            {
                                e.Cancel = true;
                            }
                        }
                        break;

                    case ColIndex_Width:
                    case ColIndex_Height:
                        {
                            if (!UtilValidation.ValidateNumericFieldGreaterThan(
                                newValue, 
                                0.0, 
                                columnName))
                            {
                                e.Cancel = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// For width and height, the validated display value is converted back into the stored
        /// value of the item at the same index. This relies on grid row order matching list order.
        /// DataChanged is raised for any validated cell, with no check that the value changed.
        /// </summary>
        private void _gridPageSizes_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                int colIndex = e.ColumnIndex;

                if (rowIndex >= 0 && colIndex >= 0)
                {
                    switch (colIndex)
                    {
                        case ColIndex_Width:
                        case ColIndex_Height:
                            PageSizeItem item = _data[rowIndex];
                            UpdateInternalValueForItem(item);
                            break;
                    }
                    
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds the tooltip and binding source so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel _pnlControl;
        private System.Windows.Forms.Button _btnReset;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.DataGridView _gridPageSizes;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.GroupBox _rboxUnit;
        private System.Windows.Forms.RadioButton _rbImperial;
        private System.Windows.Forms.RadioButton _rbMetric;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panels, toolbar, unit radio buttons and grid, and wires every event handler
        /// used above. The grid allows one selected row and no user-added rows. Its three columns
        /// bind to Name, DisplayWidth and DisplayHeight.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSizesControl));
            this._pnlControl = new System.Windows.Forms.Panel();
            this._btnReset = new System.Windows.Forms.Button();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._rboxUnit = new System.Windows.Forms.GroupBox();
            this._rbImperial = new System.Windows.Forms.RadioButton();
            this._rbMetric = new System.Windows.Forms.RadioButton();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gridPageSizes = new System.Windows.Forms.DataGridView();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._pnlControl.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._rboxUnit.SuspendLayout();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridPageSizes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlControl
            // 
            this._pnlControl.Controls.Add(this._btnReset);
            this._pnlControl.Controls.Add(this._pnlButtons);
            resources.ApplyResources(this._pnlControl, "_pnlControl");
            this._pnlControl.Name = "_pnlControl";
            // 
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.Name = "_btnReset";
            this._btnReset.UseVisualStyleBackColor = true;
            this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._toolStrip);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _toolStrip
            // 
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._btnAdd,
                this._btnDelete,
                this._btnMoveUp,
                this._btnMoveDown});
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnAdd
            // 
            this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = Properties.Resources.add;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = Properties.Resources.delete;
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnMoveUp
            // 
            this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = Properties.Resources.arrow_up_green;
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = Properties.Resources.arrow_down_green;
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._rboxUnit);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _rboxUnit
            // 
            this._rboxUnit.Controls.Add(this._rbImperial);
            this._rboxUnit.Controls.Add(this._rbMetric);
            resources.ApplyResources(this._rboxUnit, "_rboxUnit");
            this._rboxUnit.Name = "_rboxUnit";
            this._rboxUnit.TabStop = false;
            // 
            // _rbImperial
            // 
            resources.ApplyResources(this._rbImperial, "_rbImperial");
            this._rbImperial.Name = "_rbImperial";
            this._rbImperial.TabStop = true;
            this._rbImperial.UseVisualStyleBackColor = true;
            this._rbImperial.CheckedChanged += new System.EventHandler(this.OnUnitType_CheckedChanged);
            // 
            // _rbMetric
            // 
            resources.ApplyResources(this._rbMetric, "_rbMetric");
            this._rbMetric.Name = "_rbMetric";
            this._rbMetric.TabStop = true;
            this._rbMetric.UseVisualStyleBackColor = true;
            this._rbMetric.CheckedChanged += new System.EventHandler(this.OnUnitType_CheckedChanged);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gridPageSizes);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gridPageSizes
            // 
            this._gridPageSizes.AllowUserToAddRows = false;
            this._gridPageSizes.AutoGenerateColumns = false;
            this._gridPageSizes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridPageSizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.nameDataGridViewTextBoxColumn,
                this.widthDataGridViewTextBoxColumn,
                this.heightDataGridViewTextBoxColumn});
            this._gridPageSizes.DataSource = this._bindingSource;
            resources.ApplyResources(this._gridPageSizes, "_gridPageSizes");
            this._gridPageSizes.MultiSelect = false;
            this._gridPageSizes.Name = "_gridPageSizes";
            this._gridPageSizes.RowHeadersVisible = false;
            this._gridPageSizes.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridPageSizes_CellValidated);
            this._gridPageSizes.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._gridPageSizes_CellValidating);
            this._gridPageSizes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridPageSizes_CellValueChanged);
            this._gridPageSizes.SelectionChanged += new System.EventHandler(this._gridPageSizes_SelectionChanged);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(PageSizeItem);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.DataPropertyName = "DisplayWidth";
            resources.ApplyResources(this.widthDataGridViewTextBoxColumn, "widthDataGridViewTextBoxColumn");
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "DisplayHeight";
            resources.ApplyResources(this.heightDataGridViewTextBoxColumn, "heightDataGridViewTextBoxColumn");
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            // 
            // PageSizesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlControl);
            this.Name = "PageSizesControl";
            this.Load += new System.EventHandler(this.PageSizesControl_Load);
            this._pnlControl.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlTop.ResumeLayout(false);
            this._rboxUnit.ResumeLayout(false);
            this._rboxUnit.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridPageSizes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
