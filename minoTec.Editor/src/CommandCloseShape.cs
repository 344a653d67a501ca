/*
 * Swaps a line shape for a polygon built from it, at the same position in the document's shape
 * order. SetData builds the polygon with EditorHelper.CreatePolygonFromLine. Execute and Unexecute
 * each read the index of the shape being removed, delete it and insert the other shape at that
 * index, then select the inserted shape. Init must supply the controller before either method
 * runs.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// close a line
    /// </summary>
    internal class CommandCloseShape : Command
    {
        private ShapeLine        _shapeOrg;
        private ShapePolygon     _shapeNew;

        private ShapeModifyController    _modifyController;

        public CommandCloseShape(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandCloseShape_Name;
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
            // The index is read before the delete, so the polygon takes the exact slot the line
            // had.
            if (_shapeNew != null && _shapeOrg != null)
            {
                int index = _doc.GetShapeIndex(_shapeOrg);
                _doc.DeleteShape(_shapeOrg);
                _doc.AddShapeAt(_shapeNew, index);

                _modifyController.SetSelectedShape(_shapeNew);
            }
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shapeNew != null && _shapeOrg != null)
            {
                // Undo mirrors Execute: the line goes back into whatever slot the polygon holds
                // now.
                int index = _doc.GetShapeIndex(_shapeNew);
                _doc.DeleteShape(_shapeNew);
                _doc.AddShapeAt(_shapeOrg, index);

                _modifyController.SetSelectedShape(_shapeOrg);
            }
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(ShapeLine shape)
        {
            _shapeOrg   = shape;

            // A repeated SetData disposes the polygon built by the previous call before replacing
            // it.
            if (_shapeNew != null)
            {
                _shapeNew.Dispose();
                _shapeNew = null;
            }

            _shapeNew = EditorHelper.CreatePolygonFromLine(_shapeOrg);
        }
    }
}
