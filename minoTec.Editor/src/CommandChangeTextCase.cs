/*
 * Base for commands that rewrite the text of a set of shapes, with the rewrite itself supplied by
 * a subclass through ProcessString. Execute walks the shapes with ShapeTraverse. For each
 * text-capable shape it records the original text, writes the processed text, re-runs auto-size
 * and calls UpdateResource. Unexecute walks the shapes again, writes the recorded originals back,
 * then empties the record. Init and SetData must both run before Execute, because the controller
 * and the collection are read there.
 */
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// base class for changing text's case
    /// </summary>
    internal abstract class CommandChangeTextCase : Command
    {
        protected ShapeModifyController _modifyController;

        protected ShapesCollection _shapes;

        /// <summary>
        /// Maps each changed shape to its text from before Execute. It is filled by Execute, read
        /// by Unexecute and emptied at the start of Execute and the end of Unexecute.
        /// </summary>
        protected Dictionary<IShape, string> _orgShapeTexts;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CommandChangeTextCase(IPicDocument doc)
            : base(doc)
        {
            _orgShapeTexts  = new Dictionary<IShape, string>();
        }
        #endregion

        /// <summary>
        /// initialize this command
        /// </summary>
        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {
            if (_shapes == null)
                return;

            // Emptied so a redo records the texts as they are at that moment.
            _orgShapeTexts.Clear();

            ShapeTraverse.ProcessShapes(_shapes, shape => { ChangeTextForSimpleShape(shape); });

            _modifyController.SetSelectedShapes(_shapes);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shapes == null)
                return;

            ShapeTraverse.ProcessShapes(_shapes, shape => { RestoreTextForSimpleShape(shape); });

            _modifyController.SetSelectedShapes(_shapes);

            // Once the texts are restored the record is emptied, so a second Unexecute without an
            // Execute in between finds no entries and changes nothing.
            _orgShapeTexts.Clear();
        }

        /// <summary>
        /// process the string
        /// </summary>
        protected abstract string ProcessString(string text);

        /// <summary>
        /// change shape properties
        /// </summary>
        private void ChangeTextForSimpleShape(IShape shape)
        {
            // The ContainsKey check means a shape reached twice in one traversal is processed only
            // once. Without it, the second visit would process already-processed text, and
            // Dictionary.Add would throw on the duplicate key.
            if (shape != null && !_orgShapeTexts.ContainsKey(shape) && ShapeTypeInfo.SupportText(shape))
            {
                string org      = shape.BlockText.Text;
                string newString = ProcessString(org);

                // The original is recorded before the shape is overwritten, so undo always has the
                // text from before processing.
                _orgShapeTexts.Add(shape, org);

                shape.BlockText.Text = newString;
                UtilShape.CheckSimpleShapeAutoSizeForText(shape);
                // UpdateResource runs after the text and size change, so it sees the final state.
                shape.UpdateResource();
            }
        }

        /// <summary>
        /// restore shape properties
        /// </summary>
        private void RestoreTextForSimpleShape(IShape shape)
        {
            // Only shapes recorded by Execute are restored. Shapes added to the collection
            // afterwards are ignored.
            if (shape != null && _orgShapeTexts.ContainsKey(shape) && ShapeTypeInfo.SupportText(shape))
            {
                shape.BlockText.Text = _orgShapeTexts[shape];
                UtilShape.CheckSimpleShapeAutoSizeForText(shape);
                shape.UpdateResource();
            }
        }
    }
}
