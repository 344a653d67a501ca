using System.Windows.Forms;

namespace minoTec.ImageViewer
{
    /// <summary>
    /// The surface the picture box paints the image on. It only paints double-buffered and takes
    /// the keyboard focus when clicked, so key and wheel events reach the picture box; all drawing
    /// is done by the Paint subscribers.
    /// </summary>
    public class ImageControl : Control
    {
        #region Construction
        public ImageControl()
        {
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable, true);
            this.TabStop = true;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// A click focuses the control, so the following key and wheel events come here.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Focused == false && this.CanFocus)
            {
                this.Focus();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Arrow keys are handed to KeyDown instead of moving the focus, so the editor can use
        /// them to move shapes or scroll.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
        #endregion
    }
}
