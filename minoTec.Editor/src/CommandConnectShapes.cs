/*
 * Joins two lines into one polygon built by EditorHelper.ConnectLines, and separates them again on
 * undo. The command uses the same name resource as the close-shape command. Execute records both
 * lines' indices, removes both lines and inserts the polygon. Unexecute removes the polygon, puts
 * the lines back at their recorded indices and selects them together. SetData must run before
 * Execute, and Execute before Unexecute, because the indices exist only after Execute.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// Connect 2 lines
    /// </summary>
    internal class CommandConnectShapes : Command
    {
        private ShapeLine _shapeOrg1;
        private ShapeLine _shapeOrg2;
        /// <summary>
        /// Recorded by Execute and relied on by Unexecute to put each line back where it was.
        /// </summary>
        private int       _shape1Index;
        private int       _shape2Index;

        private ShapePolygon     _shapeNew;

        private ShapeModifyController    _modifyController;

        public CommandConnectShapes(IPicDocument doc)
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
            if (_shapeNew != null && _shapeOrg1 != null && _shapeOrg2 != null)
            {
                _shape1Index = _doc.GetShapeIndex(_shapeOrg1);
                _shape2Index = _doc.GetShapeIndex(_shapeOrg2);

                _doc.DeleteShape(_shapeOrg1);
                // For example, lines at 2 and 5 give a polygon at 2, and lines at 5 and 2 give a
                // polygon at 4.
                _doc.DeleteShape(_shapeOrg2);
                // Once the lines are gone, the polygon goes at the first line's old position, shifted down
                // by one when the second line sat below it.
                _doc.AddShapeAt(_shapeNew, _shape1Index > _shape2Index ? _shape1Index - 1 : _shape1Index);

                _modifyController.SetSelectedShape(_shapeNew);
            }
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shapeNew != null && _shapeOrg1 != null && _shapeOrg2 != null)
            {
                _doc.DeleteShape(_shapeNew);

                // Lines go back lower index first. For indices 2 and 5, inserting at 2 and then at
                // 5 lands each line on its recorded index, while inserting at 5 first would let
                // the later insert at 2 push that line to 6.
                if (_shape1Index < _shape2Index)
                {
                    _doc.AddShapeAt(_shapeOrg1, _shape1Index);
                    _doc.AddShapeAt(_shapeOrg2, _shape2Index);
                }
                else
                {
                    _doc.AddShapeAt(_shapeOrg2, _shape2Index);
                    _doc.AddShapeAt(_shapeOrg1, _shape1Index);
                }

                // The selection is rebuilt from both lines and their restored indices.
                ShapesCollection shapes = CreateShapesCollection();
                _modifyController.SetSelectedShapes(shapes);
            }
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(ShapeLine shape1, ShapeLine shape2)
        {
            _shapeOrg1 = shape1;
            _shapeOrg2 = shape2;

            // A repeated SetData disposes the polygon from the earlier call before connecting
            // again.
            if (_shapeNew != null)
            {
                _shapeNew.Dispose();
                _shapeNew = null;
            }

            _shapeNew = EditorHelper.ConnectLines(shape1, shape2);
        }

        private ShapesCollection CreateShapesCollection()
        {
            ShapesCollection shapes = new ShapesCollection();
            // Position 0 is paired with the first line's recorded index and position 1 with the
            // second's.
            shapes.SetData(new System.Collections.Generic.List<IShape>() { _shapeOrg1, _shapeOrg2 },
                                new System.Collections.Generic.Dictionary<int, int> { { 0, _shape1Index}, { 1, _shape2Index}});

            return shapes;
        }
    }
}
