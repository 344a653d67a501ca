using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Domain
{
    /// <summary>
    /// Moves, resizes and rotates the current shape through FormTransform, previewing each edit on
    /// the picture; OK applies it (to the shape or to a new copy), Cancel takes the preview back.
    /// </summary>
    internal class ShapeTransformController : IPreviewEdit
    {
        #region private members

        private IWin32Window _owner;
        private IPicBox _picBox;
        private IEditController _editController;

        #endregion

        #region constructors

        public ShapeTransformController(IWin32Window owner, IPicBox picBox, IEditController editController)
        {
            _owner = owner;
            _picBox = picBox;
            _editController = editController;
        }

        #endregion

        #region public methods

        /// <summary>
        /// True when a change was applied; false without a current shape, on Cancel or when
        /// nothing was changed.
        /// </summary>
        public bool TransformShape()
        {
            IShape shape = _editController.CurrentShape;
            if (shape == null)
            {
                return false;
            }

            bool result = false;
            using (FormTransform frm = new FormTransform(this))
            {
                frm.Init(_picBox.ImageHorizontalResolution);
                frm.SetData(ShapeHelper.GetSpatialDataFromShape(shape));

                if (frm.ShowDialog(_owner) == DialogResult.OK && frm.HasChange)
                {
                    ShapeSpatialData data = new ShapeSpatialData();
                    bool makeNewCopy;
                    frm.GetData(data, out makeNewCopy);
                    _editController.TransformSelectedShape(data, makeNewCopy);
                    result = true;
                }
                else
                {
                    _editController.CancelTranformSelectedShapeInPreview();
                }
            }

            return result;
        }

        #endregion

        #region IPreviewEdit Members

        public void PreviewEditing(ShapeSpatialData data)
        {
            _editController.TransformSelectedShapeInPreview(data);
        }

        #endregion
    }
}
