using System.Drawing;
using System.IO;
using minoTec.Domain;
using minoTec.Interface;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    /// <summary>
    /// File > Send ftp: the picture it uploads.
    /// </summary>
    public class FtpSendTests
    {
        [Fact]
        public void SendFtp_WithTheOptionsAt50Percent_UploadsThePictureAtHalfItsSize()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var domain = Get<DomainController>(main, "_controller");
                var png = new MemoryStream();
                new Bitmap(40, 30).Save(png, System.Drawing.Imaging.ImageFormat.Png);
                Assert.True(domain.LoadImage(new Bitmap(png), png, "test"));
                var picDoc = Get<IPicDocument>(domain, "_picDoc");
                // The document's export settings as the dialog's Options leave them after 50 % and OK.
                picDoc.ExportImageSettings.ResizeMode = ImageResizeMode.ByPercentage;
                picDoc.ExportImageSettings.ImageZoomFactor = 50;

                using (Bitmap sent = UploadedPicture(domain))
                {
                    Assert.Equal(new Size(20, 15), sent.Size);
                }
            }
        }

        /// <summary>
        /// The picture File > Send ftp uploads as PNG: the dialog set up as that command does,
        /// exporting as its OK does before the upload.
        /// </summary>
        internal static Bitmap UploadedPicture(DomainController domain)
        {
            var ftp = (FormFtpImage)Get<DialogFactory>(domain, "_dialogFactory").FetchDialog("Dialog_FtpImage");
            ftp.Init(Get<IPicBox>(domain, "_picBox"), Get<IPicDocument>(domain, "_picDoc"), new FtpImageData { ImageType = ImageType.Png }, new FtpConnectionInfo());
            var exporter = Get<TempImageExporter>(ftp, "_imageExporter");
            exporter.SetImageType(ImageType.Png);
            Assert.True(exporter.ExportImage(Get<FtpImageData>(ftp, "_data").ImageExportOptions));
            Bitmap sent;
            using (var file = new Bitmap(exporter.TempImageFile))
            {
                sent = new Bitmap(file);
            }
            File.Delete(exporter.TempImageFile);
            return sent;
        }
    }
}
