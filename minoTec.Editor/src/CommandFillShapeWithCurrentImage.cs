/*
 * Switches one shape's fill to the current image with given settings, and restores its former fill
 * type and settings on undo. SetData records the old fill type and a copy of the old
 * fill-with-current-image settings, and copies the new settings into the command's own instance.
 * Execute and Unexecute write these values into the shape's fill settings and select the shape
 * through the controller given to Init.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class CommandFillShapeWithCurrentImage : Command
    {
        private ShapeModifyController _modifyController;

        private FillWithCurrentImageSettings _dataCurrent;
        private FillWithCurrentImageSettings _dataOld;

        /// <summary>
        /// Stays at Color if SetData received no shape.
        /// </summary>
        private FillType    _fillTypeOld;
        private IShape      _shape;

        #region Constructors
        public CommandFillShapeWithCurrentImage(IPicDocument doc)
            : base(doc)
        {
            _dataCurrent    = new FillWithCurrentImageSettings();
            _dataOld        = new FillWithCurrentImageSettings();

            _fillTypeOld    = FillType.Color;
            _name = Resources.CommandFillShapeWithCurrentImage_Name;
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }
        public void SetData(IShape shape, FillWithCurrentImageSettings data)
        {
            _shape = shape;

            if (_shape != null)
            {
                // The old state is taken when SetData runs, so undo restores the fill as it was at
                // that moment, even if it changed before Execute.
                _dataOld.CopyFrom(_shape.StyleSettings.FillSettings.FillWithCurrentImageSettings);
                _fillTypeOld = _shape.StyleSettings.FillSettings.FillType;
            }

            // The values are copied, so later changes to the caller's object do not reach this
            // command.
            _dataCurrent.CopyFrom(data);
        }

        /// <summary>
        /// execute command
        /// </summary>
        public override void Execute()
        {
            if (_shape != null)
            {
                // The fill type is set to CurrentImage whatever it was before; the saved old type
                // is what undo writes back.
                _shape.StyleSettings.FillSettings.FillType          = FillType.CurrentImage;
                _shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(_dataCurrent);
            }

            // The selection is set even when the shape is null, so the controller receives null in
            // that case.
            _modifyController.SetSelectedShape(_shape);
        }


        /// <summary>
        /// un-execute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shape != null)
            {
                // Both the fill type and the settings are put back, so a shape that used a colour
                // fill returns to it.
                _shape.StyleSettings.FillSettings.FillType          = _fillTypeOld;
                _shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(_dataOld);
            }

            _modifyController.SetSelectedShape(_shape);
        }
        #endregion
    }
}
