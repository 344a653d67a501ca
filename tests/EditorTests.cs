/*
 * Drives an EditController over a 400 by 300 picture box at zoom 1, so the mouse coordinates in
 * the tests are image coordinates unless a test zooms. The constructor wires the controller to
 * fakes for the toolbox, positioning and shape configuration, and to a logger that throws, so any
 * error the controller reports fails the test. Helpers feed mouse, key and paint events into the
 * controller's non-public handlers by reflection, in the order a real picture box raises them.
 * Each test then checks the shapes on the single edit layer "shapes", or the undo and redo state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Editor;
using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Render;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Editing rules of minoTec.Editor, driven through the EditController as the picture box would:
    /// creating a shape from mouse points, moving and resizing it by a control point, undo/redo,
    /// grouping, alignment, and the text dialogs.
    /// </summary>
    public class EditorTests : IDisposable
    {
        private readonly PicBoxControl _picBox = new PicBoxControl();
        private readonly Document.Document _doc;
        private readonly EditController _editor;
        /// <summary>
        /// Its CurrentAction is what Select stores; the controller is told of the same action
        /// through a separate call.
        /// </summary>
        private readonly FakeToolBox _toolBox = new FakeToolBox();

        public EditorTests()
        {
            // Installed first, so errors raised while the picture box and controller are built
            // already fail the test instead of being logged.
            minoTec.Utility.LogHelper.Init(new ThrowingLogger());
            _picBox.Init();
            _picBox.Size = new Size(400, 300);
            _picBox.SetImage(new Bitmap(400, 300), null, null);
            // At zoom 1 a view pixel is one image pixel, which the expected boxes in the tests
            // rely on.
            _picBox.ZoomTo(1f);
            _doc = new Document.Document(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());
            var drawing = new DrawingSettings(null, null, null);
            var settings = new EditorFacadeSettings(drawing, new EditSettings(), new ShapeAsPictureSettings(), null,
                new NumberStampSettings(), new LetterStampSettings(), new UnitSettings(), new GeneralSettings());
            // NoGrid's suggestion methods leave every coordinate as passed in, and NoConfig
            // answers true without asking anything.
            _editor = new EditController(_picBox, _toolBox, _doc, null, null, settings, new NoGrid(), new NoConfig());
            // Shapes drawn later go to this layer, and ActiveLayerShapes reads them back from it.
            _doc.AddLayer("shapes");
            _editor.SetEdit("shapes");
        }

        public void Dispose() => _picBox.Dispose();

        #region helpers
        /// <summary>
        /// Calls a named non-public mouse handler with a left-button, single-click event at (x, y),
        /// with the picture box as sender as in a real event.
        /// </summary>
        private void Mouse(string handler, int x, int y) =>
            typeof(EditController).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_editor, new object[] { _picBox, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

        private void Select(ImageActionType action)
        {
            // Set before the controller is notified, so anything it reads back from the toolbox
            // matches the action it is told of.
            _toolBox.CurrentAction = action;
            _editor.CurrentActionChanged(new ImageActionInfo { ActionType = action });
        }

        /// <summary>
        /// One press, one move to the end point and a release there: the smallest sequence that
        /// completes a drag.
        /// </summary>
        private void Drag(int x0, int y0, int x1, int y1)
        {
            Mouse("PicBoxOnMouseDown", x0, y0);
            Mouse("PicBoxOnMouseMove", x1, y1);
            Mouse("PicBoxOnMouseUp", x1, y1);
        }

        /// <summary>What the picture box's paint hands the editor, drawn on a fresh bitmap.</summary>
        private Bitmap Paint(bool useCurrentZoomFactor)
        {
            // A new bitmap starts fully transparent, so any non-zero alpha afterwards was painted
            // by the editor.
            var bitmap = new Bitmap(400, 300);
            using (Graphics g = Graphics.FromImage(bitmap))
                typeof(EditController).GetMethod("OnPicBoxAfterDrawImage", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(_editor, new object[] { _picBox, new DrawImageEventArgs(g, new Rectangle(0, 0, 400, 300), useCurrentZoomFactor) });
            return bitmap;
        }

        private IShape Draw(ImageActionType action, int x0, int y0, int x1, int y1)
        {
            // Snapshot of the layer before the drag; Single then requires the tool to have created
            // exactly one new shape, and throws if it made none or several.
            var old = _doc.ActiveLayerShapes;
            Select(action);
            Drag(x0, y0, x1, y1);
            return _doc.ActiveLayerShapes.Except(old).Single();
        }
        #endregion

        [Fact]
        public void DraggingWithTheRectangleTool_CreatesARectangleSpanningTheMousePoints()
        {
            // The drag runs 100 pixels right and 60 down, which gives the expected width and
            // height.
            IShape shape = Draw(ImageActionType.Rectangle, 20, 30, 120, 90);

            Assert.Equal((int)ShapeType.Rectangle, shape.Type);
            Assert.Equal(new RectangleF(20, 30, 100, 60), shape.BodyBox);    // at zoom 1, view = image
        }

        [Fact]
        public void UndoRemovesACreatedShape_RedoBringsItBack()
        {
            IShape shape = Draw(ImageActionType.Oval, 10, 10, 60, 40);

            // Creation is a single undo step: one Undo removes the shape and one Redo restores it.
            _editor.Undo();
            Assert.DoesNotContain(shape, _doc.ActiveLayerShapes);
            _editor.Redo();
            Assert.Contains(shape, _doc.ActiveLayerShapes);
        }

        [Theory]
        [InlineData(150f, 80f, FlipResult.None)]     // enlarging never flips
        [InlineData(5f, 80f, FlipResult.FlipX)]      // past the left edge
        [InlineData(5f, 5f, FlipResult.FlipXY)]      // past the left and top edges
        public void DraggingTheRightBottomHandlePastTheOppositeEdges_FlipsTheShape(float x, float y, FlipResult expected)
        {
            // Left edge 20, top 20, right 120, bottom 70. Dragging the right-bottom handle to x 5
            // crosses the left edge and flips horizontally; y 80 stays below the top, so there is
            // no vertical flip; (5, 5) crosses both edges.
            var box = new RectangleF(20, 20, 100, 50);
            Assert.Equal(expected, UtilEditShape.DetermineFlipForBoxResize(box, ControlPointType.FrameRightBottom, x, y));
        }

        [Fact]
        public void DraggingTheSelectedShape_MovesIt_DraggingItsCornerHandle_ResizesIt()
        {
            // Body box (40, 40, 100, 60); its right-bottom handle is at (140, 100) and moves with
            // the shape.
            IShape shape = Draw(ImageActionType.Rectangle, 40, 40, 140, 100);
            Select(ImageActionType.Select);

            // Pressing inside at (90, 70) and releasing at (120, 90) moves the box by (30, 20), to
            // (70, 60).
            Drag(90, 70, 120, 90);      // the body
            Assert.Equal(new RectangleF(70, 60, 100, 60), shape.BodyBox);
            // After the move that handle is at (170, 120); releasing at (210, 150) grows the box
            // by 40 and 30 while its left-top stays put.
            Drag(170, 120, 210, 150);   // the right-bottom handle
            Assert.Equal(new RectangleF(70, 60, 140, 90), shape.BodyBox);
            // Undo reverts only the last step, the resize, and leaves the earlier move in place.
            _editor.Undo();
            Assert.Equal(new RectangleF(70, 60, 100, 60), shape.BodyBox);
        }

        [Fact]
        public void AfterADragCancelledByEscape_TheNextDragStillMovesTheShape()
        {
            IShape shape = Draw(ImageActionType.Rectangle, 40, 40, 140, 100);
            Select(ImageActionType.Select);

            // Escape arrives between the move and the release, so the release at (120, 90) must
            // not apply the (30, 20) move.
            Mouse("PicBoxOnMouseDown", 90, 70);
            Mouse("PicBoxOnMouseMove", 120, 90);
            typeof(EditController).GetMethod("OnPicBoxKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_editor, new object[] { _picBox, new KeyEventArgs(Keys.Escape) });
            Mouse("PicBoxOnMouseUp", 120, 90);
            Assert.Equal(new RectangleF(40, 40, 100, 60), shape.BodyBox);
            // A full drag afterwards shows that the cancelled drag left no state behind that would
            // block or distort the next one.
            Drag(90, 70, 120, 90);
            Assert.Equal(new RectangleF(70, 60, 100, 60), shape.BodyBox);
        }

        [Fact]
        public void DraggingTheInnerHandleOfABlockArc_IsUndone()
        {
            // The arc's bounding square runs from (100, 50) to (300, 250); its centre (200, 150)
            // is the point the handle is dragged halfway towards.
            var arc = (ShapeBlockArc)Draw(ImageActionType.BlockArc, 100, 50, 300, 250);
            Select(ImageActionType.Select);
            double factor = arc.InnerArcSizeFactor;
            // The test places the inner handle on the inner arc's ellipse, at the end angle plus
            // 90 degrees.
            PointF handle = minoTec.Utility.UtilGraphic.CalcPointOnEllipse(arc.InnerArcBox, arc.StartAngle + arc.SweepAngle + 90);

            Drag((int)handle.X, (int)handle.Y, (int)(handle.X + 200) / 2, (int)(handle.Y + 150) / 2);   // halfway to the centre
            Assert.NotEqual(factor, arc.InnerArcSizeFactor);
            // Undo must restore the exact factor, so the handle drag has to be recorded as an
            // undoable step.
            _editor.Undo();
            Assert.Equal(factor, arc.InnerArcSizeFactor);
        }

        [Fact]
        public void AtHighZoom_AHandleIsGrabbedAFewViewPixelsAway()
        {
            // At zoom 20 each image pixel spans 20 view pixels, so the box is small in image units
            // while the mouse offsets below are in view pixels.
            _picBox.ZoomTo(20f);
            IShape shape = Draw(ImageActionType.Rectangle, 100, 100, 300, 240);
            RectangleF box = shape.BodyBox;
            Select(ImageActionType.Select);

            Drag(303, 243, 343, 263);   // 3 view pixels off the right-bottom handle
            // The left-top corner staying put while both sides grow shows a resize, which neither
            // a body move nor a press on empty picture would produce.
            Assert.Equal(box.Location, shape.BodyBox.Location);
            Assert.True(shape.BodyBox.Width > box.Width && shape.BodyBox.Height > box.Height);
        }

        [Fact]
        public void GroupingTheSelection_ReplacesTheShapesByOneGroup_UndoUngroups()
        {
            Draw(ImageActionType.Rectangle, 10, 10, 50, 50);
            Draw(ImageActionType.Oval, 100, 100, 150, 140);
            // Both shapes, which do not overlap, become the selection.
            _editor.SelectAll();

            _editor.GroupSelectedShapes();
            // The layer now holds just the group, and the group enumerates the two former shapes.
            ShapeGroup group = Assert.IsType<ShapeGroup>(Assert.Single(_doc.ActiveLayerShapes));
            Assert.Equal(2, group.Count());
            _editor.Undo();
            // Undo puts the two separate shapes back on the layer.
            Assert.Equal(2, _doc.ActiveLayerShapes.Count);
        }

        [Fact]
        public void LeftAlign_LinesTheShapesUpWithTheFirstSelected_UndoMovesThemBack()
        {
            // a spans x 30 to 80 and b spans x 120 to 200.
            IShape a = Draw(ImageActionType.Rectangle, 30, 10, 80, 40);
            IShape b = Draw(ImageActionType.Rectangle, 120, 100, 200, 150);
            _editor.SelectAll();    // the topmost shape, b, is selected first
            RectangleF aBefore = a.BodyBox, bBefore = b.BodyBox;

            // The first-selected shape is the reference: b keeps its box, and a moves so its left
            // is 120 while its top stays at 10.
            _editor.AlignShapes(ObjectsAlignType.LeftAlign);
            Assert.Equal(bBefore, b.BodyBox);
            Assert.Equal(new PointF(bBefore.Left, aBefore.Top), a.BodyBox.Location);
            // One Undo moves a back, so the alignment is recorded as a single step.
            _editor.Undo();
            Assert.Equal(aBefore, a.BodyBox);
        }

        [Fact]
        public void RenderingAtImageScale_LeavesTheSelectionBoxBeingDraggedOutOfThePicture()
        {
            Select(ImageActionType.Select);
            // Pressing at (20, 30) with no shape there, then moving without releasing, keeps a
            // selection box in progress while the painting happens.
            Mouse("PicBoxOnMouseDown", 20, 30);
            Mouse("PicBoxOnMouseMove", 120, 90);    // a selection box over the empty picture

            using (Bitmap picture = Paint(false))
            {
                // Counts the painted pixels in the top-left 200 by 150 area, which covers the
                // whole box from (20, 30) to (120, 90).
                int drawn = 0;
                for (int x = 0; x < 200; x++)
                    for (int y = 0; y < 150; y++)
                        if (picture.GetPixel(x, y).A != 0)
                            drawn++;
                Assert.Equal(0, drawn);
            }
            // Releases the mouse so the selection ends only after the check.
            Mouse("PicBoxOnMouseUp", 120, 90);
        }

        [Fact]
        public void VerticalBarLineCallout_FlippedLeftRight_MirrorsItsBasePointWithItsTip()
        {
            // The shape spans x 100 to 300, with its middle at x 200.
            var shape = (ShapeCalloutBoxRectLine1Bar)Draw(ImageActionType.CalloutRectLine1BarV, 100, 100, 300, 200);
            PointF before = shape.GetBasePointPhysicalPosition();

            Assert.True(_editor.FlipShapes(FlipResult.FlipX));
            // Mirroring about x = 200 sends x to 400 − x; the comparison allows three decimal
            // places.
            Assert.Equal(400 - before.X, shape.GetBasePointPhysicalPosition().X, 3);
        }

        [Fact]
        public void DraggingATwoSidedWaveHeightHandleBelowAndBackAbove_KeepsTheWaveUnflipped()
        {
            Select(ImageActionType.Line);
            Drag(100, 150, 300, 150);   // a line takes a click at each end
            // The zero-length drag at (300, 150) is the second click, which finishes the line that
            // starts at (100, 150).
            Drag(300, 150, 300, 150);
            IShape line = Assert.Single(_doc.ActiveLayerShapes);
            WavyLineSettings wave = line.StyleSettings.EffectSettings.WavyLineSettings;
            wave.UseWavyLine = true;    // a cosine wave, 20 high: its height handle is at (200, 140)
            _editor.SelectAll();
            Select(ImageActionType.Select);

            // Pressing at (200, 140) grabs the height handle, 10 above the line at y 150.
            Mouse("PicBoxOnMouseDown", 200, 140);
            Mouse("PicBoxOnMouseMove", 200, 170);   // below the line
            Paint(true).Dispose();                  // the drag preview is laid out when painted
            Mouse("PicBoxOnMouseMove", 200, 125);   // back above it
            Paint(true).Dispose();
            Mouse("PicBoxOnMouseUp", 200, 125);
            // Read again after the release rather than relying on the earlier reference.
            wave = line.StyleSettings.EffectSettings.WavyLineSettings;
            // The release is 25 above the line, and the expected height of 50 is twice that
            // distance; VerticalFlip false shows the trip below the line was undone.
            Assert.Equal(50, wave.Height, 3);
            Assert.False(wave.VerticalFlip);
        }

        [Fact]
        public void ZoomingAFitToShapeImageFill_StartsFromTheZoomTheImageWasDrawnAt()
        {
            IShape shape = Draw(ImageActionType.Rectangle, 100, 100, 300, 200);   // 200 x 100
            FillSettings fill = shape.StyleSettings.FillSettings;
            // Image fill stretched to fit the shape and anchored at the left-top.
            fill.FillType = FillType.Image;
            fill.EmbeddedImage.ImageFillType = ImageFillType.Stretch;
            fill.EmbeddedImage.StretchSettings.StretchType = ImageStretchType.FitToFill;
            fill.EmbeddedImage.StretchSettings.Align = AlignType.LeftTop;
            // A 100 by 50 image fitted into the 200 by 100 shape scales by exactly 2 in both
            // directions.
            using (var image = new Bitmap(100, 50))
            using (var png = new System.IO.MemoryStream())
            {
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                shape.UpdateImageData("fill.png", png.ToArray());   // fitted, drawn at zoom 2
            }
            // The event carries the shape to zoom in a ShapesCollection.
            var shapes = new ShapesCollection();
            shapes.SetData(shape, 0);

            // The sender is null and the zoom step is 1.2.
            typeof(EditController).GetMethod("OnModifyController_AskToZoomFillImage", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_editor, new object[] { null, new AskToZoomFillImageEventArgs(1.2) { Shapes = shapes } });
            // At zoom 2.4 the image is 240 by 120. With a zero offset at zoom 2, the shape's
            // centre (100, 50) showed image point (50, 25); at 2.4 that point lies at (120, 60),
            // so an offset of (−20, −10) keeps it under the centre.
            StretchSettings stretch = fill.EmbeddedImage.StretchSettings;
            Assert.Equal(ImageStretchType.ZoomByPercent, stretch.StretchType);
            Assert.Equal(240, stretch.ZoomFactor, 3);   // 2 x 1.2, not the fit's unused 100 x 1.2
            Assert.Equal(-20, stretch.Offset.X, 3);     // the image point under the centre stays there
            Assert.Equal(-10, stretch.Offset.Y, 3);
        }

        [Fact]
        public void TextDialogsOpenWithTheirTexts()
        {
            using (var input = new FormInputText())
            using (var dimension = new FormDimensionText())
            {
                Assert.False(string.IsNullOrEmpty(input.Text));
                Assert.False(string.IsNullOrEmpty(dimension.Text));
            }
        }

        #region fakes
        /// <summary>
        /// Reports whatever action Select last stored. Every other member does nothing, except
        /// PushDefaultButton, which falls back to Select.
        /// </summary>
        private class FakeToolBox : IToolBoxManager
        {
            public ImageActionType CurrentAction { get; set; }
            public bool Enabled => true;
            public IExtendedButtonsProvider ExtendedButtonsManager { set { } }
            public Color ToolboxBackColor { get; set; }
            public event SelectedButtonChangedEventHandler SelectedButtonChanged { add { } remove { } }
            public void PushDefaultButton() => CurrentAction = ImageActionType.Select;
            public void UpdateButtons() { }
            public void InitButtons() { }
            public List<ButtonCategoryAction> GetDefaultActions() => new List<ButtonCategoryAction>();
            public void UpdateWithDefaultActions(List<ButtonCategoryAction> vActions) { }
            public void UpdateExtendedButtons() { }
            public void SetStatus(bool hasImage, IShape selectedShape) { }
        }

        /// <summary>Errors the controller would only log fail the test instead.</summary>
        private class ThrowingLogger : ILogger
        {
            /// <summary>
            /// Every log and show method ends here, and wraps the error so xUnit reports it as a
            /// test failure.
            /// </summary>
            public void LogError(Exception ex) => throw new Exception("logged", ex);
            public void SilentLogError(Exception ex) => LogError(ex);
            public void ShowError(Exception ex) => LogError(ex);
            public void ShowError(string msg) => LogError(new Exception(msg));
            public void ShowError(string msg, Exception ex) => LogError(ex);
        }

        /// <summary>
        /// Every configuration call reports success at once, without opening any dialog.
        /// </summary>
        private class NoConfig : IConfigShapeProperties
        {
            public IShapeProvider ShapeProvider { get; set; }
            public bool ConfigLeaderLine(IDataSettings data) => true;
            public bool ConfigScaleBar(IDataSettings data) => true;
            public bool ConfigAngularDimension(IDataSettings data, IAngularDimensionProvider p) => true;
            public bool ConfigHighlighter(IDataSettings data, IHighlighterProvider p) => true;
        }

        /// <summary>
        /// Positions pass through unchanged, no guide line or boundary is ever hit, and the grid
        /// spacing is fixed at 10.
        /// </summary>
        private class NoGrid : IPositioningController
        {
            public int GridSpacing => 10;
            public double HorizontalGuideLinePosition { get; set; }
            public double VerticalGuideLinePosition { get; set; }
            public RectangleF Boundary { get; set; }
            public void Draw(Graphics g) { }
            public void GetSuggestedPosition(IShape shape, ref float xImage, ref float yImage) { }
            public void GetSuggestedHorizontalPosition(ref float xImage) { }
            public void GetSuggestedVerticalPosition(ref float yImage) { }
            public void GetSuggestedDeltaToMoveShape(IShape shape, ref float xDelta, ref float yDelta) { }
            public bool HitTestGuideLines(float xImage, float yImage, out LineOrientation o) { o = LineOrientation.Unknown; return false; }
            public bool HitTestBoundary(float xImage, float yImage, out EightWayDirection d) { d = EightWayDirection.None; return false; }
        }
        #endregion
    }
}
