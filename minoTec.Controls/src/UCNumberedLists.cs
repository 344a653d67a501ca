using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls
{
    /// <summary>
    /// UI control for numbered lists configuration.
    /// </summary>
    public class UCNumberedLists : UserControl
    {
        #region Properties

        /// <summary>
        /// Property
        /// </summary>
        public int CurrentItemIndex
        {
            get => _currentIndex;
        }

        /// <summary>
        /// Property
        /// </summary>
        public int TransientItemIndex
        {
            get => _transientIndex;
        }

        /// <summary>
        /// Property
        /// </summary>
        public NumberedListSettings CurrentData
        {
            // Falls back to the copy set through SetCurrentData while no list item is selected
            // (index -1 or outside the list).
            get
            {
                int index = this._currentIndex;
                if (!IsIndexValid(index))
                {
                    return _currentData;
                }
                else
                {
                    return this._list[index];
                }
            }
        }

        /// <summary>
        /// Property
        /// </summary>
        public NumberedListSettings TransientData
        {
            // With no highlighted item this returns the current data copy, not the clicked list
            // item, so callers receive a value rather than null.
            get
            {
                int index = this._transientIndex;
                if (!IsIndexValid(index))
                {
                    return _currentData;
                }
                else
                {
                    return this._list[index];
                }
            }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Cell width in pixels.
        /// </summary>
        private int _cellWidth = 45;

        /// <summary>
        /// Cell height in pixels.
        /// </summary>
        private int _cellHeight = 45;

        /// <summary>
        /// Number of columns per row.
        /// </summary>
        private int _colsPerRow = 4;

        /// <summary>
        /// Left margin in pixels.
        /// </summary>
        private int _marginLeft = 10;

        /// <summary>
        /// Top margin in pixels.
        /// </summary>
        private int _marginTop = 10;

        /// <summary>
        /// Right margin in pixels.
        /// </summary>
        private int _marginRight = 10;

        /// <summary>
        /// Bottom margin in pixels.
        /// </summary>
        private int _marginBottom = 10;

        /// <summary>
        /// Spacing between cells in pixels.
        /// </summary>
        private int _spacing = 4;

        /// <summary>
        /// Backing field
        /// </summary>
        private List<NumberedListSettings> _list;

        /// <summary>
        /// Index of the current item. (-1 if not selected)
        /// </summary>
        private int _currentIndex = -1;

        /// <summary>
        /// Index of the temporary selection. (-1 if not selected)
        /// </summary>
        private int _transientIndex = -1;

        /// <summary>
        /// backing field
        /// </summary>
        private NumberedListSettings _currentData = null;

        /// <summary>
        /// Draws the sample of each item.
        /// </summary>
        private NumberedListSampleDrawer _drawer;

        #endregion Fields

        #region Events

        /// <summary>
        /// Event
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Event
        /// </summary>
        public event EventHandler TransientDataChanged;

        /// <summary>
        /// Event
        /// </summary>
        public event EventHandler DataUnchanged;

        #endregion Events

        #region Constructor

        /// <summary>
        /// Construction method. Initializes controls.
        /// </summary>
        public UCNumberedLists()
        {
            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// Construction method. 
        /// </summary>
        private void InitMembers()
        {
            _list = new List<NumberedListSettings>();
            _drawer = new NumberedListSampleDrawer();

            _currentData = new NumberedListSettings();
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Initializes the list of numbered list settings.
        /// </summary>
        /// <param name="list"></param>
        public void SetList(TextLists list)
        {
            // A null list keeps the old items but still recomputes the size.
            if (list != null)
            {
                _list.Clear();

                // Items are copied into the list, so later edits to the source TextLists do not
                // change the grid. System lists come first, so their indexes precede custom ones.
                NumberedListSettings.AddCopyToArray(list.SystemNumberedLists, _list);
                NumberedListSettings.AddCopyToArray(list.CustomNumberedLists, _list);
            }

            UpdateSize();
        }

        /// <summary>
        /// Initializes the list of numbered list settings.
        /// </summary>
        public void Init()
        {
            // Resets the selections without repainting or raising events.
            _currentIndex = -1;
            _transientIndex = -1;
        }

        /// <summary>
        /// set the current item data.
        /// </summary>
        public void SetCurrentData(NumberedListSettings data)
        {
            // Copies values into the instance owned by this control instead of keeping the
            // caller's reference.
            _currentData.CopyFrom(data);
        }

        /// <summary>
        /// Gets the numbered list settings of the current item.
        /// </summary>
        public void GetCurrentData(NumberedListSettings data)
        {
            // A null target is ignored. Only the base data is copied, from the selected item or
            // the fallback.
            data?.CopyBaseDataFrom(this.CurrentData);
        }

        /// <summary>
        /// Gets the numbered list settings of the transient selected item (usually 'highlighted item').
        /// </summary>
        public void GetTransientData(NumberedListSettings data)
        {
            data?.CopyBaseDataFrom(this.TransientData);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Updates the control size according to list and layout.
        /// </summary>
        private void UpdateSize()
        {
            // Ceiling division: with 4 columns, 9 items give (9 + 3) / 4 = 3 rows, and an empty
            // list gives 0 rows.
            int rows = (this._list.Count + this._colsPerRow - 1) / this._colsPerRow; // 繰り上げ除算。 Ceiling division
            // Width is fixed by the column count, not the item count: 4 * 45 + 3 * 4 + 10 + 10 =
            // 202 px even for fewer than four items.
            int width = this._colsPerRow * this._cellWidth + (this._colsPerRow - 1) * this._spacing + this._marginLeft + this._marginRight;
            // With 0 rows the spacing term is -4, so an empty list yields height 0 - 4 + 10 + 10 =
            // 16 px. With 3 rows: 3 * 45 + 2 * 4 + 20 = 163 px.
            int height = rows * this._cellHeight + (rows - 1) * this._spacing + this._marginTop + this._marginBottom;
            // The minimum size is also the preferred size, which Mono's drop-down menu lays the
            // hosting item out by; it is set first so that the control can also shrink.
            this.MinimumSize = new Size(width, height);
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Draws all items in the control client area.
        /// </summary>
        private void DrawContent(Graphics g, Rectangle r)
        {
            // The clip rectangle is not used to skip items, so every paint draws the whole grid.
            int count = _list.Count;

            bool highLighted = false;

            for (int i = 0; i < count; i++)
            {
                highLighted = i == _transientIndex;

                GetItemPosition(i, out var x, out var y);

                DrawItem(g, x, y, _list[i], highLighted);
            }
        }

        /// <summary>
        /// Draws a single item at the specified position.
        /// </summary>
        private void DrawItem(Graphics g, int x, int y, NumberedListSettings data, bool highLighted = false)
        {
            var r = new Rectangle(x, y, _cellWidth, _cellHeight);

            _drawer.Draw(g, r, data, highLighted);
        }

        /// <summary>
        /// Gets the index of the list item at the specified client coordinates, or -1 if none.
        /// </summary>
        /// <returns>The index, or -1 if not found.</returns>
        private int GetItemIndexAt(int x, int y)
        {
            // 描画の際に、ピクセル中央に合わせるためのオフセットを得るため範囲判定の際に使用する。
            int offset = this._spacing / 2;

            int marginLeft = (this._marginLeft - offset);
            int marginTop = (this._marginTop - offset);

            // Each row spans cell plus spacing (49 px). Example: y = 60 gives (60 - 8) / 49 = 1,
            // the second row.
            int rowIndex = (y - marginTop) / (this._cellHeight + this._spacing);

            int colIndex = (x - marginLeft) / (this._cellWidth + this._spacing);

            // Integer division truncates toward zero, so points just above or left of the origin
            // still give 0. Only far negatives and columns past the last are rejected here.
            if (!(rowIndex >= 0 && colIndex >= 0 && colIndex < this._colsPerRow))
            {
                return -1;
            }

            int index = rowIndex * this._colsPerRow + colIndex;

            // Rejects hits on empty slots in a partly filled last row or below the last row.
            if (!IsIndexValid(index))
            {
                return -1;
            }

            return index;
        }

        /// <summary>
        /// Gets the top-left position of the list item at the specified (zero-based) index.
        /// </summary>
        private void GetItemPosition(int index, out int x, out int y)
        {
            // Mirrors GetItemIndexAt without the half-spacing shift. Index 5 with 4 columns is row
            // 1, col 1, at x = 10 + 49 = 59, y = 59.
            int row = index / this._colsPerRow;
            int col = index % this._colsPerRow;
            x = this._marginLeft + col * (this._cellWidth + this._spacing);
            y = this._marginTop + row * (this._cellHeight + this._spacing);
        }

        /// <summary>
        /// Check if the index is valid
        /// </summary>
        private bool IsIndexValid(int index)
        {
            if (index >= 0 && index < _list.Count)
            {
                return true;
            }
            return false;
        }

        private void FireEvent_TransientDataChanged()
        {
            this.TransientDataChanged?.Invoke(this, new EventArgs());
        }

        private void FireEvent_DataChanged()
        {
            this.DataChanged?.Invoke(this, new EventArgs());
        }

        private void FireEvent_DataUnchanged()
        {
            this.DataUnchanged?.Invoke(this, new EventArgs());
        }

        #endregion Private methods

        #region Events handler

        private void UCNumberedLists_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateSize();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void UCNumberedLists_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                UtilDrawing.FillRectangle(e.Graphics, e.ClipRectangle, this.BackColor);

                DrawContent(e.Graphics, e.ClipRectangle);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Updates transient selection on mouse move and raises TransientDataChanged when changed.
        /// </summary>
        private void UCNumberedLists_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int preTransient = _transientIndex;

                // Leaving the grid or pointing at an empty slot sets -1, which also counts as a
                // change and clears the highlight.
                _transientIndex = GetItemIndexAt(e.X, e.Y);

                // Repaint and notify only when the highlighted item actually changes, not on every
                // mouse move.
                if (preTransient != _transientIndex)
                {
                    this.Refresh();
                    FireEvent_TransientDataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Handles mouse click to select an item and raises DataChanged when the selection changes.
        /// </summary>
        private void UCNumberedLists_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int preIndex = _currentIndex;

                // A click outside any item deselects (-1). Clicking outside twice counts as
                // unchanged.
                _currentIndex = GetItemIndexAt(e.X, e.Y);
                // Repaint happens before the events fire, so handlers see the updated display.
                this.Refresh();

                // Clicking the already selected item raises DataUnchanged instead of DataChanged,
                // so listeners can tell a re-click from a new choice.
                if (preIndex == _currentIndex)
                {
                    FireEvent_DataUnchanged();
                }
                else
                {
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion Events handler

        #region Controls

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCNumberedLists));
            this.SuspendLayout();
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "UCNumberedLists";
            this.Load += new System.EventHandler(this.UCNumberedLists_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCNumberedLists_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UCNumberedLists_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCNumberedLists_MouseMove);
            this.ResumeLayout(false);
        }

        #endregion Controls
    }
}
