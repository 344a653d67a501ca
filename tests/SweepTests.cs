using System.Drawing;
using minoTec.Editor;
using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Render;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Faults found by running every command and tool of the program once.
    /// </summary>
    public class SweepTests
    {
        [Fact]
        public void CopiedShapes_CanBePastedBackFromTheClipboard()
        {
            using (var picBox = new PicBoxControl())
            {
                picBox.Init();
                picBox.SetImage(new Bitmap(200, 150), null, null);
                var doc = new Document.Document(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());
                doc.AddLayer("shapes");
                var settings = new EditorFacadeSettings(new DrawingSettings(null, null, null), new EditSettings(), new ShapeAsPictureSettings(),
                    null, new NumberStampSettings(), new LetterStampSettings(), new UnitSettings(), new GeneralSettings());
                var shape = new ShapeRectangle { Extent = new RectangleF(10, 10, 60, 40) };
                doc.AddShape(shape);
                var paste = new PasteController(picBox, doc, new SelectedShapes(doc), settings);
                var copied = new ShapesCollection();
                copied.SetData(shape, 0);

                // The clipboard keeps the copy's bitmap and may render it only when it is read.
                paste.Copy(copied);

                IShape pasted = Assert.Single(paste.GetShapesFromClipboard());
                Assert.Equal(shape.Type, pasted.Type);
            }
        }
    }
}
