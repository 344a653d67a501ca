using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.ImageViewer
{
    /// <summary>
    /// Keeps the add-on controls placed on the image control: their windows become children of
    /// the image control, and each gets to draw after the image has been painted.
    /// </summary>
    public class AddOnControlManager
    {
        #region Members
        private Control _hostControl;
        private List<IAddOnControl> _controls = new List<IAddOnControl>();
        #endregion

        #region Construction
        public AddOnControlManager(Control hostControl)
        {
            this._hostControl = hostControl;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds an add-on once; adding it again does nothing.
        /// </summary>
        public void AddControl(IAddOnControl ctrl)
        {
            if (ctrl == null || this._controls.Contains(ctrl))
            {
                return;
            }

            this._controls.Add(ctrl);
            if (ctrl.Control != null && this._hostControl != null)
            {
                this._hostControl.Controls.Add(ctrl.Control);
            }
        }

        /// <summary>
        /// Removes an add-on; one that was never added is ignored.
        /// </summary>
        public void RemoveControl(IAddOnControl ctrl)
        {
            if (ctrl == null || this._controls.Remove(ctrl) == false)
            {
                return;
            }

            if (ctrl.Control != null && this._hostControl != null)
            {
                this._hostControl.Controls.Remove(ctrl.Control);
            }
        }

        /// <summary>
        /// Lets every add-on draw on the image control's Graphics, in the order they were added.
        /// </summary>
        public void AfterDrawImage(Graphics g)
        {
            foreach (IAddOnControl ctrl in this._controls)
            {
                ctrl.AfterDrawImage(g);
            }
        }
        #endregion
    }
}
