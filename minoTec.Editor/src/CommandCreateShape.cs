using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
    /// <summary>
    /// Create a new shape
    /// </summary>
    internal class CommandCreateShape : Command
    {
        private IShape  _shape;

        private ShapeModifyController _modifyController;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommandCreateShape(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandCreateShape_Name;
        }

        /// <summary>
        /// initialize this command
        /// </summary>
        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        /// <summary>
        /// Excute command
        /// </summary>
        public override void Execute()
        {
            // Redo adds the same instance again, so the shape keeps its identity across undo and
            // redo.
            _doc.AddShape(_shape);
            _modifyController.SetSelectedShape(_shape);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            _doc.DeleteShape(_shape);
            // Undo leaves nothing selected.
            _modifyController.SetSelectedShape(null);
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(IShape shape)
        {
            _shape = shape;
        }
    }
}
