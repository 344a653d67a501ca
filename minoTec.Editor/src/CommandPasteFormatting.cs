/*
 * Applies copied formatting to shapes as an undoable command. SetData copies both the target list
 * and the format data into objects owned by the command, so later changes by the caller do not
 * alter them. Execute first records every supported shape's current formatting in _backup, then
 * applies the stored data to each shape reached by ShapeTraverse.ProcessShapes. Unexecute
 * reapplies the recorded formatting and then empties _backup; Execute rebuilds it before each
 * application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CommandPasteFormatting : Command
    {
        #region Fields

        private List<IShape> _shapes = null;
        private Dictionary<IShape, FormatPainterData> _backup = null;
        private ShapeModifyController _modifyController = null;
        private FormatPainterData _data = null;

        #endregion

        #region Constructors

        public CommandPasteFormatting(IPicDocument doc) : base(doc)
        {
            _name = Properties.Resources.CommandPasteFormatting_Name;
            _data = new FormatPainterData();
            _backup = new Dictionary<IShape, FormatPainterData>();
            _shapes = new List<IShape>();
        }

        #endregion

        #region Methods

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        #endregion

        #region Override Methods

        public override void Execute()
        {
            if (_shapes == null)
            {
                return;
            }

            // The backup has to be taken before any shape is changed, or the undo data would hold
            // the pasted format.
            BackupData();

            ShapeTraverse.ProcessShapes(_shapes, new Action<IShape>((simpleShape) =>
            {
                ShapePropertiesHelper.UpdateShapeWithFormatPainterData(simpleShape, _data);
            }));

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes, false);
        }

        public override void Unexecute()
        {
            if (_shapes == null || _shapes.Count <= 0)
            {
                return;
            }

            ShapeTraverse.ProcessShapes(_shapes, new Action<IShape>((simpleShape) =>
            {
                // Only shapes recorded by BackupData, which skips unsupported types, get their
                // formatting restored.
                if (_backup.ContainsKey(simpleShape))
                {
                    ShapePropertiesHelper.UpdateShapeWithFormatPainterData(simpleShape, _backup[simpleShape]);
                }
            }));

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes, false);
            // The backup is not needed after undo; a redo calls Execute, which records fresh
            // values.
            _backup.Clear();
        }

        public void SetData(List<IShape> shapes, FormatPainterData data)
        {
            // The list is cleared and refilled rather than replaced, so the command keeps its own
            // list.
            _shapes.Clear();
            _shapes.AddRange(shapes);
            _data.CopyFrom(data);
        }

        private void BackupData()
        {
            _backup.Clear();

            ShapeTraverse.ProcessShapes(_shapes, new Action<IShape>((simpleShapeHandler) =>
            {
                // Null shapes and shape types without formatting support are given no backup.
                if (simpleShapeHandler == null ||
                    !ShapeTypeInfo.SupportFormatting((ShapeType)simpleShapeHandler.Type))
                {
                    return;
                }

                FormatPainterData data = new FormatPainterData();
                ShapePropertiesHelper.GetFormatPainterDataFromShape(simpleShapeHandler, data);

                // A shape reached twice keeps only the latest snapshot instead of making Add
                // throw.
                if (_backup.ContainsKey(simpleShapeHandler))
                {
                    _backup[simpleShapeHandler] = data;
                }
                else
                {
                    _backup.Add(simpleShapeHandler, data);
                }
            }));
        }

        #endregion
    }
}
