using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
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

        [Fact]
        public void SendFtp_CancelDuringTheUploadAnsweredNo_AsksOnceAndTheUploadGoesOn()
        {
            using (var ftp = new FormFtpImage())
            {
                ftp.Show();
                // An upload is running when the user clicks Cancel.
                var uploader = Get<ThreadFtpUploader>(ftp, "_ftpUploader");
                FieldInfo running = typeof(ThreadFtpUploader).GetField("_running", BindingFlags.NonPublic | BindingFlags.Instance);
                running.SetValue(uploader, true);
                Get<Button>(ftp, "_btnCancel").PerformClick();

                int asked = 0;
                using (var answerNo = new Timer { Interval = 50 })
                {
                    answerNo.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null).ToList())
                        {
                            asked++;
                            box.DialogResult = DialogResult.No;
                        }
                    };
                    answerNo.Start();
                    // The upload thread asks before each of the next two blocks.
                    Task<bool> polls = Task.Run(() => ftp.CanContinue() && ftp.CanContinue());
                    while (!polls.IsCompleted)
                    {
                        Application.DoEvents();
                    }
                    Assert.True(polls.Result);
                }
                running.SetValue(uploader, false);
                Assert.Equal(1, asked);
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
