/*
 * Cuts a collection of shapes: the paste controller receives them, the selection is cleared and
 * each shape is removed from the document in z order. Undo adds every shape back, then sets each
 * one to its stored index, refreshes modifier images, reselects them and clears the clipboard
 * through UtilClipBoard. SetData and Init must run first, because Execute uses the collection and
 * both controllers without null checks.
 */
using minoTec.Interface;
using minoTec.Utility;
using System.Collections.Generic;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
    /// <summary>
    /// cut selected shapes to clip board, this need save cuted shapes too.
    /// </summary>
    internal class CommandCut : Command
    {
        private ShapesCollection          _shapes;

        private ShapeModifyController    _modifyController;
        private PasteController          _pasteController;


        /// <summary>
        /// Constructor
        /// </summary>
        public CommandCut(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandCut_Name;
        }

        /// <summary>
        /// initialize this command
        /// </summary>
        public void Init(ShapeModifyController modifyController, PasteController pasteController)
        {
            _modifyController = modifyController;
            _pasteController  = pasteController;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {
            // The controller receives the shapes while they are still in the document; the
            // deletion follows below.
            _pasteController.Cut(_shapes);
            _modifyController.SetSelectedShape(null);

            // delete shapes
            List<ShapeIndex> shapeList = _shapes.GetShapesInZOrder();
            foreach (ShapeIndex it in shapeList)
            {
                _doc.DeleteShape(it.Shape);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            // All shapes are added before any index is set, so the document already holds every
            // restored shape when positions are applied.
            List<ShapeIndex> shapeList = _shapes.GetShapesInStoreOrder();
            foreach (ShapeIndex it in shapeList)
            {
                _doc.AddShape(it.Shape);
            }

            // recover z order
            foreach (ShapeIndex it in shapeList)
            {
                _doc.SetShapeIndex(it.Shape, it.Index);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes);
            // Undo also clears the clipboard, so a paste after undoing does not use the content
            // placed there by this cut.
            UtilClipBoard.ClearClipboard();
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }
    }
}
