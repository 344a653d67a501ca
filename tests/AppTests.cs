using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using minoTec.Domain;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The program's start: the main form opens the -Open file into its picture box.
    /// </summary>
    public class AppTests
    {
        [Fact]
        public void MainFormOpensTheCommandLineFileIntoThePictureBox()
        {
            // Relative, as a leading '/' reads as a switch, and not in the temp folder, whose files
            // the controller removes once opened.
            string file = "minoTec-app-test.png";
            using (var bmp = new Bitmap(48, 32))
            {
                bmp.Save(file, ImageFormat.Png);
            }
            CmdLineParametersObject cmdLine = CmdLineParametersObject.GetInstance();
            cmdLine.UpdateParametersWithArguments(new[] { "-Open", file, "-SplashScreen", "False" });
            Assert.False(cmdLine.ShouldShowSplashScreen);

            InitEnvrionment env = InitEnvrionment.GetInstance();
            env.CheckPaths();
            env.LoadSettings();
            using (var form = new MainForm(cmdLine.OpenFileName))
            {
                form.Show();
                Application.DoEvents();
                var picBox = form.Controls.OfType<MainImageControl>().Single().PicBoxControl;
                Assert.True(picBox.HasImageOpened);
                Assert.Equal(new Size(48, 32), picBox.ImageSize);
                Assert.Contains(Path.GetFileName(file), form.Text);
                var file0 = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
                Assert.Contains(file0.DropDownItems.Cast<ToolStripItem>(), item => item.Text == "Open" && item.Available && item.Enabled);
            }
            File.Delete(file);
        }
    }
}
