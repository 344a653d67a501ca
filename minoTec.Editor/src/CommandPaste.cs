/*
 * Pastes a prepared list of shapes into the document as an undoable command. SetData supplies the
 * list and Init the controller; Execute adds the shapes, refreshes the images of modifier shapes
 * and selects the pasted ones. Unexecute deletes each non-null shape from the document, refreshes
 * modifier images again and clears the selection.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class CommandPaste : Command
    {
        #region Fields

        /// <summary>
        /// Shapes to be pasted
        /// </summary>
        protected List<IShape> _shapes = null;

        /// <summary>
        /// ShapeModifyController
        /// </summary>
        protected ShapeModifyController _modifyController = null;

        #endregion

        #region Constructors

        public CommandPaste(IPicDocument doc) : base(doc)
        {
            _name = Properties.Resources.CommandPaste_Name;
        }

        #endregion

        #region Methods

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        #endregion

        #region Override functions

        public override void Execute()
        {
            // add shapes to the document
            _doc.AddShapes(_shapes);
            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes, true);
        }

        public override void Unexecute()
        {
            // remove newly created item
            int count = (_shapes != null ? _shapes.Count : 0);
            for (int i = 0; i < count; i++)
            {
                IShape shape = _shapes[i];
                if (shape != null)
                {
                    _doc.DeleteShape(shape);
                }
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            // Passing null clears the selection, since the selected shapes are no longer in the
            // document.
            _modifyController.SetSelectedShape(null);
        }

        public void SetData(List<IShape> shapes)
        {
            _shapes = shapes;
        }

        #endregion
    }
}
