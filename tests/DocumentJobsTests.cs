/*
 * Runs one document through the editor: its snapshots across a cleared document, the window title
 * after Save as, cancelled save, rotate and capture dialogs, and the values in the measurement
 * dialog. The UI tests open the main form through MainWindowTests.ShowMainForm, answer modal
 * dialogs through WhenShown handlers and reach private members with Get. Settings singletons and
 * the shared file service are changed only inside try blocks, whose finally blocks set them back
 * because later tests read the same instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using minoTec.Document;
using minoTec.Domain;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Jobs around one document: its snapshots, its title after Save as, and measuring its shapes.
    /// </summary>
    public class DocumentJobsTests
    {
        #region helpers
        /// <summary>The save-as dialog answered with one file; nothing else is asked of it.</summary>
        private class SaveAsTo : IFileService
        {
            /// <summary>
            /// The path returned for every save-as question, whatever file the caller suggests.
            /// </summary>
            private readonly string _file;
            public SaveAsTo(string file) { _file = file; }
            public string CurrentSaveFolder { get; set; }
            /// <summary>
            /// Ignores its arguments and returns the fixed path.
            /// </summary>
            public string ChooseSaveAsImageFile(string currentImagefile, IFileOverwritePrompter customOverwritePrompter = null,
                bool allowIPDXFile = false) => _file;
            /// <summary>
            /// Every other dialog throws NotSupportedException, so a test that reaches one fails
            /// instead of opening a real dialog.
            /// </summary>
            public string ChooseOpenTextFile() => throw new NotSupportedException();
            public string ChooseOpenImageFile(bool allowIPDXFile = false) => throw new NotSupportedException();
            public bool ChooseOpenImage(out string file, out byte[] data, bool allowIPDXFile = false) => throw new NotSupportedException();
            public string ChooseOpenPngFile() => throw new NotSupportedException();
            public void ChooseOpenPngFile(out string strFile, out byte[] data) => throw new NotSupportedException();
            public string ChooseSaveImageFile(bool allowIPDXFile = false) => throw new NotSupportedException();
            public string ChooseSaveImageFile(string strImageFileName, bool allowIPDXFile = false) => throw new NotSupportedException();
            public string ChooseSaveAppSettingsFile(string initialFile) => throw new NotSupportedException();
            public string ChooseOpenAppSettingsFile() => throw new NotSupportedException();
            public string ChooseSaveColorsFile(string initialFile) => throw new NotSupportedException();
            public string ChooseOpenColorsFile() => throw new NotSupportedException();
            public string ChooseFolder(string text, string defaultFolder) => throw new NotSupportedException();
        }

        /// <summary>
        /// Searches the whole control tree by name; Single throws unless exactly one control has
        /// that name, and the cast throws if that control is of another type.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();
        #endregion

        [Fact]
        public void ClearingTheDocumentDropsItsSnapshots_RestoringKeepsThem()
        {
            // The document control is built without a form; NewDocument gives it an empty document
            // before the shape is added.
            var control = new DocumentControl(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());
            control.NewDocument();
            var rect = new ShapeRectangle();
            rect.SetData(new RectangleF(1, 2, 30, 40));
            control.Document.AddShape(rect);
            var info = new SnapshotInfo();
            // info.ID identifies this snapshot of the one-rectangle document for the restores
            // below.
            control.CreateSnapshotForCurrentDoc(info);

            // A restore keeps the snapshot list at one entry and brings the shape count back to 1.
            Assert.True(control.RestoreSnapshot(info.ID));
            Assert.Single(control.Document.Snapshots);
            Assert.Equal(1, control.Document.ActiveLayer.ShapesCount);

            // File > New, Close and Open all start from a cleared document.
            control.NewDocument();
            Assert.Empty(control.Document.Snapshots);
            // The old ID no longer matches any snapshot, so the restore reports false and the
            // document stays empty.
            Assert.False(control.RestoreSnapshot(info.ID));
            Assert.Equal(0, control.Document.ActiveLayer.ShapesCount);
        }

        [Fact]
        public void RestoreSnapshot_GivesTheEditorTheToolboxsSelectAgain()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var domain = MainWindowTests.Get<DomainController>(main, "_controller");
                // A blank 40 × 30 bitmap gives the controller an open image to snapshot.
                Assert.True(domain.LoadScreenCaptureBitmap(new Bitmap(40, 30)));
                MainWindowTests.Get<DocumentControl>(domain, "_docControl").CreateSnapshotForCurrentDoc(new SnapshotInfo());
                // File > Snapshot > Restore snapshot, its one snapshot restored.
                using (MainWindowTests.WhenShown<FormRestoreSnapshot>(restore => restore.DialogResult = DialogResult.OK))
                {
                    Assert.True(domain.RestoreSnapshot());
                }

                // _currentActionInfo holds the editor's current action, which must be Select again
                // after the restore.
                var action = MainWindowTests.Get<ImageActionInfo>(domain.EditController, "_currentActionInfo");
                Assert.Equal(ImageActionType.Select, action.ActionType);
            }
        }

        [Fact]
        public void SaveAsOfANewImage_TitleShowsTheSavedName()
        {
            // "N" formats the Guid as 32 hex digits without hyphens, so each run gets its own
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "saveAs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "newproj.ipdx");
            SystemEnv sysEnv = SystemEnv.GetInstance();
            IFileService fileService = sysEnv.FileService;
            InitEnvrionment env = InitEnvrionment.GetInstance();
            // Paths and settings are prepared before the form is built, which this test does
            // itself.
            env.CheckPaths();
            env.LoadSettings();
            try
            {
                using (var form = new MainForm(null))
                {
                    form.Show();
                    // DoEvents lets the shown form handle its pending messages before the
                    // controller is used.
                    Application.DoEvents();
                    var controller = MainWindowTests.Get<DomainController>(form, "_controller");
                    Assert.True(controller.LoadScreenCaptureBitmap(new Bitmap(40, 30)));
                    // Before the save, the title doesn't carry the file name.
                    Assert.DoesNotContain("newproj", form.Text);

                    // The service is swapped after the form is up, so only the save-as call below
                    // gets the fixed path.
                    sysEnv.FileService = new SaveAsTo(file);
                    Assert.True(controller.SaveFileAs());

                    Assert.True(File.Exists(file));
                    // The title now begins with the saved file name, extension included.
                    Assert.StartsWith("newproj.ipdx", form.Text);
                }
            }
            finally
            {
                // The shared file service is put back and the folder is removed with its contents,
                // even when an assert fails.
                sysEnv.FileService = fileService;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SaveAsCancelled_KeepsTheEditsUnsaved()
        {
            SystemEnv sysEnv = SystemEnv.GetInstance();
            IFileService fileService = sysEnv.FileService;
            try
            {
                using (MainForm main = MainWindowTests.ShowMainForm())
                {
                    var domain = MainWindowTests.Get<DomainController>(main, "_controller");
                    Assert.True(domain.LoadScreenCaptureBitmap(new Bitmap(40, 30)));
                    // The editor is marked dirty by hand so that the flag can be checked after the
                    // cancelled save.
                    domain.EditController.IsDirty = true;

                    // The save-as dialog is cancelled: it gives no file.
                    sysEnv.FileService = new SaveAsTo("");
                    // SaveFileAs reports false, and the dirty flag stays set, so the edits are
                    // still flagged as unsaved.
                    Assert.False(domain.SaveFileAs());
                    Assert.True(domain.EditController.IsDirty);
                }
            }
            finally
            {
                sysEnv.FileService = fileService;
            }
        }

        [Fact]
        public void RotateDialogClosedMidPreview_RotationEndsBeforeItsImageIsReleased()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var domain = MainWindowTests.Get<DomainController>(main, "_controller");
                // A wide image is copied at full size, so a 45 degree preview takes a while.
                Assert.True(domain.LoadScreenCaptureBitmap(new Bitmap(4000, 150)));
                var dialog = new FormRotateImage(MainWindowTests.Get<IPicBox>(domain, "_picBox"));
                dialog.Init(new ImageDisplaySettings());
                dialog.Show();
                Application.DoEvents();
                // The worker thread is taken from the rotate helper before the angle changes, so
                // the test still holds it after the dialog is gone.
                var worker = MainWindowTests.Get<System.Threading.Thread>(
                    MainWindowTests.Get<ImageRotateThread>(dialog, "_rotationThread"), "_thread");

                // The user types an angle and closes the dialog before its preview arrives.
                Find<NumericUpDown>(dialog, "_spinRotation").Value = 45;
                dialog.Dispose();

                // IsAlive is false only if disposing the dialog stopped the thread or waited for
                // it; a thread still rotating would leave it true.
                Assert.False(worker.IsAlive);
            }
        }

        [Fact]
        public void CaptureSizeDialogCancelled_ReportsNoCaptureAndKeepsTheClipboard()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var domain = MainWindowTests.Get<DomainController>(main, "_controller");
                // These capture settings are global; the destination is saved here and set back in
                // finally.
                ScreenCaptureSettings settings = AppEnvironment.GetInstance().AppSettings.ScreenCaptureSettings;
                ScreenCaptureDestination destination = settings.DestinationType;
                settings.DestinationType = ScreenCaptureDestination.Clipboard;
                // Known text on the clipboard shows whether a capture wrote over it.
                Clipboard.SetText("kept");
                try
                {
                    // File > Screen capture > Fixed region, its size dialog cancelled.
                    using (MainWindowTests.WhenShown<FormKnowAboutMessageBox>(box => box.DialogResult = DialogResult.Cancel))
                    using (MainWindowTests.WhenShown<FormCaptureRegionSize>(size => size.DialogResult = DialogResult.Cancel))
                    {
                        // The info box and then the size dialog are both cancelled, and the
                        // capture call returns false.
                        Assert.False(domain.CaptureScreenFixedRegion());
                    }
                    // The clipboard still holds the earlier text, so nothing was captured into it.
                    Assert.Equal("kept", Clipboard.GetText());
                }
                finally
                {
                    settings.DestinationType = destination;
                }
            }
        }

        [Fact]
        public void DelayedCaptureCancelled_KeepsTheRepeatTarget()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var domain = MainWindowTests.Get<DomainController>(main, "_controller");
                AppSettings appSettings = AppEnvironment.GetInstance().AppSettings;
                ScreenCaptureSettings settings = appSettings.ScreenCaptureSettings;
                // The delayed capture type and the repeat operation are both global; they are
                // saved here and restored in finally.
                ScreenCaptureType delayedType = settings.DelayedCapture.CaptureType;
                settings.DelayedCapture.CaptureType = ScreenCaptureType.FixedRegion;
                // The repeat target is a Region capture of (10, 20, 30, 40).
                appSettings.ScreenCaptureOperation.SetData(ScreenCaptureType.Region, new Rectangle(10, 20, 30, 40));
                try
                {
                    // File > Screen capture > Delayed capture of a fixed region, started, its size dialog cancelled.
                    using (MainWindowTests.WhenShown<FormKnowAboutMessageBox>(box => box.DialogResult = DialogResult.Cancel))
                    using (MainWindowTests.WhenShown<FormDelayedScreenCapture>(delay => delay.DialogResult = DialogResult.OK))
                    using (MainWindowTests.WhenShown<FormCaptureRegionSize>(size => size.DialogResult = DialogResult.Cancel))
                    {
                        // The delay dialog is accepted but the fixed region's size dialog is
                        // cancelled, so the call returns false.
                        Assert.False(domain.DelayedCapture());
                    }
                    // Repeat still replays the last capture made, not a delayed one of its region.
                    Assert.Equal(ScreenCaptureType.Region, appSettings.ScreenCaptureOperation.CaptureType);
                }
                finally
                {
                    settings.DelayedCapture.CaptureType = delayedType;
                    // Reset clears the repeat target that was set above.
                    appSettings.ScreenCaptureOperation.Reset();
                }
            }
        }

        [Fact]
        public void MeasurementDialogShowsTheDistanceAndTheArea()
        {
            // The program's settings give the value formatter its precision.
            UnitValueDisplayer.Init(new GeneralSettings(), new UnitSettings());
            // 10 pixels make one unit.
            var scale = new ImageLengthScaleInfo { Enabled = true, DistanceInPixels = 10, DistanceInUnits = 1 };
            // Worked: the polyline runs 90 pixels right and 60 down, 150 pixels in all, which is
            // 15 units at 10 pixels per unit.
            var distance = new ShapeMeasureDistance();
            distance.SetData(new List<PointF> { new PointF(0, 0), new PointF(90, 0), new PointF(90, 60) });
            var area = new ShapeMeasureArea();
            // A 50 × 50 square covers 2500 square pixels; one unit is 10 pixels, so one square
            // unit is 100 square pixels and the area is 25.
            area.SetData(new List<PointF> { new PointF(0, 0), new PointF(50, 0), new PointF(50, 50), new PointF(0, 50) });

            // Both measurers ask for the Area page; the dialog shows the page the shape supports.
            FormShapeMeasurement Show(IShape shape)
            {
                // Each form gets its own unit and general settings, plus the shared scale.
                var form = new FormShapeMeasurement(new LengthUnitSettings(), new GeneralSettings(), scale);
                form.PreferredPage = FormShapeMeasurement.MeasurementPageType.Area;
                form.SetShape(shape);
                form.Show();
                return form;
            }
            string[] Pages(Form form) =>
                Find<TabControl>(form, "_tabMeasurement").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();

            using (FormShapeMeasurement form = Show(distance))
            {
                // The distance shape shows only the length page, even though the Area page was
                // asked for.
                Assert.Equal(new[] { "_tabPageLength" }, Pages(form));
                Label total = Find<Label>(form, "_lblTotalLength");
                Assert.True(total.Visible);
                // Only the figure is checked, not the rest of the label's text.
                Assert.Contains("15", total.Text);
            }
            using (FormShapeMeasurement form = Show(area))
            {
                Assert.Equal(new[] { "_tabPageArea" }, Pages(form));
                TextBox value = Find<TextBox>(form, "_txtArea");
                Assert.True(value.Visible);
                // StartsWith, so digits after 25 and any suffix don't matter.
                Assert.StartsWith("25", value.Text);
            }
        }
    }
}
