/*
 * Replaces the block text of the given shapes, with undo. For a shape updated at group level,
 * Execute changes that shape's own text; otherwise it changes the text of each simple shape that
 * ShapeTraverse finds. Each changed shape's previous BlockText is saved in _shapeData first.
 * Unexecute restores those saved values through the same traversal, runs text auto-sizing again
 * and reselects the stored selection.
 */
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	class CommandSetText : Command
	{
        private List<IShape>                         _shapes;
        private ShapeModifyController                _modifyController;
        /// <summary>
        /// BlockText each changed shape had before Execute; Unexecute leaves shapes without an
        /// entry untouched.
        /// </summary>
        private Dictionary<IShape, BlockText>        _shapeData;
        private List<IShape>                         _selection;

        private string                               _text;

		public CommandSetText(IPicDocument doc) : base(doc)
		{
			_name       = Properties.Resources.CommandSetText_Name;
			_shapeData  = new Dictionary<IShape, BlockText>();
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

		/// <summary>
		/// The shapes may be children of a selected group; Unexecute selects the given selection
		/// again.
		/// </summary>
		public void SetData(List<IShape> shapes, string text, List<IShape> selection)
		{
			_shapes = shapes;
            _text   = text;
            _selection = selection;
		}

		public override void Execute()
		{
			if (_shapes == null || _shapes.Count <= 0)
				return;

            _shapeData.Clear();

			foreach (IShape shape in _shapes)
			{
                // Skips null shapes, shapes that do not support block text, and shapes already
                // changed in this run.
                if (!CanChangeText(shape) || _shapeData.ContainsKey(shape))
					continue;

                if (ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
                {
                    BackupAndChangeText(shape, _text);
                }
                else
                {
                    ShapeTraverse.ProcessShape(shape, (IShape simpleShape) =>
                    {
                        if (CanChangeText(simpleShape) && !_shapeData.ContainsKey(shape))
                        {
                            BackupAndChangeText(simpleShape, _text);
                        }
                    });
                }
			}

            // Auto-sizing runs after all text is set, so shapes sized to their text fit the new
            // content.
            UpdateShapeSizeForText(_shapes);
		}

		public override void Unexecute()
		{
			if (_shapes == null || _shapes.Count <= 0)
				return;

			foreach (IShape shape in _shapes)
			{
				if (!CanChangeText(shape))
					continue;

                if (ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
                {
                    RestoreText(shape);
                }
                else
                {
                    ShapeTraverse.ProcessShape(shape, (IShape simpleShape) =>
                    {
                        RestoreText(simpleShape);
                    });
                }
			}

            UpdateShapeSizeForText(_shapes);

            _modifyController.SetSelectedShapes(_selection, false);
		}

        private void UpdateShapeSizeForText(List<IShape> shapes)
        {
            // The Graphics object from the controller is disposed by the using block once sizing
            // is done.
            using (Graphics g = _modifyController.CreateGraphicsFromControl())
            {
                UtilShape.CheckShapesAutoSizeForText(g, _shapes);
            }
        }

        private void BackupAndChangeText(IShape shape, string text)
        {
            // The previous BlockText is saved before the text is overwritten, so undo can restore
            // it.
            BlockText settingForText = new BlockText();
            settingForText.CopyFrom(shape.BlockText);

            _shapeData.Add(shape, settingForText);

            shape.BlockText.Text = _text;
        }

        private bool CanChangeText(IShape shape)
        {
            // A null shape counts as not supporting text.
            return (shape != null)? ShapeTraverseHelper.SupportBlockText(shape) : false;
        }

        private void RestoreText(IShape shape)
        {
            if (shape != null && _shapeData.ContainsKey(shape))
            {
                shape.BlockText.CopyFrom(_shapeData[shape]);
            }
        }
    }
}
