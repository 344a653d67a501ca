/*
 * Removes a collection of shapes from the document and restores them on undo, without using the
 * clipboard. Execute deletes the shapes in z order, refreshes modifier images and clears the
 * selection. Unexecute adds every shape back, sets each to its stored index, refreshes images and
 * reselects them. SetData and Init must run first, because neither Execute nor Unexecute checks
 * for null.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;
using System.Collections.Generic;

namespace minoTec.Editor
{
    /// <summary>
    /// delete selected shapes
    /// </summary>
    internal class CommandDeleteShape : Command
    {
        private ShapesCollection          _shapes;

        private ShapeModifyController     _modifyController;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommandDeleteShape(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandDeleteShape_Name;
        }

        /// <summary>
        /// initialize this command
        /// </summary>
        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {            
            // delete shapes
            List<ShapeIndex> shapeList = _shapes.GetShapesInZOrder();
            foreach (ShapeIndex it in shapeList)
            {
                _doc.DeleteShape(it.Shape);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            // Here the selection is cleared after the shapes are removed, whereas the cut command
            // clears it before deleting.
            _modifyController.SetSelectedShape(null);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            // The adding pass finishes before any index is set, so each SetShapeIndex call works
            // on a document that already holds every restored shape.
            List<ShapeIndex> shapeList = _shapes.GetShapesInStoreOrder();
            foreach (ShapeIndex it in shapeList)
            {
                _doc.AddShape(it.Shape);
            }

            // recover z order
            foreach (ShapeIndex it in shapeList)
            {
                // The positions come from the stored ShapeIndex entries, so each shape returns to
                // its recorded z position.
                _doc.SetShapeIndex(it.Shape, it.Index);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes);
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
