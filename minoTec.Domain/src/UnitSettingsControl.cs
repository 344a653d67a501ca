/*
 * Edits the metric and imperial length-unit lists of a UnitSettings object in a grid, with text
 * boxes for the selected unit and toolbar buttons to add, delete and reorder units. SetData copies
 * the settings into a private UnitSettings and rebuilds two BindingLists of LengthUnitItem; every
 * edit works on those lists, and GetData writes them back before copying out. The grid is bound to
 * whichever list matches the chosen DefaultUnitType, so switching the combo box rebinds rather
 * than reloads. The _changedByCode flag lets code fill controls without their change events
 * counting as user edits. Each user edit raises DataChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Document;

namespace minoTec.Domain
{
    internal partial class UnitSettingsControl : UserControl, IInputValidator
    {
        #region Member fields 

        // column indexs for _gridUnits
        private const int ColSystemUnit = 0;
        /// <summary>
        /// The IsDefault image column is the first grid column and the ID column the second,
        /// matching the order the columns are added to _gridUnits.
        /// </summary>
        private const int ColIndexIsDefault = 0;
        private const int ColIndexID = 1;

        /// <summary>
        /// Private working copy: SetData copies into it, and its unit lists are refreshed from the
        /// item lists only in GetData, so between those calls the BindingLists hold the current
        /// values.
        /// </summary>
        private UnitSettings _data;
        /// <summary>
        /// True while code is writing to the combo box or text boxes, so OnDataChanged and
        /// OnSelectedItemChanged ignore the events this causes; writers save and restore the old
        /// value, so nested writes keep the flag set.
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// Wraps _cboxUnitType so each entry carries a LengthUnitType cast to int.
        /// </summary>
        private CustomComboDropList _dropListUnitType;

        // parsed _data for _gridUnits
        private BindingList<LengthUnitItem> _metricUnitItems;
        /// <summary>
        /// Both lists are kept at all times, so switching the unit type in the combo box does not
        /// discard edits to the other list.
        /// </summary>
        private BindingList<LengthUnitItem> _imperialUnitItems;

        /// <summary>
        /// Used only when deleting, to ask PicDocumentHelper whether the unit is still referenced.
        /// </summary>
        private IPicDocument _picDoc;

        #endregion Member fields

        #region Constructors and init

        public UnitSettingsControl()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent, because it configures the designer-created
            // toolbar, combo box and grid.
            this.InitMembers();
        }

        private void InitMembers()
        {
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();

            _dropListUnitType = new CustomComboDropList();
            _dropListUnitType.Init(_cboxUnitType);
            // Entries are added in the order Metric, Imperial; the combo is then selected by value
            // through CurrentItemInt, not by position.
            _dropListUnitType.AddItem((int)LengthUnitType.Metric, Properties.Resources.UnitSettingsControl_MetricUnits);
            _dropListUnitType.AddItem((int)LengthUnitType.Imperial, Properties.Resources.UnitSettingsControl_ImperialUnits);

            _data = new UnitSettings();
            _metricUnitItems = new BindingList<LengthUnitItem>();
            _imperialUnitItems = new BindingList<LengthUnitItem>();

            // Binds the grid to the empty list for the default type of a new UnitSettings, so the
            // grid has a valid data source before SetData is called.
            this.UpdateLengthUnitsDataBindings();
        }

        /// <summary>
        /// Stores the document that the delete button checks for units in use.
        /// </summary>
        public void Init(IPicDocument picDoc)
        {
            _picDoc = picDoc;
        }

        public void SetData(UnitSettings data)
        {
            // The caller's object is read through CopyFrom into _data; edits reach a caller's
            // object only when GetData is called.
            _data.CopyFrom(data);

            this.CopyUnitsTo(_data.LengthUnits.MetricUnits, _metricUnitItems);
            this.CopyUnitsTo(_data.LengthUnits.ImperialUnits, _imperialUnitItems);

            // Rebinding is needed because the incoming DefaultUnitType may pick a different list
            // than before.
            this.UpdateLengthUnitsDataBindings();

            this.UpdateUI();
            this.SetControlStatus();
        }

        public void GetData(UnitSettings data)
        {
            // Flushes the edited item lists into _data first, so the copy below includes
            // additions, deletions, reordering and the default flag.
            this.CopyUnitItemsTo(_metricUnitItems, _data.LengthUnits.MetricUnits);
            this.CopyUnitItemsTo(_imperialUnitItems, _data.LengthUnits.ImperialUnits);

            // With a null argument the call only synchronises _data.
            if (data != null)
            {

                data.CopyFrom(_data);
            }
        }

        #endregion Constructors and init


        #region Event FireEvent_DataChanged

        public event EventHandler DataChanged;

        private void FireEvent_DataChanged()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, new EventArgs());
            }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Returns the metric or imperial item list according to _data.LengthUnits.DefaultUnitType,
        /// and null for any other value.
        /// </summary>
        private BindingList<LengthUnitItem> CurrentLengthUnits
        {
            get
            {
                BindingList<LengthUnitItem> lst = null;
                switch (_data.LengthUnits.DefaultUnitType)
                {
                    case LengthUnitType.Metric:
                        lst = _metricUnitItems;
                        break;

                    case LengthUnitType.Imperial:
                        lst = _imperialUnitItems;
                        break;
                }
                return lst;
            }
        }

        /// <summary>
        /// Uses the grid row index as an index into the list; this holds because the grid is bound
        /// to that same list, and the ID column is not sortable. Returns null when there is no
        /// current row or the index is out of range.
        /// </summary>
        private LengthUnitItem CurrentLengthUnit
        {
            get
            {
                LengthUnitItem item = null;
                int index = this.CurrentIndex;
                if (this.IsIndexValid(index))
                {

                    item = this.CurrentLengthUnits[index];
                }
                return item;
            }
        }

        /// <summary>
        /// Returns -1 when the grid has no current row, for example when the list is empty.
        /// </summary>
        private int CurrentIndex
        {
            get
            {
                if (_gridUnits.CurrentRow != null)
                {

                    return _gridUnits.CurrentRow.Index;
                }
                else
                {

                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns 0 when CurrentLengthUnits is null.
        /// </summary>
        private int LengthUnitCount
        {
            get
            {
                if (this.CurrentLengthUnits != null)
                {

                    return this.CurrentLengthUnits.Count;
                }
                else
                {

                    return 0;
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sets the combo box under _changedByCode, so that selecting the type in code does not run
        /// OnDataChanged again, and then shows the details of the selected unit.
        /// </summary>
        private void UpdateUI()
        {
            bool oldValue = _changedByCode;
            _changedByCode = true;
            try
            {
                _dropListUnitType.CurrentItemInt = (int)(_data.LengthUnits.DefaultUnitType);

                this.ShowDetailForCurrentUnit();
            }
            finally
            {

                _changedByCode = oldValue;
            }
        }

        /// <summary>
        /// Writes the trimmed text box values into the selected unit. The multiplier is taken only
        /// if it parses as a positive number; for input such as "-2" or "abc" the unit keeps its
        /// old multiplier, while _txtMultiplier_Validating shows the error.
        /// </summary>
        private void CollectDataFromUI()
        {
            LengthUnitItem item = this.CurrentLengthUnit;
            if (item != null)
            {

                item.FullName = _txtFullName.Text.Trim();
                item.PluraName = _txtPlura.Text.Trim();
                item.Symbol = _txtSymbol.Text.Trim();
                item.AreaSymbol = _txtAreaSymbol.Text.Trim();
                if (UtilConverter.IsValidPositiveNumber(_txtMultiplier.Text))
                {

                    item.Multiplier = UtilConverter.ToDouble(_txtMultiplier.Text);
                }
            }
        }

        /// <summary>
        /// Example with 3 units and row 2 selected: MoveDown is disabled because 2 &lt; 2 is false,
        /// and MoveUp is enabled because 2 &gt; 0. Delete is never enabled for system units. By
        /// default every error icon is cleared, including a multiplier error.
        /// </summary>
        private void SetControlStatus(bool clearError = true)
        {
            LengthUnitItem item = this.CurrentLengthUnit;
            int index = this.CurrentIndex;
            int count = this.LengthUnitCount;

            _btnMoveDown.Enabled = (item != null && index < count - 1);
            _btnMoveUp.Enabled = (item != null && index > 0);
            _btnDelete.Enabled = (item != null && !item.IsSystemUnit && index >= 0 && index < count);

            if (clearError)
            {
                _errorProvider.Clear();
            }
        }

        /// <summary>
        /// Rebuilds items from units. A unit is flagged IsDefault when its ID equals
        /// units.DefaultUnit, ignoring case; if no ID matches, no item is flagged. When either
        /// argument is null, items is left unchanged.
        /// </summary>
        private void CopyUnitsTo(LengthUnits units, BindingList<LengthUnitItem> items)
        {
            if (units == null || items == null)
            {

                return;
            }

            items.Clear();
            foreach (LengthUnit u in units)
            {

                LengthUnitItem item = new LengthUnitItem();
                item.CopyFrom(u);
                item.IsDefault = string.Equals(units.DefaultUnit, item.ID, StringComparison.InvariantCultureIgnoreCase);

                items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds units from the items in list order. DefaultUnit is set from each flagged item
        /// in turn, so if several items are flagged, the last one wins.
        /// </summary>
        private void CopyUnitItemsTo(BindingList<LengthUnitItem> items, LengthUnits units)
        {
            if (units == null || items == null)
            {

                return;
            }

            units.Clear();
            foreach (LengthUnitItem item in items)
            {

                LengthUnit u = new LengthUnit();
                u.CopyFrom(item);
                if (item.IsDefault)
                {

                    units.DefaultUnit = item.ID;
                }

                units.AddItem(u);
            }
        }

        private void UpdateLengthUnitsDataBindings()
        {
            _gridUnits.SuspendLayout();
            try
            {

                // Pointing the shared binding source at the other list refreshes the grid rows;
                // this grid has AutoGenerateColumns off, so its two designer columns stay.
                _lengthUnitItemBindingSource.DataSource = this.CurrentLengthUnits;
                _gridUnits.DataSource = _lengthUnitItemBindingSource;
            }
            finally
            {

                _gridUnits.ResumeLayout();
            }
        }

        /// <summary>
        /// Sets IsDefault on exactly the unit at index and clears it on all others; an index out of
        /// range changes nothing. The column is invalidated so that CellFormatting repaints the
        /// check images.
        /// </summary>
        private void SetDefaultUnit(int index)
        {
            if (index >= 0 && index < this.CurrentLengthUnits.Count)
            {

                int n = this.CurrentLengthUnits.Count;
                for (int i = 0; i < n; i++)
                {

                    this.CurrentLengthUnits[i].IsDefault = (i == index) ? true : false;
                }

                _gridUnits.InvalidateColumn(ColIndexIsDefault);
            }
        }

        /// <summary>
        /// When no unit is selected, the text boxes keep their previous values. The guard stops the
        /// TextChanged handlers from treating these writes as user edits.
        /// </summary>
        private void ShowDetailForCurrentUnit()
        {
            LengthUnitItem item = this.CurrentLengthUnit;
            if (item != null)
            {
                bool oldValue = _changedByCode;
                _changedByCode = true;
                try
                {

                    _txtFullName.Text = item.FullName;
                    _txtPlura.Text = item.PluraName;
                    _txtSymbol.Text = item.Symbol;
                    _txtAreaSymbol.Text = item.AreaSymbol;
                    _txtMultiplier.Text = UtilConverter.ToString(item.Multiplier);
                }
                finally
                {

                    _changedByCode = oldValue;
                }
            }
        }

        /// <summary>
        /// Clamps index into range before selecting. Example: deleting the last of 3 units at index
        /// 2 leaves 2 units, so index becomes 1. Moving the binding position sets the current row;
        /// the row is then also marked selected if it is not already. With an empty list nothing is
        /// selected.
        /// </summary>
        private void TrySelectItem(int index)
        {
            int count = this.LengthUnitCount;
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

                _lengthUnitItemBindingSource.Position = index;
                if (!_gridUnits.Rows[index].Selected)
                {

                    _gridUnits.ClearSelection();
                    _gridUnits.Rows[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Checks against the count of the list, as opposed to IsRowIndexValid, which checks
        /// against the grid's rows.
        /// </summary>
        private bool IsIndexValid(int index)
        {

            return (index >= 0 && index < this.LengthUnitCount);
        }

        private bool IsRowIndexValid(int row)
        {

            return (row >= 0 && row < _gridUnits.Rows.Count);
        }

        /// <summary>
        /// Returns an empty string when the dialog is not confirmed with OK. This control is passed
        /// to the form and implements IInputValidator through IsDataValid below.
        /// </summary>
        private string AskForNewUnitID()
        {
            string strID = string.Empty;
            using (FormInputSimpleText form = new FormInputSimpleText(this))
            {

                form.TextTitle = Properties.Resources.UnitSettingsControl_EnterUnitID;
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {

                    strID = form.TextInput;
                }
            }
            return strID;
        }

        /// <summary>
        /// ID comparison ignores case; a null list counts as not containing the ID.
        /// </summary>
        private bool UnitIDExists(BindingList<LengthUnitItem> lst, string id)
        {
            if (lst == null)
            {

                return false;
            }

            foreach (LengthUnitItem item in lst)
            {

                if (string.Equals(item.ID, id, StringComparison.InvariantCultureIgnoreCase))
                {

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the ID is set; new units are never system units and never the default.
        /// </summary>
        private LengthUnitItem CreateNewLengthUnit(string id)
        {
            LengthUnitItem unit = new LengthUnitItem();
            unit.ID = id;
            unit.IsDefault = false;
            unit.IsSystemUnit = false;

            return unit;
        }

        /// <summary>
        /// If no unit is flagged as default, the first one becomes the default, so a non-empty list
        /// always has one; an empty or missing list is left as it is.
        /// </summary>
        private void CheckDefaultUnit()
        {
            if (this.CurrentLengthUnits == null || this.CurrentLengthUnits.Count <= 0)
            {

                return;
            }

            bool found = false;
            foreach (LengthUnitItem item in this.CurrentLengthUnits)
            {

                if (item.IsDefault)
                {

                    found = true;
                    break;
                }
            }

            if (!found)
            {

                this.CurrentLengthUnits[0].IsDefault = true;
            }
        }

        #endregion Methods


        #region Events handlers

        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // ask for unique unit id
                string id = this.AskForNewUnitID();
                // A cancelled dialog or blank input adds nothing; the new unit is appended, so its
                // index is the last one.
                if (!string.IsNullOrWhiteSpace(id))
                {

                    // create new unit
                    LengthUnitItem unit = this.CreateNewLengthUnit(id);

                    // add the unit to list
                    this.CurrentLengthUnits.Add(unit);
                    int index = this.LengthUnitCount - 1;

                    // update UI
                    this.TrySelectItem(index);
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {

                int index = this.CurrentIndex;
                if (this.IsIndexValid(index))
                {

                    // check if the unit is in use
                    if (PicDocumentHelper.IsUnitInUse(_picDoc, this.CurrentLengthUnits[index].ID))
                    {

                        UtilMsgBox.ShowErrorMsg(Properties.Resources.UnitSettingsControl_ErrUnitInUse);
                        return;
                    }

                    // remove the unit from the holder
                    this.CurrentLengthUnits.RemoveAt(index);
                    // Deleting the default unit would leave none flagged; CheckDefaultUnit
                    // promotes the first unit.
                    this.CheckDefaultUnit();

                    // update UI
                    this.TrySelectItem(index);
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {

                int index = this.CurrentIndex;
                int toIndex = index - 1;
                // At index 0, toIndex is -1 and fails the check, so nothing moves.
                if (this.IsIndexValid(index) && this.IsIndexValid(toIndex))
                {

                    LengthUnitItem item = this.CurrentLengthUnits[index];
                    // Swapping through the BindingList indexer lets the bound grid show the new
                    // order; selection then follows the moved unit.
                    this.CurrentLengthUnits[index] = this.CurrentLengthUnits[toIndex];
                    this.CurrentLengthUnits[toIndex] = item;

                    // update UI
                    this.TrySelectItem(toIndex);
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {

                int index = this.CurrentIndex;
                int toIndex = index + 1;
                // On the last row, toIndex equals the count and fails the check, so nothing moves.
                if (this.IsIndexValid(index) && this.IsIndexValid(toIndex))
                {

                    LengthUnitItem item = this.CurrentLengthUnits[index];
                    this.CurrentLengthUnits[index] = this.CurrentLengthUnits[toIndex];
                    this.CurrentLengthUnits[toIndex] = item;

                    // update UI
                    this.TrySelectItem(toIndex);
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {

                // Only the list for the unit type now shown is reset to the system units, first in
                // _data and then copied into its item list; the other type's list is not touched.
                switch (_data.LengthUnits.DefaultUnitType)
                {
                    case LengthUnitType.Metric:
                        UnitHelper.InitWithSystemMetricUnits(_data.LengthUnits.MetricUnits);
                        this.CopyUnitsTo(_data.LengthUnits.MetricUnits, _metricUnitItems);
                        break;

                    case LengthUnitType.Imperial:
                        UnitHelper.InitWithSystemImperialUnits(_data.LengthUnits.ImperialUnits);
                        this.CopyUnitsTo(_data.LengthUnits.ImperialUnits, _imperialUnitItems);
                        break;
                }

                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// Rebinds and refreshes when the control loads, so it shows the current state even if
        /// SetData ran before the handle existed or was never called.
        /// </summary>
        private void UnitSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {

                this.UpdateLengthUnitsDataBindings();
                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {

                // Ignores events raised while code fills the controls.
                if (_changedByCode)
                {

                    return;
                }

                // Typing in a text box only clears error icons and reports a change; the value is
                // written into the unit on Leave by OnTextBoxLeave.
                if (sender is TextBox)
                {

                    _errorProvider.Clear();
                    this.FireEvent_DataChanged();
                    return;
                }
                else if (sender == _cboxUnitType)
                {

                    // update settings
                    _data.LengthUnits.DefaultUnitType = (LengthUnitType)_dropListUnitType.CurrentItemInt;

                    // update data bindings
                    this.UpdateLengthUnitsDataBindings();
                }
                else
                {
                    this.CollectDataFromUI();
                }

                this.UpdateUI();
                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Clicking a cell in the IsDefault column makes that row's unit the default; the grid is
        /// read-only, so a click never starts editing a cell.
        /// </summary>
        private void _gridUnits_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {

                int col = e.ColumnIndex;
                int row = e.RowIndex;
                if (this.IsRowIndexValid(row) && col == ColIndexIsDefault)
                {

                    this.SetDefaultUnit(row);

                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void _gridUnits_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {

                int col = e.ColumnIndex;
                int row = e.RowIndex;
                // The row back colour is set while the first column is formatted, marking system
                // units with PredefinedItemBGColor and all other units with DefaultItemBGColor.
                if (this.IsRowIndexValid(row) && col == ColIndexIsDefault)
                {

                    if (this.CurrentLengthUnits[row].IsSystemUnit)
                    {

                        _gridUnits.Rows[row].DefaultCellStyle.BackColor = Constants.PredefinedItemBGColor;
                    }
                    else
                    {

                        _gridUnits.Rows[row].DefaultCellStyle.BackColor = Constants.DefaultItemBGColor;
                    }


                    // Shows the check image for the default unit; for other units null is drawn as
                    // empty, because the column's NullValue is null.
                    if (this.CurrentLengthUnits[row].IsDefault)
                    {
                        e.Value = Properties.Resources.check;
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shows a hand cursor over IsDefault cells to signal that clicking them sets the default;
        /// the cursor is hit-tested from Cursor.Position converted to grid coordinates.
        /// </summary>
        private void _gridUnits_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                Point relativePoint = _gridUnits.PointToClient(Cursor.Position);
                DataGridView.HitTestInfo info = _gridUnits.HitTest(relativePoint.X, relativePoint.Y);
                int col = info.ColumnIndex;
                int row = info.RowIndex;
                if (info.Type == DataGridViewHitTestType.Cell && col == ColIndexIsDefault && this.IsRowIndexValid(row))
                {

                    _gridUnits.Cursor = Cursors.Hand;
                }
                else
                {

                    _gridUnits.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void _gridUnits_MouseLeave(object sender, EventArgs e)
        {
            try
            {

                // Restores the normal cursor when the mouse leaves the grid.
                _gridUnits.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            try
            {

                // Selection changes caused by code are ignored; user selection shows the new
                // unit's details and updates the buttons.
                if (!_changedByCode)
                {

                    this.ShowDetailForCurrentUnit();
                    this.SetControlStatus();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// Shows an error icon for a non-numeric value or a non-positive number, using a different
        /// message for each, but never sets e.Cancel, so focus can still leave. A valid value
        /// clears all error icons.
        /// </summary>
        private void _txtMultiplier_Validating(object sender, CancelEventArgs e)
        {
            try
            {

                string err = string.Empty;
                string input = _txtMultiplier.Text;
                string inputName = Properties.Resources.UnitSettingsControl_Multiplier;
                if (!UtilConverter.IsValidNumber(input))
                {

                    err = MessageResources.GetErrorText_InvalidNumber(inputName);
                    _errorProvider.SetError(_txtMultiplier, err);
                }
                else if (!UtilConverter.IsValidPositiveNumber(input))
                {

                    err = MessageResources.GetErrorText_InvalidPositiveNumber(inputName);
                    _errorProvider.SetError(_txtMultiplier, err);
                }
                else
                {

                    _errorProvider.Clear();
                }
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Leave fires before Validating, so clearing error icons here does not remove the
        /// multiplier error that validation then sets.
        /// </summary>
        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            try
            {

                this.CollectDataFromUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {

                LogHelper.ShowError(ex);
            }
        }

        #endregion Events handlers

        #region IInputValidator Members

        /// <summary>
        /// Rejects blank IDs and IDs already present in either the metric or the imperial list,
        /// ignoring case, so an ID is unique across both unit types.
        /// </summary>
        public bool IsDataValid(string strInput, out string strErr)
        {
            strErr = string.Empty;
            if (string.IsNullOrWhiteSpace(strInput))
            {

                strErr = Properties.Resources.UnitSettingsControl_ErrEmptyID;
                return false;
            }

            if (this.UnitIDExists(_metricUnitItems, strInput)
                || this.UnitIDExists(_imperialUnitItems, strInput))
            {

                strErr = string.Format(Properties.Resources.UnitSettingsControl_ErrIDExists, strInput);
                return false;
            }

            return true;
        }

        #endregion IInputValidator Members
    }
}
