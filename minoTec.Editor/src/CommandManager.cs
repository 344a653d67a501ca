/*
 * Keeps the undo and redo history of document edits as two stacks of commands, and builds the
 * editor's commands. Each AddCommand method creates one command for the shared document, gives
 * most of them the controllers they need through Init or the constructor, loads the command's
 * data, runs Execute at once and only then records it with InsertCommand, which clears the redo
 * stack. Undo pops the newest command, calls Unexecute and moves it to the redo stack; Redo does
 * the reverse with Execute. A command object therefore moves between the two stacks and may be run
 * and reverted many times.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// lớp này chịu các trách nhiệm:
    /// 1) giúp lưu trữ lịch sử thao tác của user với các object, 
    ///    để có thể undo/redo các thao tác này, 
    ///    và sắp xếp các thao tác theo đúng thứ tự và hợp lý.
    /// 2) giúp undo/redo không làm lệch đi thứ tự của shape trong lịch sử nữa
    ///    (vì mỗi thao tác mới chỉ được đặt làm undo sau khi thao tác đó đã thực sự chạy)
    /// 3) giúp undo/redo không làm lộn xộn pointer vào lại object, khi 1 object được unlink khỏi vùng lượn của document 
    ///    (vì mỗi thao tác add, hay delete, sẽ định nghĩa rõ ràng cả cách add và remove)
    /// </summary>
    public class CommandManager : ICommandManager
    {
        #region Members

        /// <summary>
        /// thao tác khiến cho <b><i>doc</i></b> thay đổi từ state N sang N - 1
        /// </summary>
        private CommandStack _undoCommands;

        /// <summary>
        /// thao tác khiến cho  <b><i>doc</i></b> thay đổi từ state N sang N + 1
        /// </summary>
        private CommandStack _redoCommands;

        /// <summary>
        /// Kept from construction and used only by AddCommandCentralizeShapes; the image and canvas
        /// commands receive the picture box as a method argument instead.
        /// </summary>
        private IPicBox _picBox;
        /// <summary>
        /// Shared document given to every command created here; AddCommandChangeCanvas also reads
        /// its current canvas settings.
        /// </summary>
        private IPicDocument _doc;

        /// <summary>
        /// Passed to most shape commands, through Init or, for the length-scale command, through
        /// the constructor; the shown commands use it to reselect the shapes they just changed.
        /// </summary>
        private ShapeModifyController _modifyController;
        /// <summary>
        /// Only the lock, lock-all and unlock commands receive this manager.
        /// </summary>
        private LockedShapeManager _lockedShapes;
        #endregion

        #region Properties

        /// <summary>
        /// cho biết tình trạng su fhiện có thể Undo hay không
        /// </summary>
        public bool HasUndo
        {
            get
            {
                // True while at least one executed command can be reverted; for example, after one
                // InsertCommand and one Undo this is false and HasRedo is true.
                return _undoCommands.Count > 0;
            }
        }

        /// <summary>
        /// cho biết tình trạng su fhiện có thể Redo hay không
        /// </summary>
        public bool HasRedo
        {
            get
            {
                // Becomes true only through Undo, and goes back to false on the next InsertCommand
                // or Clear, since both empty the redo stack.
                return _redoCommands.Count > 0;
            }
        }

        /// <summary>
        /// tên mô tả lại thao tác Undo
        /// </summary>
        public string CurrentUndoName
        {
            get
            {
                string result = "";
                // Peek leaves the stack unchanged, so reading the name does not affect the next
                // Undo; when it yields null the result stays the empty string.
                ICommand cmd = _undoCommands.Peek();
                if (cmd != null)
                {
                    result = cmd.Name;
                }
                return result;
            }
        }

        /// <summary>
        /// tên mô tả lại thao tác Redo
        /// </summary>
        public string CurrentRedoName
        {
            get
            {
                string result = "";
                // Same lookup as CurrentUndoName, but on the top of the redo stack, which is the
                // command Redo would run next.
                ICommand cmd = _redoCommands.Peek();
                if (cmd != null)
                {
                    result = cmd.Name;
                }
                return result;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// tạo command manager
        /// </summary>
        /// <param name="doc"></param>
        public CommandManager(IPicBox picBox, IPicDocument doc, ShapeModifyController modifyController, LockedShapeManager lockedShapes)
        {
            _picBox = picBox;
            _doc = doc;
            _modifyController = modifyController;
            _lockedShapes = lockedShapes;
            // Both stacks start empty, so HasUndo and HasRedo are false until the first command is
            // inserted.
            _undoCommands = new CommandStack();
            _redoCommands = new CommandStack();
        }

        /// <summary>
        /// thêm 1 thao tác vào này, đồng thời cũng xóa thao tác Redo
        /// </summary>
        /// <param name="command">1 thao tác khiến cho state của <b><i>doc</i></b> thay đổi</param>
        public void InsertCommand(ICommand command)
        {
            // A null command is ignored and leaves both histories, including the redo stack,
            // untouched.
            if (command != null)
            {
                // InsertCommand does not run the command; it expects the caller to have executed
                // it already, as every AddCommand method here does just before calling it.
                _undoCommands.Push(command);
                // A new action starts a new branch of history. Example: with undo stack [A, B, C],
                // Undo moves C to redo; inserting D then leaves undo [A, B, D] and redo empty,
                // because C was recorded against a state that no longer follows D.
                _redoCommands.Clear();
            }
        }

        /// <summary>
        /// undo 1 lần
        /// </summary>
        public void Undo()
        {
            // With an empty undo stack nothing happens.
            if (_undoCommands.Count > 0)
            {
                ICommand command = _undoCommands.Pop();
                // The command is already off the undo stack here; if Unexecute throws, it never
                // reaches the redo stack. After it returns, the same object is kept for Redo.
                command.Unexecute();
                _redoCommands.Push(command);
            }
        }

        /// <summary>
        /// redo 1 lần
        /// </summary>
        public void Redo()
        {
            if (_redoCommands.Count > 0)
            {
                ICommand command = _redoCommands.Pop();
                // Redo re-runs the same command object that was undone, so every command must be
                // able to Execute again after Unexecute, using the data it stored when it was
                // first built.
                command.Execute();
                _undoCommands.Push(command);
            }
        }

        /// <summary>
        /// Drops both histories without calling Unexecute on anything, so the document keeps its
        /// current state and the dropped commands can no longer be reverted.
        /// </summary>
        public void Clear()
        {
            _redoCommands.Clear();
            _undoCommands.Clear();
        }

        // tập hợp các Command Create
        public void AddCommandCreateShape(IShape shape)
        {
            // Every builder below follows this order: create the command for _doc, Init it with
            // controllers, SetData, Execute, then InsertCommand. SetData comes before Execute
            // because some commands, such as CommandModifyShape, read the shape's old values
            // there. Execute comes before InsertCommand so that only commands that have run enter
            // the history.
            CommandCreateShape command = new CommandCreateShape(_doc);
            command.Init(_modifyController);
            command.SetData(shape);
            command.Execute();
            this.InsertCommand(command);
        }

        // tập hợp các Command Delete
        public void AddCommandDeleteShape(ShapesCollection shapes)
        {
            CommandDeleteShape command = new CommandDeleteShape(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandLockShapes(ShapesCollection shapes)
        {
            CommandLockShapes command = new CommandLockShapes(_doc);
            // Lock commands also get the locked-shape manager next to the modify controller.
            command.Init(_modifyController, _lockedShapes);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandLockAllShapes()
        {
            // Receives no shape list; it is given only the document and the two controllers.
            CommandLockAllShapes command = new CommandLockAllShapes(_doc);
            command.Init(_modifyController, _lockedShapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandUnlockShapes()
        {
            // Like lock-all, unlock is given no shape list, only the document and the two
            // controllers.
            CommandUnlockShapes command = new CommandUnlockShapes(_doc);
            command.Init(_modifyController, _lockedShapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandMoveForward(ShapesCollection shapes)
        {
            CommandChangeOrder command = new CommandChangeOrder(_doc);
            // The four reorder builders share CommandChangeOrder and differ only in the
            // ReorderShapeOption passed to Init.
            command.Init(_modifyController, ReorderShapeOption.BRING_FORWARD);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }
        public void AddCommandMoveBackward(ShapesCollection shapes)
        {
            CommandChangeOrder command = new CommandChangeOrder(_doc);
            command.Init(_modifyController, ReorderShapeOption.SEND_BACKWARD);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }
        public void AddCommandMoveToFront(ShapesCollection shapes)
        {
            CommandChangeOrder command = new CommandChangeOrder(_doc);
            command.Init(_modifyController, ReorderShapeOption.BRING_TO_FRONT);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }
        public void AddCommandMoveToBack(ShapesCollection shapes)
        {
            CommandChangeOrder command = new CommandChangeOrder(_doc);
            command.Init(_modifyController, ReorderShapeOption.SEND_TO_BACK);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        // tập hợp các Command Move
        public void AddCommandMoveShape(ShapesCollection shapes, double xDelta, double yDelta)
        {
            CommandMoveShape command = new CommandMoveShape(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            // Deltas arrive as doubles, but CommandMoveShape stores them as floats.
            command.SetDelta(xDelta, yDelta);
            command.Execute();
            this.InsertCommand(command);
        }
        public void AddCommandMoveShapeMainBody(IShape shape, double xDelta, double yDelta)
        {
            CommandMoveShapeMainBody command = new CommandMoveShapeMainBody(_doc);
            command.Init(_modifyController);
            // Moves only the main body of one shape, and the deltas keep double precision.
            command.SetData(shape);
            command.SetDelta(xDelta, yDelta);
            command.Execute();
            this.InsertCommand(command);
        }

        // tập hợp các Command Rotate
        public void AddCommandRotateShape(ShapesCollection shapes, double rotationDiff)
        {
            CommandRotate command = new CommandRotate(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            // The rotation amount is handed over by its own setter, after SetData and before
            // Execute.
            command.SetRotationDifference(rotationDiff);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandResizeShape(ShapesCollection shapes, Dictionary<IShape, BoxResizeData> vBoxes)
        {
            CommandResize command = new CommandResize(_doc);
            command.Init(_modifyController);
            // The per-shape resize boxes are handed to the command together with the shapes they
            // belong to.
            command.SetData(shapes, vBoxes); 
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandModifyShape(ShapesCollection shapes, ShapeDataItem data)
        {
            CommandModifyShape command = new CommandModifyShape(_doc);
            command.Init(_modifyController);
            // CommandModifyShape reads the current shape's old value inside SetData, so SetData
            // must run while the shape still holds its pre-change value, before Execute.
            command.SetData(shapes, data);
            command.Execute();
            this.InsertCommand(command);
        }

        #region settings

        /// <summary>
        /// tạo ra thao tác thay đổi quy cách của 1 shape
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="dataNew"></param>
        /// <param name="dataOld"></param>
        public void AddCommandChangeSettings(IShape shape, ShapeDataSettings dataNew, ShapeDataSettings dataOld)
        {
            CommandChangeSettings command = new CommandChangeSettings(_doc);
            command.Init(_modifyController);
            // The old settings come from the caller, not from the shape, so the caller must pass
            // the values from before the change for undo to restore them.
            command.SetData(shape, dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetFillImage(List<IShape> shapes, string imageName, byte[] imageData)
        {
            CommandSetFillImage command = new CommandSetFillImage(_doc);
            command.Init(_modifyController);
            // The image name and bytes are passed straight through to the command.
            command.SetData(shapes, imageName, imageData);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetText(List<IShape> shapes, string text, List<IShape> selection)
        {
            CommandSetText command = new CommandSetText(_doc);
            command.Init(_modifyController);
            // The selection list is given to the command alongside the shapes whose text is set.
            command.SetData(shapes, text, selection);
            command.Execute();
            this.InsertCommand(command);
        }
        
        /// <summary>
        /// tạo ra thao tác thay đổi text Props của 1 shape
        /// </summary>
        public void AddCommandChangeSettings(IShape shape, BlockText dataNew, ISettingBucketMap dataOld, bool isGroupLevel)
        {
            CommandChangeProperties command = new CommandChangeProperties(_doc);
            command.Init(_modifyController);
            // Wraps the single BlockText in a new SettingBucket under the Text slot, so the same
            // CommandChangeProperties used by the list overload can apply it; the group-level flag
            // is copied onto the bucket.
            SettingBucket sb = new SettingBucket();
            sb.SetDataSettings((int)DataSettingType.Text, dataNew);
            sb.IsGroupLevel = isGroupLevel;
            command.SetData(shape, sb, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandChangeSettings(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOld)
        {
            CommandChangeProperties command = new CommandChangeProperties(_doc);
            command.Init(_modifyController);
            // List overload: the caller supplies a ready bucket of new settings and the map of old
            // ones.
            command.SetData(shapes, dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }
        #endregion

        public void AddCommandTransformShape(IShape shape, ShapeSpatialData newData, ShapeSpatialData oldData)
        {
            CommandTransformShape command = new CommandTransformShape(_doc);
            command.Init(_modifyController);
            // Both the new and the old spatial data come from the caller.
            command.SetData(shape, newData, oldData);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandCut(ShapesCollection shapes, PasteController pasteController)
        {
            CommandCut command = new CommandCut(_doc);
            // Cut is the only command here that also receives the paste controller.
            command.Init(_modifyController, pasteController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandPaste(List<IShape> shapes)
        {
            CommandPaste command = new CommandPaste(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandCopyTo(List<IShape> shapes)
        {
            // The copy builder records a CommandDuplicateShape.
            CommandDuplicateShape command = new CommandDuplicateShape(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }
        public void AddCommandFlipShape(List<IShape> shapes, FlipResult flip)
        {
            CommandFlipShape command = new CommandFlipShape(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, flip);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandFlipImage(IPicBox picBox, FlipSettings data)
        {
            CommandFlipImage command = new CommandFlipImage(_doc);
            // Image-level commands are initialised with the picture box passed to this method
            // rather than the _picBox field, and they get no modify controller.
            command.Init(picBox);
            command.SetData(data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandChangeCanvas(IPicBox picBox, CanvasSettings dataNew)
        {
            CommandChangeCanvas command = new CommandChangeCanvas(_doc);            
            CanvasSettings dataOld = new CanvasSettings();
            // The current canvas settings are copied into a separate object before Execute, so the
            // command keeps the pre-change values for undo.
            dataOld.CopyFrom(_doc.ImageSettings.CanvasSettings);
            command.Init(picBox);
            command.SetData(dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandTextToUpperCase(ShapesCollection shapes)
        {
            // The four text-case builders differ only in the command class they create.
            CommandTextUpperCase command = new CommandTextUpperCase(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);            
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandTextToLowerCase(ShapesCollection shapes)
        {
            CommandTextLowerCase command = new CommandTextLowerCase(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }
        public void AddCommandTextToTitleCase(ShapesCollection shapes)
        {
            CommandTextTitleCase command = new CommandTextTitleCase(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandTextToSentenceCase(ShapesCollection shapes)
        {
            CommandTextSentenceCase command = new CommandTextSentenceCase(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetShapeShadow(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOld)
        {
            CommandShapeShadow command = new CommandShapeShadow(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandUnsetShapeShadow(List<IShape> shapes, ISettingBucketMap dataOld)
        {
            // Removing a shadow needs only the old settings map, since there is no new value to
            // apply.
            CommandShapeUnsetShadow command = new CommandShapeUnsetShadow(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, dataOld);            
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetShapeGlow(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOld)
        {
            CommandShapeGlow command = new CommandShapeGlow(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }
        
        public void AddCommandSetShapeWavyLine(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOld)
        {
            CommandShapeWavyLine command = new CommandShapeWavyLine(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetShapeRoundCorners(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOld)
        {
            CommandShapeRoundCorners command = new CommandShapeRoundCorners(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, dataNew, dataOld);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandInvertImageColors(IPicBox picBox)
        {
            // Invert, grayscale and sepia take no extra data; only the picture box is given.
            CommandInvertColors command = new CommandInvertColors(_doc);
            command.Init(picBox);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandMakeGrayscaleImage(IPicBox picBox)
        {
            CommandGrayscaleImage command = new CommandGrayscaleImage(_doc);
            command.Init(picBox);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandMakeSepiaImage(IPicBox picBox)
        {
            CommandSepiaImage command = new CommandSepiaImage(_doc);
            command.Init(picBox);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandApplyImageEmboss(IPicBox picBox, EmbossSettings data)
        {
            CommandEmbossImage command = new CommandEmbossImage(_doc);
            command.Init(picBox);
            command.SetData(data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetImageRotation(IPicBox picBox, double rotation)
        {
            CommandSetImageRotation command = new CommandSetImageRotation(_doc);
            command.Init(picBox);
            // The rotation value is passed through SetData.
            command.SetData(rotation);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetImageNoRotation(IPicBox picBox)
        {
            CommandImageNoRotation command = new CommandImageNoRotation(_doc);
            command.Init(picBox);            
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandReplaceImageColors(IPicBox picBox, ColorReplacementSettings data)
        {
            CommandImageReplaceColors command = new CommandImageReplaceColors(_doc);
            command.Init(picBox);
            command.SetData(data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandChangeBrightnessContrast(IPicBox picBox, BrightnessContrastAdjustment data)
        {
            CommandChangeBrightnessContrast command = new CommandChangeBrightnessContrast(_doc);
            command.Init(picBox);
            command.SetData(data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandChangeHueSaturation(IPicBox picBox, HueSaturationAdjustment data)
        {
            CommandChangeHueSaturation command = new CommandChangeHueSaturation(_doc);
            command.Init(picBox);
            command.SetData(data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetWatermark(WatermarkInfoGroup originalWatermark, WatermarkInfoGroup currentWatermark, IWatermarkTextSubstituter textSubstituter)
        {
            CommandSetWatermark command = new CommandSetWatermark(_doc);
            // The watermark command gets no Init call and no controller; the original watermark,
            // current watermark and text substituter all go through SetData.
            command.SetData(originalWatermark, currentWatermark, textSubstituter);
            command.Execute();
            InsertCommand(command);
        }

        public void AddCommandDeleteVertex(IShape shape, int indexVertex)
        {
            CommandDeleteVertex command = new CommandDeleteVertex(_doc);
            // The vertex commands get no Init call and no modify controller; the shape and vertex
            // index are their only data.
            command.SetData(shape, indexVertex);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandAddVertex(IShape shape, int indexVertex, double x, double y)
        {
            CommandAddVertex command = new CommandAddVertex(_doc);
            // The new vertex position x, y is given along with the index.
            command.SetData(shape, indexVertex, x, y);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandAlign(ShapesCollection shapes, ObjectsAlignType alignType)
        {
            CommandAlign command = new CommandAlign(_doc);
            // The align type is fixed at Init, like the options of the same-size, centralize and
            // equal-space builders.
            command.Init(_modifyController, alignType);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSameSize(ShapesCollection shapes, SameSizeOption option)
        {
            CommandSameSize command = new CommandSameSize(_doc);
            command.Init(_modifyController, option);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandCentralizeShapes(ShapesCollection shapes, CentralizeOption option)
        {
            CommandCentralize command = new CommandCentralize(_doc);
            // Centralize is the only builder that uses the _picBox field kept from the
            // constructor.
            command.Init(_picBox, _modifyController, option);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandEqualSpace(ShapesCollection shapes, EqualSpaceOption option)
        {
            CommandEqualSpace command = new CommandEqualSpace(_doc);
            command.Init(_modifyController, option);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandRemoveHorizontalSpace(ShapesCollection shapes)
        {
            CommandRemoveHorizontalSpace command = new CommandRemoveHorizontalSpace(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandRemoveVerticalSpace(ShapesCollection shapes)
        {
            CommandRemoveVerticalSpace command = new CommandRemoveVerticalSpace(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandGroupShapes(ShapesCollection shapes)
        {
            CommandGroupShapes command = new CommandGroupShapes(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandUngroupShapes(ShapeGroup shape)
        {
            CommandUngroupShapes command = new CommandUngroupShapes(_doc);
            command.Init(_modifyController);
            // Ungroup takes a ShapeGroup rather than a collection.
            command.SetData(shape);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSetImageLengthScale(ImageLengthScaleInfo data, ShapeLinearDimension associatedShape = null)
        {
            // This command receives the modify controller through its constructor instead of Init;
            // associatedShape defaults to null when omitted.
            CommandSetImageLengthScale command = new CommandSetImageLengthScale(_doc, _modifyController);
            command.SetData(data, associatedShape);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandUpdateGridOverlay(ImageGridOverlay data)
        {
            CommandUpdateGridOverlay command = new CommandUpdateGridOverlay(_doc);
            // The grid overlay command gets no Init call and no controller.
            command.SetData(data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandZoomFillImage(ShapesCollection shapes, double zoomMultiplier)
        {
            CommandZoomFillImage command = new CommandZoomFillImage(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            // The zoom multiplier is handed over by its own setter, between SetData and Execute.
            command.SetZoomFactor(zoomMultiplier);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandPanFillImage(ShapesCollection shapes, double xDelta, double yDelta)
        {
            CommandPanFillImage command = new CommandPanFillImage(_doc);
            command.Init(_modifyController);
            command.SetData(shapes);
            // Pan deltas are set after the shapes, the same way as in AddCommandMoveShape.
            command.SetPanData(xDelta, yDelta);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandChangeFontSize(ShapesCollection shapes, ChangeFontSizeOperation operation)
        {
            CommandChangeFontSize command = new CommandChangeFontSize(_doc);
            command.Init(_modifyController);
            command.SetData(shapes, operation);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandSplitShape(IShape shape, SplitShapeOperation operationData)
        {
            CommandSplitShape command = new CommandSplitShape(_doc);
            command.Init(_modifyController);
            command.SetData(shape, operationData);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandFillShapeWithCurrentImage(IShape shape, FillWithCurrentImageSettings data)
        {
            CommandFillShapeWithCurrentImage command = new CommandFillShapeWithCurrentImage(_doc);
            command.Init(_modifyController);
            command.SetData(shape, data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandPasteFormatting(List<IShape> shapes)
        {
            CommandPasteFormatting command = new CommandPasteFormatting(_doc);
            command.Init(_modifyController);
            // FormatPainterDataContainer.Data is read at this moment, so the command receives
            // whatever formatting the container holds when the command is built.
            command.SetData(shapes, FormatPainterDataContainer.Data);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandCloseShape(IShape shape)
        {
            CommandCloseShape command = new CommandCloseShape(_doc);
            command.Init(_modifyController);
            // The cast yields null when the shape is not a ShapeLine, and the command then
            // receives null.
            command.SetData(shape as ShapeLine);
            command.Execute();
            this.InsertCommand(command);
        }

        public void AddCommandConnectShapes(IShape shape1, IShape shape2)
        {
            CommandConnectShapes command = new CommandConnectShapes(_doc);
            command.Init(_modifyController);
            // Each shape is cast separately, so either argument becomes null if it is not a
            // ShapeLine.
            command.SetData(shape1 as ShapeLine, shape2 as ShapeLine);
            command.Execute();
            this.InsertCommand(command);
        }
        #endregion
    }
}
