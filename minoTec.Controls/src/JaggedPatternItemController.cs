/*
 * Connects a SelectListItemButton to a JaggedEdgeType value and holds two copies of it: a
 * committed value and a transient one that follows the item the user is previewing. The button
 * raises its own change events. The handlers here map the button's index to the enum with a
 * one-slot offset, invalidate the button so it repaints, and raise an event to this class's
 * subscribers. JaggedLinePatternDisplayer draws the list items, while this class, as the button's
 * IContentDrawer, draws the button face from the committed value.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls {
    public class JaggedPatternItemController : IContentDrawer {
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        private SelectListItemButton _btn;
        private JaggedLinePatternDisplayer _displayer;

        private JaggedEdgeType _currentJaggedEdgeType;
        public JaggedEdgeType CurrentData {
            get { return _currentJaggedEdgeType; }
        }

        private JaggedEdgeType _transientJaggedEdgeType;
        public JaggedEdgeType TransientData {
            get { return _transientJaggedEdgeType; }
        }

        /// <summary>
        /// Both values start as None. Init receives the displayer to draw the list items and this
        /// controller to draw the button face.
        /// </summary>
        public JaggedPatternItemController(SelectListItemButton btn) {
            _currentJaggedEdgeType = JaggedEdgeType.None;
            _transientJaggedEdgeType = JaggedEdgeType.None;

            _displayer = new JaggedLinePatternDisplayer();
            _btn = btn;
            _btn.DataChanged += new EventHandler(_btn_DataChanged);
            _btn.TransientDataChanged += new EventHandler(_btn_TransientDataChanged);
            _btn.DataUnchanged += new EventHandler(_btn_DataUnchanged);
            _btn.Init(_displayer as IListItemsDisplayer, this as IContentDrawer);
        }

        #region IContentDrawer Members

        /// <summary>
        /// Draws the committed value, not the transient one, in its unselected state inside the
        /// given rectangle.
        /// </summary>
        public void DrawContents(Graphics g, Rectangle r) {
            _displayer.DrawItem(g, this.CurrentData, r, false);
        }

        #endregion

        /// <summary>
        /// Sets the committed and transient values together, so any pending preview is dropped. It
        /// then moves the button's selection to the matching index, which is -1 when the displayer
        /// rejects that index.
        /// </summary>
        public void SetData(JaggedEdgeType data) {
            _currentJaggedEdgeType = data;
            _transientJaggedEdgeType = data;  

            int index = this.FromJaggedEdgeTypeToIndex(_currentJaggedEdgeType);
            _btn.SetData(index);
            _btn.Invalidate();
        }

        public void GetData(out JaggedEdgeType data) {
            data = _currentJaggedEdgeType;
        }

        public void GetTransientData(out JaggedEdgeType data) {
            data = _transientJaggedEdgeType;
        }

        /// <summary>
        /// Commits the button's current selection. Exceptions go to LogHelper.ShowError instead of
        /// propagating into the button's event code.
        /// </summary>
        private void _btn_DataChanged(object sender, EventArgs e) {
            try {
                _currentJaggedEdgeType = this.FromIndexToJaggedEdgeType(_btn.CurrentSelectedItemIndex);
                _btn.Invalidate();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btn_TransientDataChanged(object sender, EventArgs e) {
            try {
                UpdateTransientData();
                _btn.Invalidate();
                this.FireEvent_TransientDataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Reverts the preview by copying the committed value back into the transient one.
        /// </summary>
        private void _btn_DataUnchanged(object sender, EventArgs e) {
            try {
                _transientJaggedEdgeType = _currentJaggedEdgeType;
                _btn.Invalidate();
                FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void FireEvent_TransientDataChanged() {
            if (TransientDataChanged != null) {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged() {
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged() {
            if (DataUnchanged != null) {
                DataUnchanged(this, new EventArgs());
            }
        }

        private void UpdateData() {
            int index = _btn.CurrentSelectedItemIndex;
            _currentJaggedEdgeType = this.FromIndexToJaggedEdgeType(index);
        }

        private void UpdateTransientData() {
            int index = _btn.TransientSelectedItemIndex;
            _transientJaggedEdgeType = this.FromIndexToJaggedEdgeType(index);
        }

        /// <summary>
        /// Button indexes run one ahead of enum values. For example, index 3 gives 2, which is cast
        /// only if JaggedEdgeType defines the value 2. Any index whose shifted value is undefined
        /// yields None, such as index 0, which gives -1.
        /// </summary>
        private JaggedEdgeType FromIndexToJaggedEdgeType(int index) {
            JaggedEdgeType r = JaggedEdgeType.None;
            int enumIndex = index - 1;

            if (Enum.IsDefined(typeof(JaggedEdgeType), enumIndex) == true) {
                r = (JaggedEdgeType)enumIndex;
            }

            return r;
        }

        /// <summary>
        /// Reverses FromIndexToJaggedEdgeType: enum value 2 becomes index 3. If the displayer
        /// reports that index as invalid, the result is -1.
        /// </summary>
        private int FromJaggedEdgeTypeToIndex(JaggedEdgeType type) {
            int enumIndex = (int)type;

            int index = enumIndex + 1;

            if (_displayer.IsIndexValid(index) == false)
                index = -1;

            return index;
        }
    }
}
