/*
 * Tests the document model, then its package (.ipdx) file and its watermarks: shape order and
 * locks on layers, letter stamp wrapping, saving and loading through IPDXPersister and
 * PackagingHelper, and watermark XML. Each test instance gets its own temp folder, which Dispose
 * deletes. The constructor puts a thumbnail exporter into the process-wide SystemEnv, and each
 * test that saves calls OpenPicture first, so SystemEnv.PicBox can answer the picture's size. A
 * saved file is opened with Load, and its XML is turned back into a Document by ReadBack, so the
 * checks compare the written document with the read one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The document, its layers, its package file and its watermarks.
    /// </summary>
    public class DocumentTests : IDisposable
    {
        #region helpers
        /// <summary>
        /// The Guid gives each test instance its own folder, so saved packages from one test never
        /// meet another's.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "docTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// OpenPicture sets this; the corner-anchor test passes it to
        /// WatermarkHelper.CreateWatermark so the picture's size decides the anchor.
        /// </summary>
        private IPicBox _picBox;

        /// <summary>A picture box answering only the picture's size and canvas (all the document asks).</summary>
        private class PictureOfSize : RealProxy
        {
            private readonly Size _size;
            public PictureOfSize(Size size) : base(typeof(IPicBox)) { _size = size; }
            /// <summary>
            /// Every call on the transparent proxy arrives here as a message, and a property getter
            /// comes as a method named get_ plus the property name.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The inner (object) cast gives the inner conditional one type, since Rectangle
                // and null have none in common. OriginalImageSize gets the size, CanvasBox gets a
                // rectangle of that size at the origin, and any other member gets null.
                object ret = call.MethodName == "get_OriginalImageSize" ? _size
                    : call.MethodName == "get_CanvasBox" ? (object)new Rectangle(Point.Empty, _size) : null;
                // With no out arguments (null, 0), ret is handed back to the caller as the call's
                // result.
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>Writes a small JPEG: the thumbnail IPDXPersister asks the exporter for.</summary>
        private class ThumbnailExporter : IImageExporter
        {
            public bool ExportImageToClipboard() => false;
            public bool ExportImageToClipboard(Rectangle r, bool intersectWithCanvas = false) => false;
            public bool ExportImageToFile(string file, int width, int height, int quality) => false;
            public bool ExportImageToFile(string file, out int width, out int height, int quality = 95) { width = height = 0; return false; }
            /// <summary>
            /// Writes a 4×3 JPEG whatever width and height are asked for, and returns true so the
            /// save goes on.
            /// </summary>
            public bool ExportJpegImageToStream(int width, int height, Stream output, int quality = 95)
            {
                using (var bmp = new Bitmap(4, 3)) { bmp.Save(output, ImageFormat.Jpeg); }
                return true;
            }
        }

        public DocumentTests()
        {
            Directory.CreateDirectory(_dir);
            // SystemEnv is a singleton, so every test instance sets the exporter again before it
            // saves.
            SystemEnv.GetInstance().ImageExporter = new ThumbnailExporter();
        }

        public void Dispose()
        {
            // Recursive, so the packages and PNGs the tests wrote go too.
            Directory.Delete(_dir, true);
        }

        private void OpenPicture(int width, int height)
        {
            // The proxy object is cast to IPicBox and then answers the two members PictureOfSize
            // handles. Saving with no readable picture takes this size: 40×30 here gives a 40×30
            // blank image on load.
            _picBox = (IPicBox)new PictureOfSize(new Size(width, height)).GetTransparentProxy();
            SystemEnv.GetInstance().PicBox = _picBox;
        }

        private string SavePng(string name, int width, int height)
        {
            string file = Path.Combine(_dir, name);
            using (var bmp = new Bitmap(width, height)) { bmp.Save(file, ImageFormat.Png); }
            return file;
        }

        private static minoTec.Document.Document NewDoc() =>
            new minoTec.Document.Document(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());

        private static ShapeRectangle Rect(float x, float y, float w, float h)
        {
            var shape = new ShapeRectangle();
            // SetData with a rectangle sets the shape's Extent, which the package test later
            // compares after reading back.
            shape.SetData(new RectangleF(x, y, w, h));
            return shape;
        }

        private static XmlDocument Load(string file, out Bitmap bmp, out IPDXFileInfo info)
        {
            // The package's stream output is not used by these tests. Only the bitmap, the file
            // info and the XML are checked.
            IPDXPersister.Load(file, out bmp, out Stream stream, out info, out XmlDocument xml);
            return xml;
        }

        private static minoTec.Document.Document ReadBack(XmlDocument xml)
        {
            var control = new DocumentControl(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());
            // Any parse message fails the test, because errMsg must be the empty string.
            control.UpdateWithXmlData(xml, out string errMsg);
            Assert.Equal(string.Empty, errMsg);
            return control.Document;
        }
        #endregion

        #region layers
        [Fact]
        public void ShapesStackOnTheActiveLayerAndLocksFollowTheirShapes()
        {
            var doc = NewDoc();
            doc.AddLayer("Back");
            doc.AddLayer("Front");
            doc.SetActiveLayer("Front");
            ShapeRectangle a = Rect(0, 0, 10, 10), b = Rect(5, 5, 10, 10), c = Rect(9, 9, 10, 10);

            doc.AddShape(a);
            // AddShape puts each new shape at index 0, the top. After a and b the list is [b, a],
            // and AddShapeAt(c, 1) makes it [b, c, a].
            doc.AddShape(b);                      // on top: index 0
            doc.AddShapeAt(c, 1);
            Assert.Equal(new IShape[] { b, c, a }, doc.ActiveLayer.Shapes);
            Assert.Equal(0, doc["Back"].ShapesCount);

            doc.SetActiveLayerLockedShapes(new List<IShape> { a });
            // With a locked, sending b to the back gives [c, a, b]. Normal order is the reverse,
            // bottom first, [b, a, c], and a's lock is reported at its index in Shapes, 1.
            doc.SendShape2Back(b);
            Assert.Equal(new IShape[] { c, a, b }, doc.ActiveLayer.Shapes);
            Assert.Equal(new IShape[] { b, a, c }, doc.GetActiveLayerShapesInNormalOrder());
            Assert.Equal(new[] { 1 }, doc.ActiveLayer.GetLockedShapesIndex());

            // Deleting a locked shape drops its lock too. The extent becomes the union of b
            // (5..15) and c (9..19), which is (5, 5, 14, 14).
            doc.DeleteShape(a);
            Assert.Empty(doc.GetActiveLayerLockedShapes());
            Assert.Equal(new RectangleF(5, 5, 14, 14), doc.ActiveLayer.ShapesExtent);
        }

        [Fact]
        public void LetterStampsWrapFromTheEndLetterToTheStartLetter()
        {
            var doc = NewDoc();
            doc.NextLetterStampValue = 'Y';
            // Y steps to Z, and the next step wraps round to A.
            doc.IncreaseNextLetterStampValue();
            Assert.Equal('Z', doc.NextLetterStampValue);
            doc.IncreaseNextLetterStampValue();
            Assert.Equal('A', doc.NextLetterStampValue);
        }
        #endregion

        #region package file
        [Fact]
        public void DocumentSavedToPackageReadsBackEqual()
        {
            OpenPicture(40, 30);
            var doc = NewDoc();
            doc.AddLayer("Layer1").Visible = true;
            doc.AddLayer("Hidden").Visible = false;
            doc.SetActiveLayer("Layer1");
            ShapeRectangle top = Rect(1, 2, 3, 4), bottom = Rect(10, 20, 5, 6);
            // Bottom is added first, so top lands at index 0. Once bottom is locked, the locked
            // index read back is 1.
            doc.AddShape(bottom);
            doc.AddShape(top);
            doc.SetActiveLayerLockedShapes(new List<IShape> { bottom });
            var grid = new ImageGridOverlay { HasGrid = true, Initialized = true, Align = GridOverlayAlignType.RightBottom, ZOrder = GridOverlayZOrder.OverShapes, HorizontalLineSpacing = 25 };
            doc.UpdateWithGridOverlay(grid);
            string file = Path.Combine(_dir, "a.ipdx");

            IPDXFileInfo saved;
            // SaveNewImage takes the bitmap itself, not a file. The name stored for it on load is
            // "Untitled.png".
            using (var img = new Bitmap(40, 30))
                saved = IPDXPersister.SaveNewImage(file, doc, img, new SimpleColor(255, 0, 0));

            XmlDocument xml = Load(file, out Bitmap bmp, out IPDXFileInfo info);
            Assert.Equal(new Size(40, 30), bmp.Size);
            Assert.True(info.HasImageFile);
            Assert.Equal("Untitled.png", info.ImageFileInfo.OriginalImageFileName);
            var back = ReadBack(xml);

            // Layer order and each layer's Visible flag both survive the package, the hidden layer
            // included.
            Assert.Equal(new[] { "Layer1", "Hidden" }, back.Layers.Select(l => l.Name));
            Assert.Equal(new[] { true, false }, back.Layers.Select(l => l.Visible));
            Assert.Equal(new[] { top.Extent, bottom.Extent }, back.ActiveLayer.Shapes.Select(s => s.Extent));
            Assert.All(back.ActiveLayer.Shapes, s => Assert.IsType<ShapeRectangle>(s));
            Assert.Equal(new[] { 1 }, back.ActiveLayer.GetLockedShapesIndex());
            Assert.Equal(GridOverlayAlignType.RightBottom, back.GridOverlay.Align);
            Assert.Equal(GridOverlayZOrder.OverShapes, back.GridOverlay.ZOrder);
            Assert.Equal(25, back.GridOverlay.HorizontalLineSpacing);
        }

        [Fact]
        public void SavingAnotherPictureReplacesTheStoredOneAndNoPictureGivesABlankOne()
        {
            OpenPicture(40, 30);
            string file = Path.Combine(_dir, "b.ipdx");
            IPDXPersister.Save(file, SavePng("first image.png", 8, 8), NewDoc());
            IPDXPersister.Save(file, SavePng("second.png", 16, 9), NewDoc());

            Load(file, out Bitmap bmp, out IPDXFileInfo info);
            Assert.Equal(new Size(16, 9), bmp.Size);
            Assert.Equal("second.png", info.ImageFileInfo.OriginalImageFileName);
            using (Package package = Package.Open(file, FileMode.Open, FileAccess.Read))
                Assert.Single(package.GetParts(), p => p.Uri.OriginalString.StartsWith("/Image/") && p.Uri.OriginalString.EndsWith(".png"));

            string blank = Path.Combine(_dir, "c.ipdx");
            // An empty picture path stores no image file. On load the blank bitmap takes the
            // picture box's 40×30.
            IPDXPersister.Save(blank, "", NewDoc());
            Load(blank, out bmp, out info);
            Assert.False(info.HasImageFile);
            Assert.Equal(new Size(40, 30), bmp.Size);
        }

        [Fact]
        public void SavingWithAPictureThatIsGoneStillLoads()
        {
            OpenPicture(40, 30);
            string file = Path.Combine(_dir, "d.ipdx");
            // A path to a file that does not exist is saved like no picture: no image file, and a
            // blank 40×30 bitmap on load.
            IPDXPersister.Save(file, Path.Combine(_dir, "deleted.png"), NewDoc());

            Load(file, out Bitmap bmp, out IPDXFileInfo info);
            Assert.False(info.HasImageFile);
            Assert.Equal(new Size(40, 30), bmp.Size);
        }

        [Fact]
        public void PackagePartsAreReplacedAndMissingOnesReadAsNull()
        {
            // Each of the two leading non-ASCII characters and each space becomes an underscore,
            // so the 11-character name keeps its length as "___1_a.png". Content types are
            // compared regardless of case.
            Assert.Equal("___1_a.png", PackagingHelper.GetInternalFileName("\u7167\u7247 1 a.png"));
            Assert.True(PackagingHelper.IsImageContentType("IMAGE/PNG"));
            Assert.False(PackagingHelper.IsImageContentType("application/xml"));

            string file = Path.Combine(_dir, "p.zip");
            using (Package package = Package.Open(file, FileMode.Create, FileAccess.ReadWrite))
            {
                var xml = new XmlDocument();
                xml.LoadXml("<a n=\"1\"/>");
                PackagingHelper.AddXmlToPackage(package, xml, "Dir", "x.xml");
                xml.LoadXml("<a n=\"2\"/>");
                // A second add under the same folder and name replaces the first part, so "2"
                // reads back. A part that is not in the package reads as null.
                PackagingHelper.AddXmlToPackage(package, xml, "Dir", "x.xml");

                Assert.Equal("2", PackagingHelper.LoadXmlFromPackage(package, "Dir", "x.xml").DocumentElement.GetAttribute("n"));
                Assert.Null(PackagingHelper.LoadXmlFromPackage(package, "Dir", "y.xml"));
            }
        }
        #endregion

        #region watermarks
        [Fact]
        public void WatermarkIsSavedAndReadBackEqual()
        {
            WatermarkInfo wm = WatermarkHelper.ConstructDefaultWatermark();
            // The default watermark anchors at the right bottom and its text holds the current
            // year.
            Assert.Equal(AnchorPosition.RightBottom, wm.PositionInfo.Anchor.AnchorPosition);
            Assert.Contains(DateTime.Now.Year.ToString(), ((ShapeText)wm.ShapeInfo.Shape).BlockText.Text);
            WatermarkIntermediateBmpCreator.GetInstance().CheckIntermediateBitmap(wm);
            // CheckIntermediateBitmap builds the bitmap the watermark is drawn from, so it must
            // run before that bitmap is read.
            Assert.Equal(0, wm.IntermediateBitmapData.Bitmap.GetPixel(0, 0).A);  // drawn over the picture: transparent
            wm.Name = "Mine";
            wm.PositionInfo.PositionType = WatermarkPositionType.Tile;
            wm.PositionInfo.Tile.XSeparation = 30;
            wm.PositionInfo.Tile.TilePattern = TilePattern.Diamond;
            wm.ShapeInfo.Alpha = 77;

            var xml = new XmlDocument();
            XmlNode node = UtilXML.AppendRootNode(xml, "Watermark");
            WatermarkPersister.SaveWatermark(node, wm);
            var back = new WatermarkInfo();
            WatermarkPersister.ReadWatermark(node, back);

            Assert.Equal("Mine", back.Name);
            Assert.True(back.IsEnabled);
            Assert.Equal(WatermarkPositionType.Tile, back.PositionInfo.PositionType);
            Assert.Equal(AnchorPosition.RightBottom, back.PositionInfo.Anchor.AnchorPosition);
            // -10 was not set by the test. It is the default anchor offset, and it comes back
            // unchanged.
            Assert.Equal(-10, back.PositionInfo.Anchor.XOffset);
            Assert.Equal(30, back.PositionInfo.Tile.XSeparation);
            Assert.Equal(TilePattern.Diamond, back.PositionInfo.Tile.TilePattern);
            Assert.Equal(77, back.ShapeInfo.Alpha);
            Assert.Equal(((ShapeText)wm.ShapeInfo.Shape).BlockText.Text, ((ShapeText)back.ShapeInfo.Shape).BlockText.Text);
        }

        [Fact]
        public void OldWatermarksWithoutContainerOrShapeStillRead()
        {
            var xml = new XmlDocument();
            // An older layout has the Watermark element straight under Document, with no container
            // and no shape. Reading it still gives one enabled, valid watermark with a text shape.
            xml.LoadXml("<Document><Watermark Name=\"Old\" IsDefault=\"true\"/></Document>");
            var list = new List<WatermarkInfo>();
            WatermarkPersister.ReadWatermarksFromParent(xml.DocumentElement, list);

            WatermarkInfo wm = Assert.Single(list);
            Assert.Equal("Old", wm.Name);
            Assert.True(wm.IsEnabled);
            Assert.True(wm.IsValid);
            Assert.IsType<ShapeText>(wm.ShapeInfo.Shape);
        }

        [Fact]
        public void DocumentWatermarksSurviveThePackageAndANewOneAnchorsToTheNearestCorner()
        {
            OpenPicture(400, 300);
            // The shape's right edge is 390 and its bottom 290 on a 400×300 picture. The
            // right-bottom corner is nearest, and the offsets are the gaps to that corner, 400 −
            // 390 and 300 − 290, given as -10 each.
            WatermarkInfo wm = WatermarkHelper.CreateWatermark(_picBox, "Corner", Rect(350, 260, 40, 30));
            Assert.Equal(AnchorPosition.RightBottom, wm.PositionInfo.Anchor.AnchorPosition);
            Assert.Equal(-10, wm.PositionInfo.Anchor.XOffset);
            Assert.Equal(-10, wm.PositionInfo.Anchor.YOffset);

            var doc = NewDoc();
            doc.AssignWatermarks(new List<WatermarkInfo> { wm });
            Assert.True(doc.HasWatermark);
            string file = Path.Combine(_dir, "w.ipdx");
            // Saved with no picture. The watermark's shape extent must still read back as it was.
            IPDXPersister.Save(file, "", doc);

            var back = ReadBack(Load(file, out Bitmap bmp, out IPDXFileInfo info));
            Assert.True(back.HasWatermark);
            WatermarkInfo read = Assert.Single(back.Watermarks);
            Assert.Equal("Corner", read.Name);
            Assert.Equal(new RectangleF(350, 260, 40, 30), read.ShapeInfo.Shape.Extent);

            // An empty list clears the document's watermarks, so HasWatermark turns false.
            doc.AssignWatermarks(new List<WatermarkInfo>());
            Assert.False(doc.HasWatermark);
        }
        #endregion
    }
}
