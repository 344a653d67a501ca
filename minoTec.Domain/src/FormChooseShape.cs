/*
 * Dialog listing a copied set of shapes, one numbered line per shape showing its kind, and
 * returning the one the user picks; OK and double-click work only while a line is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Lets the user pick one of the given shapes (those of the active layer), listed in order by
    /// their kind. OK is possible only with a shape picked.
    /// </summary>
    internal class FormChooseShape : Form, IChooseShape
    {
        #region private members

        private List<IShape> _shapes = new List<IShape>();
        private ListBox _listShapes;
        private Button _btnOK;
        private Button _btnCancel;

        #endregion

        #region constructors

        public FormChooseShape()
        {
            InitializeComponent();
        }

        #endregion

        #region IChooseShape Members

        public void Init(List<IShape> shapes)
        {
            // The list is copied, so later changes to the caller's list do not change the choices;
            // null gives an empty list with OK disabled.
            _shapes.Clear();
            if (shapes != null)
            {
                _shapes.AddRange(shapes);
            }

            _listShapes.Items.Clear();
            for (int i = 0; i < _shapes.Count; i++)
            {
                // The number keeps two shapes of the same kind apart and follows list order: index
                // 0 is shown as 1.
                _listShapes.Items.Add(string.Format("{0}. {1}", i + 1,
                    NameTypeConverter.GetShapeTypeName((ShapeType)_shapes[i].Type)));
            }
            if (_listShapes.Items.Count > 0)
            {
                // The first shape is preselected so OK is available straight away.
                _listShapes.SelectedIndex = 0;
            }
            SetControlStatus();
        }

        /// <summary>
        /// The picked shape itself (not a copy), or null.
        /// </summary>
        public IShape GetSelectedShape()
        {
            int index = _listShapes.SelectedIndex;
            return (index >= 0 && index < _shapes.Count) ? _shapes[index] : null;
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _listShapes = new ListBox();
            _btnOK = new Button();
            _btnCancel = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();

            SuspendLayout();

            _listShapes.Dock = DockStyle.Fill;
            _listShapes.IntegralHeight = false;
            _listShapes.SelectedIndexChanged += (s, e) => SetControlStatus();
            _listShapes.DoubleClick += _listShapes_DoubleClick;

            _btnOK.Text = "OK";
            _btnOK.DialogResult = DialogResult.OK;
            _btnCancel.Text = "Cancel";
            _btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.Add(_btnCancel);
            buttons.Controls.Add(_btnOK);

            Controls.Add(_listShapes);
            Controls.Add(buttons);
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            ClientSize = new Size(280, 320);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FormChooseShape";
            Text = "Choose Shape";
            ResumeLayout(false);
        }

        private void SetControlStatus()
        {
            _btnOK.Enabled = GetSelectedShape() != null;
        }

        private void _listShapes_DoubleClick(object sender, EventArgs e)
        {
            // Double-click confirms like OK, but only when a shape is picked.
            if (GetSelectedShape() != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion
    }
}
