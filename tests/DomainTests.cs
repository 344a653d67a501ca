/*
 * Checks domain-level services without the full main window: app settings saved to a file and read
 * back, command line parsing, automatic new image file names, command enabling, export folders,
 * Office detection and the update check. The command and FTP tests build a DomainController over
 * HostForm, a minimal window whose error reports throw, so any reported error fails the test. The
 * command line object is a shared instance and the file name creator is used through static calls,
 * so values left by one test can be seen by the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using minoTec.Domain;
using minoTec.Interface;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    public class DomainTests
    {
        #region AppSettings

        [Fact]
        public void AppSettings_SavedToFile_ReadsBackTheSameValues()
        {
            var settings = new AppSettings();
            settings.NewImageSettings.ImageWidth = 1024;
            settings.NewImageSettings.ImageHeight = 300;
            settings.NewImageSettings.DefaultFolder = "pictures";
            // The first argument is the alpha: 0 makes the background fully transparent, which is
            // read back below as IsTransparentBackground.
            settings.NewImageSettings.BackgroundColor.SetColor(0, 10, 20, 30);
            settings.ShapeAsPictureSettings.DefaultImageType = ImageType.Jpeg;

            // GetTempFileName creates an empty file with a unique name, and the finally block
            // deletes it whether or not an assert fails.
            string file = Path.GetTempFileName();
            try
            {
                AppSettingsPersister.SaveSettingsToFile(file, settings);
                var read = new AppSettings();
                AppSettingsPersister.ReadSettingsFromFile(file, read);

                Assert.Equal(1024, read.NewImageSettings.ImageWidth);
                Assert.Equal(300, read.NewImageSettings.ImageHeight);
                Assert.Equal("pictures", read.NewImageSettings.DefaultFolder);
                Assert.True(read.NewImageSettings.IsTransparentBackground);
                Assert.Equal(ImageType.Jpeg, read.ShapeAsPictureSettings.DefaultImageType);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AppSettings_AdvancedImageSizeWithAFraction_ReadsBackTheSameSize()
        {
            var settings = new AppSettings();
            // 8.5 has a fractional part; reading back exactly 8.5 shows that the size isn't
            // rounded to a whole number on the way.
            settings.NewImageSettings.AdvancedSizeSettings.WidthInPageUnit = 8.5;
            settings.NewImageSettings.AdvancedSizeSettings.HeightInPageUnit = 11;

            string file = Path.GetTempFileName();
            try
            {
                AppSettingsPersister.SaveSettingsToFile(file, settings);
                var read = new AppSettings();
                AppSettingsPersister.ReadSettingsFromFile(file, read);

                Assert.Equal(8.5, read.NewImageSettings.AdvancedSizeSettings.WidthInPageUnit);
                Assert.Equal(11, read.NewImageSettings.AdvancedSizeSettings.HeightInPageUnit);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AppSettings_ReadFromBrokenFile_Throws()
        {
            string file = Path.GetTempFileName();
            try
            {
                // An opening root tag with no closing tag isn't well-formed XML.
                File.WriteAllText(file, "<AppSettings>");
                // ThrowsAny accepts any exception type, derived ones included.
                Assert.ThrowsAny<Exception>(() => AppSettingsPersister.ReadSettingsFromFile(file, new AppSettings()));
            }
            finally
            {
                File.Delete(file);
            }
        }

        #endregion

        #region Command line

        [Fact]
        public void CommandLine_SwitchesAreParsed_AndABareArgumentIsTheFileToOpen()
        {
            // One shared instance; each call below parses its arguments into it again.
            var cmd = CmdLineParametersObject.GetInstance();

            // "-Open" takes the next argument as the file to open, and "-SplashScreen False" turns
            // the splash screen off.
            cmd.UpdateParametersWithArguments(new[] { "-Open", "a.png", "-SplashScreen", "False" });
            Assert.True(cmd.HasOpenFileCommand);
            Assert.Equal("a.png", cmd.OpenFileName);
            Assert.False(cmd.ShouldShowSplashScreen);

            // A lone argument without a switch is the file to open. The splash flag is back to
            // true, so a switch from the call before doesn't carry over.
            cmd.UpdateParametersWithArguments(new[] { "b.png" });
            Assert.Equal("b.png", cmd.OpenFileName);
            Assert.True(cmd.ShouldShowSplashScreen);

            // With no arguments at all, there is no open command.
            cmd.UpdateParametersWithArguments(new string[0]);
            Assert.False(cmd.HasOpenFileCommand);
        }

        #endregion

        #region New image file names

        [Fact]
        public void NewImageFileName_IsPrefixAutoNumberAndExtension_CountingUp()
        {
            var format = new ImageFileNameFormat();
            format.Prefix = "Shot";
            format.AutoFileNameType = AutoFileNameType.AutoNumber;
            format.NumberWithLeadingZeros = true;
            // Three digits with leading zeros: 0 becomes "000".
            format.AutoNumberDigits = 3;
            format.ImageType = ImageType.Png;

            Assert.Equal("Shot000.png", NewImageFileNameCreator.ConstructImageFileName(format));
            // Each call takes the next number, so two calls in a row give 000 and 001.
            Assert.Equal("Shot001.png", NewImageFileNameCreator.ConstructImageFileName(format));
        }

        [Fact]
        public void NewImageFileName_GoesIntoTheDefaultFolder_UntilAFileIsSavedElsewhere()
        {
            var newImage = new NewImageSettings();
            // Init is given the settings object; later changes to its DefaultFolder are picked up
            // by CheckNewImageDefaultFolderChange.
            NewImageFileNameCreator.Init(newImage, new ScreenCaptureSettings());
            // A changed default folder drops the folder of a save made before (by another test too).
            newImage.DefaultFolder = Path.Combine(Path.GetTempPath(), "defaultFolder");
            NewImageFileNameCreator.CheckNewImageDefaultFolderChange();

            // With no save since the folder change, new names go into the default folder.
            Assert.Equal(newImage.DefaultFolder, Path.GetDirectoryName(NewImageFileNameCreator.GenerateNewFileName()));

            string other = Path.Combine(Path.GetTempPath(), "other");
            // A recorded saved file makes its folder the place for new names.
            NewImageFileNameCreator.UpdateCurrentNewFileFolder(Path.Combine(other, "x.png"));
            Assert.Equal(other, Path.GetDirectoryName(NewImageFileNameCreator.GenerateNewFileName()));

            newImage.DefaultFolder = Path.Combine(Path.GetTempPath(), "changed");
            // A fresh change of the default folder wins over the saved file's folder again.
            NewImageFileNameCreator.CheckNewImageDefaultFolderChange();
            Assert.Equal(newImage.DefaultFolder, Path.GetDirectoryName(NewImageFileNameCreator.GenerateNewFileName()));
        }

        #endregion

        #region Command enabling

        /// <summary>
        /// The smallest owner a DomainController accepts: a form with the five main controls.
        /// </summary>
        private class HostForm : Form, IMainForm
        {
            /// <summary>
            /// Each main control is a public field so the test can pass it to the DomainController.
            /// </summary>
            public readonly MainImageControl Image = new MainImageControl();
            public readonly MainToolbarControl Toolbar = new MainToolbarControl();
            public readonly MainToolboxControl Toolbox = new MainToolboxControl();
            public readonly MainPropertyControl Property = new MainPropertyControl();
            public readonly MainStatusBarControl StatusBar = new MainStatusBarControl();

            public HostForm()
            {
                Controls.AddRange(new Control[] { Image, Toolbar, Toolbox, Property, StatusBar });
            }

            /// <summary>
            /// Any exception the controller shows is rethrown, so the test fails at that point.
            /// </summary>
            public void ShowException(Exception ex) { throw ex; }
            /// <summary>
            /// Error messages become exceptions for the same reason.
            /// </summary>
            public void ShowErrorMessage(string msg) { throw new Exception(msg); }
            /// <summary>
            /// Notifications, layout requests and the loading signal are accepted and ignored.
            /// </summary>
            public void ShowNotifyBalloon(string msg, ToolTipIcon iconType) { }
            public void ShowInfoBalloon(string msg) { }
            public void ApplyLayoutToMainWindow() { }
            public void OnLoadingCompleted() { }
        }

        [Fact]
        public void Commands_FollowTheOpenImage_AndOfficeSendsStayOffWithoutOffice()
        {
            using (var form = new HostForm())
            using (var domain = new DomainController(form, form.Image, form.Toolbar, form.Toolbox, form.Property, form.StatusBar))
            {
                // InitUIControls comes first; UpdateControlStatus then sets the commands' enabled
                // state for a controller with no image.
                domain.InitUIControls();
                domain.UpdateControlStatus();
                // The command table is fetched once, and the asserts after the image loads rely on
                // the same entries being updated.
                var commands = domain.GetCommands();
                Assert.True(commands[UICommandID.FileNew].IsEnabled);
                Assert.False(commands[UICommandID.FileSave].IsEnabled);
                Assert.False(commands[UICommandID.ImageInfo].IsEnabled);

                var png = new MemoryStream();
                new Bitmap(40, 30).Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // Both the decoded bitmap and the PNG stream it was read from are passed in, with
                // "test" as the name.
                Assert.True(domain.LoadImage(new Bitmap(png), png, "test"));
                domain.UpdateControlStatus();
                Assert.True(commands[UICommandID.FileClose].IsEnabled);
                // A new, never saved image can be saved unchanged, but has no file to describe.
                Assert.True(commands[UICommandID.FileSave].IsEnabled);
                Assert.False(commands[UICommandID.ImageInfo].IsEnabled);
                Assert.False(commands[UICommandID.EditUndo].IsEnabled);
                // The Word send follows whatever Office detection reports on this machine, so the
                // assert holds with or without Word.
                Assert.Equal(OfficeHelper.IsWordAvailable, commands[UICommandID.FileSendWord].IsEnabled);
            }
        }

        [Fact]
        public void SendFtp_AfterAHorizontalFlip_ExportsTheFlippedPicture()
        {
            using (var form = new HostForm())
            using (var domain = new DomainController(form, form.Image, form.Toolbar, form.Toolbox, form.Property, form.StatusBar))
            {
                domain.InitUIControls();
                var picture = new Bitmap(40, 30);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.Red);
                    // The left half is red and the right half (x 20 to 39) is blue.
                    g.FillRectangle(Brushes.Blue, 20, 0, 20, 30);
                }
                var png = new MemoryStream();
                picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                Assert.True(domain.LoadImage(new Bitmap(png), png, "test"));
                // After a horizontal flip, the blue half is on the left.
                Assert.True(domain.FlipImageHorizontally());

                // UploadedPicture gives the picture the FTP send exported; its pixel (0, 0) must
                // be blue, so the export carries the flipped image.
                using (Bitmap sent = FtpSendTests.UploadedPicture(domain))
                {
                    Assert.Equal(Color.Blue.ToArgb(), sent.GetPixel(0, 0).ToArgb());
                }
            }
        }

        #endregion

        #region Office

        [Fact]
        public void Office_WithoutCom_IsReportedAbsent()
        {
            // Under Mono no Office program is registered, so the send commands stay disabled.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Assert.False(OfficeHelper.IsWordAvailable);
                Assert.False(OfficeHelper.IsOutlookAvailable);
            }
        }

        #endregion

        #region Export folder

        [Fact]
        public void ExportFolder_NewImageWithBareName_IsMyPictures()
        {
            var manager = new ImageProjectManager(new CommonExportImageSettings());
            // true marks the image as new and not yet saved, and the bare name has no folder.
            manager.SetImageFile("Image4.ipdx", true);   // a new image before it is saved
            // With no folder in the name, the export folder is the user's My Pictures folder.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), manager.ActualExportImageFolder);
        }

        #endregion

        #region Updates

        /// <summary>
        /// Records each web request made to the vendor site and refuses it, as a site that
        /// can't be reached does.
        /// </summary>
        private class VendorSiteRequests : IWebRequestCreate
        {
            /// <summary>
            /// Every URI requested, in order.
            /// </summary>
            public readonly List<Uri> Asked = new List<Uri>();

            public WebRequest Create(Uri uri)
            {
                Asked.Add(uri);
                // Throwing WebException from Create makes each request fail as a network failure
                // would.
                throw new WebException("The vendor site can't be reached here.");
            }
        }

        [Fact]
        public void CheckUpdates_AsksTheVendorSiteForTheUpdatesFileOverHttps()
        {
            // CheckPaths prepares the program's folders before the checker runs.
            InitEnvrionment.GetInstance().CheckPaths();
            var site = new VendorSiteRequests();
            // RegisterPrefix routes WebRequest.Create for URIs under these prefixes to site; both
            // schemes are registered so that a request over either one is recorded.
            WebRequest.RegisterPrefix("http://www.vendor.example/", site);
            WebRequest.RegisterPrefix("https://www.vendor.example/", site);

            // With its request refused, CheckForUpdates returns false.
            Assert.False(new UpdatesChecker(null).CheckForUpdates());
            // Single also checks that exactly one request was made, and the expected URI uses
            // https.
            Assert.Equal(new Uri("https://www.vendor.example/SoftwareUpdates.xml"), site.Asked.Single());
        }

        #endregion
    }
}
