/*
 * Shows bullet-list styles as a grid of fixed-size cells, system styles first and then custom
 * ones, and lets the user pick one. Hovering sets a transient index and raises
 * TransientDataChanged; clicking sets the current index and raises DataChanged, or DataUnchanged
 * when the index does not change. CurrentData and TransientData return the list entry at those
 * indices, falling back to the copy given through SetCurrentData when an index is -1 or out of
 * range. The control resizes itself to fit the list each time one is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class UCBulletedLists : UserControl
    {
        public UCBulletedLists()
        {
            InitializeComponent();

            InitMembers();
        }

        #region Properties
        public int CurrentItemIndex
        {
            get
            {
                return _currentIndex;
            }
        }

        public int TransientItemIndex
        {
            get
            {
                return _transientIndex;
            }
        }

        /// <summary>
        /// Returns the stored object, not a copy; GetCurrentData is the copying path.
        /// </summary>
        public BulletedListSettings CurrentData
        {
            get
            {
                int index = _currentIndex;
                if(!IsIndexValid(index))
                {
                    return _currentData;
                }

                return _list[index];
            }
        }

        /// <summary>
        /// When nothing is hovered this falls back to _currentData, not to the clicked item.
        /// </summary>
        public BulletedListSettings TransientData
        {
            get
            {
                int index = _transientIndex;
                if (!IsIndexValid(index))
                {
                    return _currentData;
                }

                return _list[index];
            }
        }
        #endregion Properties

        #region Events
        public event EventHandler DataChanged;
        public event EventHandler TransientDataChanged;
        public event EventHandler DataUnchanged;
        #endregion Events

        #region Settings

        private int _cellWidth = 36;
        private int _cellHeight = 36;
        private int _colsPerRow = 8;

        private int _marginLeft = 10;
        private int _marginTop = 10;
        private int _marginRight = 10;
        private int _marginBottom = 10;

        private int _spacing = 4; //between cell

        #endregion Settings

        #region InitMembers
        private void InitMembers()
        {
            _list = new List<BulletedListSettings>();

            _drawer = new BulletedListSampleDrawer();

            _currentData = new BulletedListSettings();
        }
        #endregion InitMembers

        #region Data
        /// <summary>
        /// A null list keeps the existing items, though the size is still recalculated. Neither
        /// index is reset, so after a new list they may point at different entries.
        /// </summary>
        public void SetList(TextLists list)
        {
            if (list != null)
            {
                _list.Clear();

                BulletedListSettings.AddCopyToArray(list.SystemBulletedLists, _list);
                BulletedListSettings.AddCopyToArray(list.CustomBulletedLists, _list);
            }

            UpdateSize();

        }

        /// <summary>
        /// Clears both indices without repainting or raising events, so CurrentData and
        /// TransientData fall back to _currentData.
        /// </summary>
        public void Init()
        {
            _currentIndex = -1;
            _transientIndex = -1;
        }

        public void SetCurrentData(BulletedListSettings data)
        {
            _currentData.CopyFrom(data);
        }

        public void GetCurrentData(BulletedListSettings data)
        {
            if(data != null)
            {
                data.CopyFrom(this.CurrentData);
            }
        }

        public void GetTransientData(BulletedListSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(this.TransientData);
            }
        }
        #endregion Data

        #region Draw
        /// <summary>
        /// With 8 columns of 36 pixels, spacing 4 and margins 10, width is 8*36 + 7*4 + 20 = 336;
        /// 10 items need (10 + 7) / 8 = 2 rows, so height is 2*36 + 4 + 20 = 96. An empty list
        /// gives 0 rows and a height of 20 - 4 = 16.
        /// </summary>
        private void UpdateSize()
        {
            //Assuming all item with fixed size 
            int rows = (_list.Count + _colsPerRow - 1) / _colsPerRow;

            int width = _colsPerRow * _cellWidth + (_colsPerRow - 1) * _spacing + _marginLeft + _marginRight;
            int height = rows * _cellHeight + (rows - 1) * _spacing + _marginTop + _marginBottom;

            // The minimum size is also the preferred size, which Mono's drop-down menu lays the
            // hosting item out by; it is set first so that the control can also shrink.
            this.MinimumSize = new Size(width, height);
            this.Size = this.MinimumSize;
        }

        private void DrawContent(Graphics g, Rectangle r)
        {
            int length = _list.Count;

            //Display line by line
            bool highLighted = false;
            for (int i = 0; i < length; i++)
            {
                // Only the hovered cell is highlighted; the clicked one is drawn like the rest.
                highLighted = (i == _transientIndex);

                int x, y;
                GetItemPosition(i, out x, out y);

                DrawItem(g, x, y, _list[i], highLighted);
            }
        }

        private void DrawItem(Graphics g, int x, int y, BulletedListSettings data, bool highLighted = false)
        {
            Rectangle r = new Rectangle(x, y, _cellWidth, _cellHeight);

            this._drawer.Draw(g, r, data, highLighted, false, false);
        }
        #endregion Draw

        #region Position & Item
        /// <summary>
        /// Each cell's hit area is widened by half the spacing on every side by moving the origin
        /// back to 8 (10 - 2) and dividing by the 40-pixel pitch: x 50 gives (50 - 8) / 40 = 1,
        /// column 1. Integer division truncates toward zero, so the whole left and top margins
        /// still map to column and row 0.
        /// </summary>
        private int GetItemIndexAt(int x, int y)
        {
            int length = _list.Count;

            int halfOfSpacing = _spacing / 2;

            int adjust_X = _marginLeft - halfOfSpacing;
            int adjust_Y = _marginTop - halfOfSpacing;

            int row = (y - adjust_Y) / (_cellHeight + _spacing);
            int col = (x - adjust_X) / (_cellWidth + _spacing);

            // Points right of the last column fail here; points below the last row, and empty
            // cells in a partly filled last row, fail IsIndexValid instead.
            if (!(row >=0 && col >=0 && col < _colsPerRow))
            {
                return -1;
            }

            int index = row * _colsPerRow + col;
            if(!IsIndexValid(index))
            {
                return -1;
            }

            return index;
        }

        private void GetItemPosition(int index, out int x, out int y)
        {
            // Index 9 is row 1, column 1, placed at x = 10 + 1*40 = 50 and y = 50.
            int row = index / _colsPerRow;
            int col = index % _colsPerRow;

            x = _marginLeft + col * (_cellWidth + _spacing);
            y = _marginTop + row * (_cellHeight + _spacing);
        }

        private bool IsIndexValid(int index)
        {
            return (index >= 0) && (index < _list.Count);
        }
        #endregion Position & Item

        #region Events
        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged == null)
                return;

            TransientDataChanged(this, new EventArgs());
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged == null)
                return;

            DataChanged(this, new EventArgs());
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged == null)
                return;

            DataUnchanged(this, new EventArgs());
        }
        #endregion Events

        #region UI Event
        private void UCBulletedLists_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateSize();
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        private void UCBulletedLists_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                UtilDrawing.FillRectangle(e.Graphics, e.ClipRectangle, this.BackColor);

                // Only the clip rectangle is cleared, but every cell is drawn; Graphics discards
                // whatever falls outside the clip.
                DrawContent(e.Graphics, e.ClipRectangle);
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        private void UCBulletedLists_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int transBefore = _transientIndex;

                //Transient data
                _transientIndex = GetItemIndexAt(e.X, e.Y);

                if (transBefore != _transientIndex)
                {
                    // Refresh repaints at once, before TransientDataChanged handlers run.
                    this.Refresh();

                    FireEvent_TransientDataChanged();
                }
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        private void UCBulletedLists_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                //Save data
                int before = _currentIndex;
                // A click on empty space sets the index to -1, which counts as a change when an
                // item was selected before.
                _currentIndex = GetItemIndexAt(e.X, e.Y);
                this.Refresh();

                if (before == _currentIndex)
                {
                    FireEvent_DataUnchanged();
                }
                else
                {
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }
        #endregion UI Event

        #region Fields
        private List<BulletedListSettings> _list;
        /// <summary>
        /// Both indices are positions in _list, with -1 meaning none.
        /// </summary>
        private int _currentIndex = -1;
        private int _transientIndex = -1;
        /// <summary>
        /// Fallback returned by CurrentData and TransientData when no valid item is selected or
        /// hovered.
        /// </summary>
        private BulletedListSettings _currentData;

        private BulletedListSampleDrawer _drawer;
        #endregion Fields

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCBulletedLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "UCBulletedLists";
            this.Size = new System.Drawing.Size(204, 93);
            this.Load += new System.EventHandler(this.UCBulletedLists_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCBulletedLists_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UCBulletedLists_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCBulletedLists_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
