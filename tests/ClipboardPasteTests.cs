using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Editor;
using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Render;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Edit > Copy / Paste: shapes copied to the clipboard paste back.
    /// </summary>
    public class ClipboardPasteTests : IDisposable
    {
        private readonly PicBoxControl _picBox = new PicBoxControl();
        private readonly Document.Document _doc = new Document.Document(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());
        private readonly PasteController _paste;

        public ClipboardPasteTests()
        {
            _picBox.Init();
            _picBox.SetImage(new Bitmap(200, 150), null, null);
            _doc.AddLayer("shapes");
            var settings = new EditorFacadeSettings(new DrawingSettings(null, null, null), new EditSettings(), new ShapeAsPictureSettings(),
                null, new NumberStampSettings(), new LetterStampSettings(), new UnitSettings(), new GeneralSettings());
            _paste = new PasteController(_picBox, _doc, new SelectedShapes(_doc), settings);
        }

        public void Dispose() => _picBox.Dispose();

        [Fact]
        public void CopiedShapes_CanBePastedBackFromTheClipboard()
        {
            var shape = new ShapeRectangle { Extent = new RectangleF(10, 10, 60, 40) };
            _doc.AddShape(shape);
            var copied = new ShapesCollection();
            copied.SetData(shape, 0);

            // The clipboard keeps the copy's bitmap and may render it only when it is read.
            _paste.Copy(copied);

            IShape pasted = Assert.Single(_paste.GetShapesFromClipboard());
            Assert.Equal(shape.Type, pasted.Type);
        }

        [Fact]
        public void AnImageOnTheClipboard_NeverGivesANullShapeToPaste()
        {
            Clipboard.SetImage(new Bitmap(30, 20));

            // Where the image can't be read back (Mono), nothing is pasted instead of a null shape.
            Assert.DoesNotContain(null, _paste.GetShapesFromClipboard());
        }
    }
}
