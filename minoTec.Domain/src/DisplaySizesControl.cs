/*
 * Lets the user edit an ordered list of named display sizes in a grid, with add, delete, move up,
 * move down and reset buttons. SetData fills a private BindingList with a new DisplaySizeItem for
 * each entry, and GetData writes new DisplaySize objects back out in grid order. The list is bound
 * to the grid only in the Load handler; after that, the grid and the button handlers work on the
 * same list through CurrentIndex and Count. Each user change refreshes which buttons are enabled
 * and raises DataChanged. Grid events are ignored while _changedByCode is true, which holds until
 * the constructor ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    public partial class DisplaySizesControl : UserControl
    {
        #region const field

        /// <summary>
        /// These must match the order the designer adds the columns: name, width, height.
        /// CellValidating treats ColIndex_Name as the text column and every other column as
        /// numeric.
        /// </summary>
        private const Int32 ColIndex_Name = 0;
        private const Int32 ColIndex_Width = 1;
        private const Int32 ColIndex_Height = 2;

        #endregion //const field

        #region private field

        /// <summary>
        /// Working list the grid edits; it reaches the grid only when the Load handler binds it, so
        /// SetData before Load just fills the list.
        /// </summary>
        private BindingList<DisplaySizeItem> _data;

        #endregion //private field

        #region public event

        /// <summary>
        /// Raised after a user edit, add, delete, move or reset; SetData and GetData never raise
        /// it.
        /// </summary>
        public event EventHandler DataChanged;

        #endregion //public event

        #region constructor

        public DisplaySizesControl()
        {
            InitializeComponent();

            InitMembers();

            // Cleared only after InitializeComponent, so grid events raised while the designer
            // wires up the columns and data source do not reach the handlers.
            _changedByCode = false;
        }

        private void InitMembers()
        {
            _data = new BindingList<DisplaySizeItem>();

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
        }

        #endregion //constructor

        #region public method

        /// <summary>
        /// Keeps the source order and ignores null. It does not refresh the buttons or raise
        /// DataChanged, so callers such as the reset handler do both themselves.
        /// </summary>
        public void SetData(Interface.DisplaySizes data)
        {
            if (data == null) return;

            _data.Clear();
            foreach (Interface.DisplaySize item in data)
            {
                DisplaySizeItem newItem = new DisplaySizeItem();
                newItem.CopyFrom(item);

                _data.Add(newItem);
            }
        }
        /// <summary>
        /// The target is cleared first, so afterwards it holds exactly the rows in their current
        /// order, including moves and edits; a null target is ignored.
        /// </summary>
        public void GetData(Interface.DisplaySizes data)
        {
            if (data == null) return;

            data.Clear();
            foreach (DisplaySizeItem item in _data)
            {
                Interface.DisplaySize newItem = new Interface.DisplaySize();
                newItem.CopyFrom(item);

                data.AddItem(newItem);
            }
        }

        #endregion //public method

        #region private method

        /// <summary>
        /// Layout is suspended so the grid rebuilds its rows once, and the finally block resumes it
        /// even if binding throws.
        /// </summary>
        private void UpdateLengthUnitsDataBindings()
        {
            _gridSizes.SuspendLayout();

            try
            {
                _bindingSource.DataSource = _data;
                _gridSizes.DataSource = _bindingSource;
            }
            finally
            {
                _gridSizes.ResumeLayout();
            }
        }
        /// <summary>
        /// Example with three rows and row 2 current: move down is off (2 &lt; 2 is false), move up
        /// is on, and delete is on. With an empty list all three are off.
        /// </summary>
        private void SetControlStatus()
        {
            Int32 currentIndex = CurrentIndex;
            Int32 count = Count;

            _btnMoveDown.Enabled = (currentIndex < count - 1);
            _btnMoveUp.Enabled = (currentIndex > 0);
            _btnDelete.Enabled = (currentIndex >= 0 && currentIndex < count);
        }
        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
        private Boolean IsIndexValid(Int32 index)
        {
            return (index >= 0) && (index < Count);
        }
        /// <summary>
        /// Clamps the index to the range 0 to Count - 1, so deleting the last of four rows (index
        /// 3) selects the new last row, index 2. Setting Position moves the current row, and the
        /// selection is reset only if that row is not already selected. On an empty list it does
        /// nothing.
        /// </summary>
        private void TrySelectItem(Int32 index)
        {
            Int32 count = Count;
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
                if (!_gridSizes.Rows[index].Selected)
                {
                    _gridSizes.ClearSelection();
                    _gridSizes.Rows[index].Selected = true;
                }
            }
        }

        #endregion //private method

        #region event handles

        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // The preset sizes go into a fresh collection and then replace all current rows
                // through SetData.
                var great = new Interface.DisplaySizes();
                DisplaySizeHelper.InitWithSystemDisplaySizes(great);

                SetData(great);

                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void DisplaySizesControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds the list first, so that SetControlStatus sees the current row the grid now
                // has.
                UpdateLengthUnitsDataBindings();

                SetControlStatus();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The new row gets a resource-supplied name and a fixed 1200 by 800 size before it
                // is added.
                DisplaySizeItem newItem = new DisplaySizeItem();
                newItem.Name = Resources.DisplaySizesControl_NewItemName;
                newItem.Width = 1200;
                newItem.Height = 800;

                // Adding through the binding source appends to _data, so the new item sits at
                // Count - 1.
                _bindingSource.Add(newItem);
                Int32 index = Count - 1;

                _gridSizes.ClearSelection();
                // Makes the new row current, selects its name cell and opens it for editing, with
                // the text selected by BeginEdit(true).
                _bindingSource.Position = index;       //select under edit
                _gridSizes[ColIndex_Name, index].Selected = true;
                _gridSizes.BeginEdit(true);

                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentIndex is -1 when there is no current row, and IsIndexValid then skips the
                // delete.
                Int32 index = CurrentIndex;
                if (IsIndexValid(index))
                {
                    _data.RemoveAt(index);
                    // Passing the old index selects the row that moved up into that place, or the
                    // new last row when the deleted row was last.
                    TrySelectItem(index);

                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }
        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 oldIndex = CurrentIndex;
                Int32 newIndex = oldIndex - 1;
                // Moving up from row 0 gives -1, and moving down from the last row gives Count;
                // both fail IsIndexValid, so nothing happens.
                if (IsIndexValid(oldIndex) && IsIndexValid(newIndex))
                {
                    // Swaps through the list indexer; each assignment replaces an item, so the
                    // bound grid shows the new order.
                    DisplaySizeItem temp = _data[oldIndex];
                    _data[oldIndex] = _data[newIndex];
                    _data[newIndex] = temp;

                    // The selection follows the moved item to its new position.
                    TrySelectItem(newIndex);
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }
        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 oldIndex = CurrentIndex;
                Int32 newIndex = oldIndex + 1;
                if (IsIndexValid(oldIndex) && IsIndexValid(newIndex))
                {
                    DisplaySizeItem temp = _data[oldIndex];
                    _data[oldIndex] = _data[newIndex];
                    _data[newIndex] = temp;

                    TrySelectItem(newIndex);
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        /// <summary>
        /// Starts true so that grid events during InitializeComponent are ignored; only the
        /// constructor sets it to false.
        /// </summary>
        private Boolean _changedByCode = true;
        private void _gridSizes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    // A selection change only affects button enabling; it does not raise
                    // DataChanged.
                    SetControlStatus();
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }
        private void _gridSizes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        /// <summary>
        /// Runs before a cell's value is committed; setting e.Cancel keeps the cell in edit mode,
        /// so a rejected value never reaches the item. The column header text is passed on as the
        /// field name.
        /// </summary>
        private void _gridSizes_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                Int32 curRowIndex = e.RowIndex;
                Int32 curColIndex = e.ColumnIndex;
                // A -1 row or column index means no data cell, so there is nothing to validate.
                if (curRowIndex < 0 || curColIndex < 0) return;

                String newValueText = Convert.ToString(e.FormattedValue);
                String currentFieldName = _gridSizes.Columns[curColIndex].HeaderText;

                if (curColIndex == ColIndex_Name)
                {
                    if (!UtilValidation.ValidateNonEmptyTextInput(newValueText, currentFieldName))
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Width and height must both pass as numbers greater than zero.
                    if (!UtilValidation.ValidateNumericFieldGreaterThan(newValueText, 0D, currentFieldName))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);

                // An exception during the check also cancels, so a value whose check failed is not
                // committed.
                e.Cancel = true;
            }
        }

        #endregion //event handles

        #region property

        /// <summary>
        /// The handlers use this value directly as an index into _data.
        /// </summary>
        private Int32 CurrentIndex
        {
            get
            {
                if (_gridSizes.CurrentRow != null)
                {
                    return _gridSizes.CurrentRow.Index;
                }
                else return -1;
            }
        }
        private Int32 Count
        {
            get
            {
                return _data.Count;
            }
        }

        #endregion //property

    }
}
