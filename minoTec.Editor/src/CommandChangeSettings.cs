/*
 * Moves a single shape between two ShapeDataSettings objects using ShapeSettingsUpdater: the new
 * settings on Execute and the old ones on Unexecute. After each move it refreshes modifier images
 * and reselects the shape through the controller given to Init. SetData stores both settings
 * objects as passed, so the command shares them with the caller.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CommandChangeSettings : Command
    {
        private IShape                  _shape;
        private ShapeDataSettings       _dataOld;
        private ShapeDataSettings       _dataNew;
        private ShapeModifyController    _modifyController;

        public CommandChangeSettings(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandChangeSettings_Name;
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
            if (_shape != null)
            {
                ShapeSettingsUpdater.UpdateShapeWithSettings(_shape, _dataNew);
            }

            // The image refresh and the selection run even when no shape was set, so the helper
            // and the controller receive null in that case.
            CommandHelper.CheckUpdateImageForModifier(_shape);

            _modifyController.SetSelectedShape(_shape);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shape != null)
            {
                ShapeSettingsUpdater.UpdateShapeWithSettings(_shape, _dataOld);
            }

            CommandHelper.CheckUpdateImageForModifier(_shape);

            _modifyController.SetSelectedShape(_shape);
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(IShape shape, ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {
            // These are the caller's references, not copies: if the caller changes settingsNew or
            // settingsOld after this call, Execute and Unexecute apply the changed values.
            _shape      = shape;
            _dataNew    = settingsNew;
            _dataOld    = settingsOld;
        }
    }
}
