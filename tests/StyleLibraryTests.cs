using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The style libraries: gradients kept from a first start, and a line style's name as typed.
    /// </summary>
    public class StyleLibraryTests : IDisposable
    {
        private static readonly FieldInfo s_instance = typeof(AppEnvironment).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "minoTec-style-library-" + Guid.NewGuid().ToString("N"));
        private readonly string _dataPath = UtilPath.DataPath;
        private readonly object _previous = s_instance.GetValue(null);

        public StyleLibraryTests()
        {
            Directory.CreateDirectory(_folder);
            UtilPath.SetDataPath(_folder);
            s_instance.SetValue(null, null);
        }

        public void Dispose()
        {
            End();
            s_instance.SetValue(null, _previous);
            UtilPath.SetDataPath(_dataPath);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Starts as Program.Main does: a new environment reads the settings folder.
        /// </summary>
        private static AppEnvironment Start()
        {
            End();
            InitEnvrionment.GetInstance().LoadSettings();
            return AppEnvironment.GetInstance();
        }

        private static void End()
        {
            var current = (AppEnvironment)s_instance.GetValue(null);
            if (current != null)
            {
                current.Dispose();
                s_instance.SetValue(null, null);
            }
        }

        [Fact]
        public void Gradients_OfTheFirstStart_AreTheSettingsAndAreKept()
        {
            AppEnvironment env = Start();
            // Tools > Gradients edits the settings' list; the galleries show env.Gradients.
            Assert.NotEqual(0, env.Gradients.Count);
            Assert.Equal(env.Gradients.Count, env.AppSettings.GradientItems.Count);

            env.AppSettings.GradientItems.Add(new GradientGalleryItem { Name = "Added" });
            Assert.True(env.Gradients.FindByName("Added") >= 0);
            env.SaveSettings();

            Assert.True(Start().Gradients.FindByName("Added") >= 0);
        }

        [Fact]
        public void LineStyleName_TypedWithASpace_KeepsTheSpace()
        {
            // The marker fill offers the galleries' gradients, which the main form hands over.
            SystemEnv sysEnv = SystemEnv.GetInstance();
            IGradientCollections gradients = sysEnv.Gradients;
            sysEnv.Gradients = new GradientCollections();
            try
            {
                using (var form = new FormEditLineStyle(null))
                {
                    form.SetData(new LineStyleGalleryItem());
                    form.Show();
                    var box = (TextBox)typeof(FormEditLineStyle).GetField("_txtName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                    // Typed at the end, a key at a time: the space stays for the next key.
                    box.Text = "My ";
                    box.Text += "style";

                    Assert.Equal("My style", box.Text);
                }
            }
            finally
            {
                sysEnv.Gradients = gradients;
            }
        }
    }
}
