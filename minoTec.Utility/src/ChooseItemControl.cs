/*
 * A user control that exposes a grid size through Rows and Cols and declares two events,
 * SelectedItemChanged and AskForClose. Its paint and mouse overrides only defer to the base
 * control.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public partial class ChooseItemControl : UserControl
    {
        /// <summary>
        /// Both sizes default to 2, and their setters store any value without a range check.
        /// </summary>
        private int _cols = 2;
        public int Rows
        {
            set { _rows = value; }
            get { return _rows; }
        }
        public int Cols
        {
            set { _cols = value; }
            get { return _cols; }
        }

        private int _rows = 2;
        

        public event EventHandler SelectedItemChanged;
        public event AskToCloseEventHandler AskForClose;

        #region Construction

        public ChooseItemControl()
        {
            InitializeComponent();
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );
        }

        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );
        }

        protected override void OnMouseClick( MouseEventArgs e )
        {
            base.OnMouseClick( e );
        }

        #endregion
    }
}
