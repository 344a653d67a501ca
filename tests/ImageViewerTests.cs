/*
 * These tests exercise the image viewer's parts directly: the zoom manager's fit, zoom, pan and
 * zoom-to-rectangle logic, the pan drag, the picture box control with scroll bars, the displayer's
 * painting and the canvas operation controller's zoom clicks. CreateManager fixes a 1000x500 image
 * in a 515x265 view, and the expected zooms, offsets and pan limits below are worked from those
 * numbers. PanRecorder and PicBoxRecorder record the calls made on them, so the tests can check
 * the sequence a drag or click produces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;

using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    public class ImageViewerTests
    {
        /// <summary>A 1000x500 image in a 515x265 view: the padded view is 500x250.</summary>
        private static ImageZoomManager CreateManager(int imageWidth = 1000, int imageHeight = 500)
        {
            ImageZoomManager manager = new ImageZoomManager();
            // The view size is set before the image, so the fit that UpdateSizeWithImage performs
            // uses this view.
            manager.UpdateViewSize(515, 265);
            // The bitmap is disposed right after the call, so later assertions rest only on what
            // the manager read from it during that call.
            using (Bitmap bmp = new Bitmap(imageWidth, imageHeight))
            {
                manager.UpdateSizeWithImage(bmp, new Rectangle(0, 0, imageWidth, imageHeight));
            }
            return manager;
        }

        private static Point DisplayPosition(ImageZoomManager manager)
        {
            int left, top;
            manager.ImageSpaceConverter.GetDisplayPosition(out left, out top);
            return new Point(left, top);
        }

        /// <summary>
        /// Zero and -1 are valid because a factor at or below zero means fit. The accepted range
        /// runs from 0.01 to 100, so 0.005 and 100.5 are refused.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(-1, true)]
        [InlineData(0.005, false)]
        [InlineData(0.01, true)]
        [InlineData(100, true)]
        [InlineData(100.5, false)]
        public void ZoomFactorIsValidFrom001To100OrFitBelowZero(double zoomFactor, bool valid)
        {
            Assert.Equal(valid, new ImageZoomManager().IsZoomInFactorValid(zoomFactor));
        }

        /// <summary>
        /// First row: 1000x500 shrinks by 0.5 to 500x250, offset (515 - 500) / 2 = 7 and (265 -
        /// 250) / 2 = 7. Second row: 100x50 stays at zoom 1 and is centred at (515 - 100) / 2 = 207
        /// and (265 - 50) / 2 = 107, with integer division.
        /// </summary>
        [Theory]
        [InlineData(1000, 500, 0.5f, 7, 7)]      // shrunk into the padded view
        [InlineData(100, 50, 1f, 207, 107)]      // a small image is never enlarged, only centred
        public void NewImageFitsTheViewInsideItsPadding(int width, int height, float zoom, int left, int top)
        {
            ImageZoomManager manager = CreateManager(width, height);
            Assert.True(manager.IsImageFullExtent);
            Assert.Equal(zoom, manager.ZoomFactor);
            Assert.Equal(new Point(left, top), DisplayPosition(manager));
        }

        [Fact]
        public void ZoomKeepsTheImagePointUnderTheViewCentre()
        {
            ImageZoomManager manager = CreateManager();
            // At zoom 2 the image is displayed at 2000x1000, larger than the view, so it is no
            // longer full extent.
            Assert.True(manager.SetZoomInFactor(2));
            Assert.False(manager.IsImageFullExtent);
            float x, y;
            // View point 257,132 is the centre of 515x265 rounded down. It must map back to the
            // image centre 500,250, the point centred before the zoom. Precision 0 compares
            // rounded values.
            manager.ImageSpaceConverter.ViewToImage(257, 132, out x, out y);
            Assert.Equal(500, x, 0);
            Assert.Equal(250, y, 0);
        }

        [Fact]
        public void PanStopsAtTheImageEdgesAndIsOffInFullExtent()
        {
            ImageZoomManager manager = CreateManager();
            // In full extent both panning and explicit positioning are refused and report false.
            Assert.False(manager.PanImage(10, 10, true));
            Assert.False(manager.DisplayImageAt(0, 0));

            manager.SetZoomInFactor(2);                      // displayed 2000x1000
            // A 5000-pixel pan far exceeds the range, so it is clamped at X = 0. The opposite
            // clamp is 515 - 2000 = -1485, where the image's right edge meets the view's right
            // edge.
            Assert.True(manager.PanImage(5000, 0, true));    // left edge meets the view's left
            Assert.Equal(0, DisplayPosition(manager).X);
            Assert.False(manager.PanImage(10, 0, true));     // clamped: nothing moves
            Assert.True(manager.PanImage(-5000, 0, true));   // right edge meets the view's right
            Assert.Equal(515 - 2000, DisplayPosition(manager).X);
        }

        [Fact]
        public void ZoomToRectanglePutsTheBoxCornerAtTheViewCorner()
        {
            ImageZoomManager manager = CreateManager();
            // Zoom 1 first, so the box's view coordinates and image coordinates are related simply
            // before the box zoom.
            manager.SetZoomInFactor(1);
            float xBox, yBox;
            manager.ImageSpaceConverter.ViewToImage(100, 50, out xBox, out yBox);

            // The box is 103x53, so 515 / 103 = 5 and 265 / 53 = 5 give exactly zoom 5. The image
            // point that was under view 100,50 must now sit at view 0,0.
            Assert.True(manager.ZoomToRectangle(new Rectangle(100, 50, 103, 53)));
            Assert.Equal(5f, manager.ZoomFactor);
            float x, y;
            manager.ImageSpaceConverter.ViewToImage(0, 0, out x, out y);
            Assert.Equal(xBox, x, 0);
            Assert.Equal(yBox, y, 0);
        }

        [Fact]
        public void ZoomToAnEmptyExtentKeepsTheZoom()
        {
            ImageZoomManager manager = CreateManager();
            // A zero-height extent is rejected, and the zoom stays at the fitted 0.5.
            Assert.False(manager.ZoomToImageExtents(new RectangleF(10, 10, 50, 0)));
            Assert.Equal(0.5f, manager.ZoomFactor);
        }

        private class PanRecorder : IImageViewer
        {
            /// <summary>
            /// Each Pan call's deltas, in call order.
            /// </summary>
            public List<Point> Pans = new List<Point>();
            public bool Pan(int deltaX, int deltaY) { Pans.Add(new Point(deltaX, deltaY)); return true; }
            public void RefreshImage() { }
            public bool ZoomTo(float zoomFactor) { return true; }
            public bool ZoomIn() { return true; }
            public bool ZoomOut() { return true; }
            public bool ZoomToRectangle(Rectangle r) { return true; }
            public bool ZoomToImageExtents(RectangleF r, bool optimizePosition = true) { return true; }
            public bool ZoomTo(ZoomOptions options) { return true; }
            public bool ZoomToFullExtent() { return true; }
        }

        [Fact]
        public void PanDragMovesByEachStepNotByTheDistanceFromTheStart()
        {
            PanRecorder viewer = new PanRecorder();
            using (Control canvas = new Control())
            {
                ImagePanOperation pan = new ImagePanOperation(new CursorController(), viewer, canvas);
                // A negative coordinate is refused as a drag start, while 100,50 starts the drag.
                Assert.False(pan.CanDragStart(-1, 5));
                Assert.True(pan.CanDragStart(100, 50));
                pan.OnDragMove(112, 45);
                pan.OnDragMove(115, 45);
            }
            // Each delta is taken from the previous point: 112 - 100 = 12 and 45 - 50 = -5, then
            // 115 - 112 = 3 and 0. Measuring from the start would have given 15,-5 for the second
            // move.
            Assert.Equal(new[] { new Point(12, -5), new Point(3, 0) }, viewer.Pans);
        }

        [Fact]
        public void PicBoxZoomsAndScrollsWithItsBars()
        {
            using (Form form = new Form())
            using (Bitmap bmp = new Bitmap(1000, 500))
            {
                PicBoxControl picBox = new PicBoxControl();
                picBox.Init();
                picBox.Dock = DockStyle.Fill;
                form.ClientSize = new Size(515, 265);
                form.Controls.Add(picBox);
                form.Show();    // scroll bars only count as visible on a shown form

                picBox.SetImage((Bitmap)bmp.Clone(), null, null);
                Assert.True(picBox.HasImageOpened);
                // After the fit, the whole 1000x500 image lies inside the visible extent.
                Assert.True(picBox.CurrentExtent.Contains(new RectangleF(0, 0, 1000, 500)));    // fitted

                Assert.True(picBox.ZoomTo(2f));
                RectangleF before = picBox.CurrentExtent;
                // At zoom 2 only part of the image is visible, so the extent is smaller than the
                // image in both directions.
                Assert.True(before.Width < 1000 && before.Height < 500);

                picBox.ScrollImage(FourWayDirection.Down);
                RectangleF after = picBox.CurrentExtent;
                // Scrolling down moves only the vertical position.
                Assert.Equal(before.X, after.X);
                Assert.True(after.Y > before.Y);

                picBox.ScrollToRightBottom();
                RectangleF end = picBox.CurrentExtent;
                // After scrolling to the right-bottom corner, the extent's far edges match the
                // image's size, compared rounded.
                Assert.Equal(1000, end.Right, 0);
                Assert.Equal(500, end.Bottom, 0);
            }
        }

        [Fact]
        public void DisplayerPaintsTheImageAtZoomAndOffset()
        {
            ImageSpaceConverter converter = new ImageSpaceConverter();
            converter.UpdateViewSize(40, 40);
            converter.UpdateImageSize(4, 4);
            converter.ZoomFactor = 2;
            // The 4x4 image at zoom 2 becomes 8x8 and is placed at 10,10, so it covers view pixels
            // 10 to 17 in each direction.
            converter.SetDisplayPosition(10, 10);

            using (Bitmap img = new Bitmap(4, 4))
            using (Bitmap view = new Bitmap(40, 40))
            using (ImageDisplayer displayer = new ImageDisplayer(converter))
            {
                using (Graphics g = Graphics.FromImage(img)) g.Clear(Color.Red);
                using (Graphics g = Graphics.FromImage(view))
                {
                    g.Clear(Color.White);
                    displayer.ShowImage(g, img);
                }
                // The 4x4 image covers view pixels 10 to 17; its edge pixels may be smoothed.
                Assert.Equal(Color.Red.ToArgb(), view.GetPixel(11, 11).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), view.GetPixel(16, 16).ToArgb());
                // Pixels 9 and 18 are just outside each side of the painted area, so they keep the
                // white background.
                Assert.Equal(Color.White.ToArgb(), view.GetPixel(9, 9).ToArgb());
                Assert.Equal(Color.White.ToArgb(), view.GetPixel(18, 18).ToArgb());
            }
        }

        /// <summary>A picture box that records the names of the members called on it.</summary>
        private class PicBoxRecorder : RealProxy
        {
            public List<string> Calls = new List<string>();
            public PicBoxRecorder() : base(typeof(IPicBox)) { }
            /// <summary>
            /// Every call made through the transparent proxy arrives here. The method name is
            /// recorded and a default result is returned: zero or false for value types, and null
            /// for reference types and void.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                // Activator.CreateInstance on a value type gives its default value. Void is
                // excluded because it cannot be instantiated.
                object ret = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                // The result is returned with no out arguments and with the caller's call context.
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        private class MouseCanvas : Control
        {
            /// <summary>
            /// Raises down, move and up directly on the control. When the end equals the start no
            /// move is raised, so the gesture is a plain click.
            /// </summary>
            public void DragLeft(int x0, int y0, int x1, int y1)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                if (x1 != x0 || y1 != y0) OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            }
        }

        [Fact]
        public void ZoomClickAfterABoxZoomsInOneStep()
        {
            PicBoxRecorder picBox = new PicBoxRecorder();
            using (MouseCanvas canvas = new MouseCanvas())
            {
                // The transparent proxy is typed as IPicBox, so every member the controller calls
                // on it goes through PicBoxRecorder.Invoke.
                CanvasOperationController operations = new CanvasOperationController(new CursorController(), (IPicBox)picBox.GetTransparentProxy(), canvas);
                operations.SetCurrentAction(ImageActionType.Zoom);
                // The first gesture is a 50x30 drag box, the second a click at 100,100 with no
                // movement.
                canvas.DragLeft(10, 10, 60, 40);
                canvas.DragLeft(100, 100, 100, 100);
            }
            // Only names starting with "Zoom" are compared. The box must produce ZoomToRectangle
            // and the later click a single ZoomIn.
            Assert.Equal(new[] { "ZoomToRectangle", "ZoomIn" }, picBox.Calls.Where(c => c.StartsWith("Zoom")));
        }
    }
}
