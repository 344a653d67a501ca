/*
 * Each test gets a fresh, empty temporary settings folder. The constructor points the data path at
 * it and clears the environment singleton by reflection, and Dispose puts both back and deletes
 * the folder. Start disposes whatever environment is current and loads settings the way the
 * program does. A second Start in the same test therefore reads back only what the first one
 * saved. The tests check what a first start provides (editor units, gradients, default hotkeys)
 * and that added special characters, gradients, dashes and watermarks survive a save and a
 * restart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// A first start: the program's settings read from an empty settings folder of each test's
    /// own, then a restart on that folder.
    /// </summary>
    public class FirstStartTests : IDisposable
    {
        /// <summary>
        /// The singleton's private static field. Writing null to it makes the next GetInstance
        /// build a new environment, which is how the constructor and Start force a fresh read of
        /// the folder.
        /// </summary>
        private static readonly FieldInfo s_instance = typeof(AppEnvironment).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// The "N" Guid gives each test instance its own folder, so no test sees settings files
        /// another one wrote.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "minoTec-first-start-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the data path from
        /// before the constructor changes it.
        /// </summary>
        private readonly string _dataPath = UtilPath.DataPath;
        /// <summary>
        /// Likewise captured before the constructor clears the field, so Dispose can hand the
        /// earlier environment back untouched.
        /// </summary>
        private readonly object _previous = s_instance.GetValue(null);

        public FirstStartTests()
        {
            // The folder is created empty, so the settings load finds nothing saved.
            Directory.CreateDirectory(_folder);
            UtilPath.SetDataPath(_folder);
            s_instance.SetValue(null, null);
        }

        public void Dispose()
        {
            End();
            // End has already disposed the test's own environment; only after that is the earlier
            // instance restored, so that one is never disposed here.
            s_instance.SetValue(null, _previous);
            UtilPath.SetDataPath(_dataPath);
            // The recursive delete also removes whatever SaveSettings and the watermark sample
            // wrote into the folder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Starts as Program.Main does: a new environment reads the settings folder.
        /// </summary>
        private static AppEnvironment Start()
        {
            // Clearing the cached instance before LoadSettings means the AppEnvironment returned
            // is a new one built from the folder's current contents.
            End();
            InitEnvrionment.GetInstance().LoadSettings();
            return AppEnvironment.GetInstance();
        }

        /// <summary>
        /// Ends the environment this test started, if any.
        /// </summary>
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
        public void UnitsAndSpecialCharacters_OfTheFirstStart_AreTheEditorsAndAreKept()
        {
            AppEnvironment env = Start();
            // Define scale offers the editor's units: 100 px = 5 cm needs centimetres there.
            Assert.True(env.GetSettingsForEditor().UnitSettings.LengthUnits.UnitExists("Centimeter"));

            env.SpecialCharSymbols.AddItem(new SpecialCharSymbol('\u0416', "Zhe"));
            env.SaveSettings();

            Assert.True(Start().SpecialCharSymbols.FindByName("Zhe") >= 0);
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
        public void Gradients_AfterReset_AreTheSystemOnes()
        {
            AppEnvironment env = Start();
            env.AppSettings.GradientItems.Add(new GradientGalleryItem { Name = "Added" });

            env.Reset();

            // The names are compared in order, so after Reset the added "Added" item must be gone
            // and the system list restored exactly.
            Assert.Equal(SystemGradients.GetSystemGradients().Select(item => item.Name), env.Gradients.Select(item => item.Name));
        }

        [Fact]
        public void Dash_AddedOnTheFirstStart_IsSavedAndListedOnTheNextStart()
        {
            AppEnvironment env = Start();
            // Tools > Dash, Add, OK hands the dialog's list to the environment's dashes.
            env.DashCollections.UpdateWithData(new List<DashDef> { new DashDef("12 4 3 4", 0) });
            env.SaveSettings();

            // The pattern string must come back verbatim from the saved settings.
            Assert.Contains(Start().DashCollections, item => item.Pattern == "12 4 3 4");
        }

        [Fact]
        public void GlobalHotkeys_OfTheFirstStart_AreTheDefaults()
        {
            HotkeySettings hotkeys = Start().AppSettings.ScreenCaptureSettings.GlobalHotkeys;

            HotkeySettings defaults = GlobalHotkeyHelper.GetDefaultHotkeysCopy();
            // An empty default set would let Assert.All pass with nothing checked, so this is
            // asserted first.
            Assert.NotEqual(0, defaults.Count);
            Assert.All(defaults, item => Assert.True(hotkeys.ContainItem(item.GlobalHotkeyType)));
        }

        [Fact]
        public void WatermarkAddedInWatermarkManagement_IsThereAfterARestart()
        {
            AppEnvironment env = Start();
            using (var bmp = new Bitmap(40, 30))
            {
                bmp.Save(Path.Combine(_folder, "WatermarkSample.png"), ImageFormat.Png);
            }

            int count;
            using (var form = new MainForm(null))
            {
                form.Show();
                // Messages are pumped until the environment reports every setting loaded, so the
                // count read next is the loaded one.
                while (!env.AllSettingsLoaded)
                {
                    Application.DoEvents();
                }
                // The first-start count is taken as the baseline, so the test does not depend on
                // how many watermarks a first start ships.
                count = env.Watermarks.Count;

                var controller = MainWindowTests.Get<DomainController>(form, "_controller");
                // The user in the dialog: Add, then OK.
                using (MainWindowTests.WhenShown<FormManageWatermarks>(dialog =>
                {
                    ((ToolStrip)dialog.Controls.Find("_toolStrip", true).Single()).Items["_btnAdd"].PerformClick();
                    ((Button)dialog.Controls.Find("_btnOK", true).Single()).PerformClick();
                }))
                {
                    Assert.True(controller.DoAction(UICommandID.ToolWatermarkManagement));
                }
                Assert.Equal(count + 1, env.Watermarks.Count);
            }

            AppEnvironment restarted = Start();
            // The restarted environment is asked to load its watermarks explicitly before they are
            // counted.
            restarted.LoadWatermarks(new SeriesErrorHandler());
            Assert.Equal(count + 1, restarted.Watermarks.Count);
        }
    }
}
