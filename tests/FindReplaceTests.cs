/*
 * Drives the Find, Replace and Find in files dialogs against a real MainForm. Open writes a
 * 200×200 PNG, opens it, adds text shapes through the EditController and returns the
 * FindReplaceController, read from private fields by reflection. The dialogs are then worked by
 * setting text on their private controls and calling PerformClick. A timer running beside them
 * closes any message box and keeps its text in _message, so a "not found" report can be checked.
 * The tests read results back as shape texts, through Texts or LeafTexts, and check undo through
 * the DomainController.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Document;
using minoTec.Domain;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    /// <summary>
    /// Text and effects > Find, Replace and Find in files: their dialogs worked on the main form's
    /// document through the domain's FindReplaceController, as the menu commands open them.
    /// </summary>
    public class FindReplaceTests : IDisposable
    {
        #region helpers
        // Not in the temp folder, whose pictures the controller removes once opened.
        private readonly string _dir = Path.GetFullPath("findTests" + Guid.NewGuid().ToString("N"));
        private MainForm _main;
        private DomainController _domain;
        private EditController _editor;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread while messages are pumped, including inside
        /// a message box's own loop. So it can close a box that would otherwise block the click
        /// that opened it.
        /// </summary>
        private readonly Timer _msgBoxCloser = new Timer { Interval = 100 };
        private string _message;

        /// <summary>Closes each message box (a form under Mono) and keeps its text.</summary>
        public FindReplaceTests()
        {
            Directory.CreateDirectory(_dir);
            _msgBoxCloser.Tick += (s, e) =>
            {
                // Message boxes are recognised by a private msgbox_text field on their type.
                // ToList copies the matches first, because closing a form changes OpenForms while
                // it is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null).ToList())
                {
                    _message = Get<string>(box, "msgbox_text");
                    box.Close();
                }
            };
            _msgBoxCloser.Start();
        }

        public void Dispose()
        {
            // The timer goes first, so no tick runs against a form being disposed.
            _msgBoxCloser.Dispose();
            _main?.Dispose();
            // Recursive, as the folder also holds the saved data files and their copies.
            Directory.Delete(_dir, true);
        }

        /// <summary>Opens a picture in the main form and writes one text shape a line, the last selected.</summary>
        private FindReplaceController Open(params string[] texts)
        {
            string file = Path.Combine(_dir, "a.png");
            using (var bmp = new Bitmap(200, 200)) { bmp.Save(file, ImageFormat.Png); }
            InitEnvrionment env = InitEnvrionment.GetInstance();
            env.CheckPaths();
            env.LoadSettings();
            _main = new MainForm(file);
            _main.Show();
            Application.DoEvents();
            _domain = Get<DomainController>(_main, "_controller");
            _editor = (EditController)_domain.EditController;
            for (int i = 0; i < texts.Length; i++)
            {
                // The shapes are placed 50 pixels apart down the picture, at y = 10, 60 and 110
                // for three texts.
                _editor.CreateTextShape(texts[i], 10, 10 + 50 * i);
            }
            return Get<FindReplaceController>(_domain, "_findReplaceController");
        }

        /// <summary>
        /// Normal order is bottom first, which here is the order the shapes were created.
        /// </summary>
        private string[] Texts() =>
            Get<DocumentControl>(_domain, "_docControl").Document.GetActiveLayerShapesInNormalOrder().Select(s => s.BlockText.Text).ToArray();

        /// <summary>The texts of the text shapes, those inside groups too, in alphabetical order.</summary>
        private string[] LeafTexts()
        {
            var texts = new System.Collections.Generic.List<string>();
            // Sorting makes the result independent of where grouping moves the shapes in the
            // layer.
            ShapeTraverse.ProcessShapes(Get<DocumentControl>(_domain, "_docControl").Document.GetActiveLayerShapesInNormalOrder(), s => texts.Add(s.BlockText.Text));
            return texts.OrderBy(t => t).ToArray();
        }

        private static void Write(Form form, string control, string text) => Get<Control>(form, control).Text = text;

        private static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();
        #endregion

        [Fact]
        public void FindNext_SelectsTheNextShapeHoldingTheText_RoundTheDocument()
        {
            var proxy = Open("alpha beta", "gamma", "Beta");
            using (var find = new FormFindText(proxy, SearchDialogMode.Search))
            {
                find.Show();
                Write(find, "_cboxSearchText", "beta");
                // "Beta", the last shape, is selected, and matching ignores case at first. The
                // search wraps round to "alpha beta", and the next click finds "Beta".
                Click(find, "_btnFindNext");
                Assert.Equal("alpha beta", _editor.CurrentShape.BlockText.Text);
                Click(find, "_btnFindNext");
                Assert.Equal("Beta", _editor.CurrentShape.BlockText.Text);

                Get<CheckBox>(find, "_cboxMatchCase").Checked = true;
                // With case matched, "Beta" no longer matches, so the search goes round to "alpha
                // beta" again.
                Click(find, "_btnFindNext");
                Assert.Equal("alpha beta", _editor.CurrentShape.BlockText.Text);

                // A word that no shape holds, whole, is reported and leaves the selection as it was.
                Get<CheckBox>(find, "_cboxMatchWholeWord").Checked = true;
                Write(find, "_cboxSearchText", "alph");
                Click(find, "_btnFindNext");
                Assert.Equal("The text \"alph\" was not found.", _message);
                Assert.Equal("alpha beta", _editor.CurrentShape.BlockText.Text);
            }
        }

        [Fact]
        public void Replace_ChangesTheMatchingText_AndUndoBringsItBack()
        {
            var proxy = Open("alpha beta", "gamma", "Beta");
            using (var replace = new FormFindText(proxy, SearchDialogMode.Replace))
            {
                replace.Show();
                Write(replace, "_cboxSearchText", "beta");
                Write(replace, "_cboxReplaceWith", "delta");
                // The first replace changes the selected match, "Beta", and the second moves on to
                // "alpha beta".
                Click(replace, "_btnReplace");
                Assert.Equal(new[] { "alpha beta", "gamma", "delta" }, Texts());
                Click(replace, "_btnReplace");
                Assert.Equal(new[] { "alpha delta", "gamma", "delta" }, Texts());
            }

            // Each replace is its own undo step, so two undos restore the texts in reverse order.
            _domain.UndoEdit();
            Assert.Equal(new[] { "alpha beta", "gamma", "delta" }, Texts());
            _domain.UndoEdit();
            Assert.Equal(new[] { "alpha beta", "gamma", "Beta" }, Texts());
        }

        [Fact]
        public void Replace_InATwoShapeSelectionAndInAGroup_ChangesOnlyTheTextHoldingTheMatch()
        {
            var proxy = Open("gamma", "alpha delta");
            _editor.SelectAll();
            using (var replace = new FormFindText(proxy, SearchDialogMode.Replace))
            {
                replace.Show();
                void Replace(string text, string with)
                {
                    Write(replace, "_cboxSearchText", text);
                    Write(replace, "_cboxReplaceWith", with);
                    Click(replace, "_btnReplace");
                }
                // Only "alpha delta" of the two selected shapes holds the text, so "gamma" is left
                // as it was.
                Replace("delta", "beta");
                Assert.Equal(new[] { "alpha beta", "gamma" }, LeafTexts());
                _domain.UndoEdit();
                Assert.Equal(new[] { "alpha delta", "gamma" }, LeafTexts());

                _editor.SelectAll();
                // Once grouped, the replace must reach the text inside the group.
                _editor.GroupSelectedShapes();
                Replace("gamma", "omega");
                Assert.Equal(new[] { "alpha delta", "omega" }, LeafTexts());
            }

            // Undo restores the grouped text and leaves the group itself as the current shape.
            _domain.UndoEdit();
            Assert.Equal(new[] { "alpha delta", "gamma" }, LeafTexts());
            Assert.IsType<ShapeGroup>(_editor.CurrentShape);
        }

        [Fact]
        public void FindInFiles_ListsTheSavedFilesWhoseShapesHoldTheText()
        {
            var proxy = Open("alpha beta");
            // Saving writes a_data.xml beside a.png, and the copies make b a saved file holding
            // "alpha beta". The second save gives a "gamma" instead, so only b still holds "beta".
            Assert.True(_domain.SaveFile());
            File.Copy(Path.Combine(_dir, "a.png"), Path.Combine(_dir, "b.png"));
            File.Copy(Path.Combine(_dir, "a_data.xml"), Path.Combine(_dir, "b_data.xml"));
            _editor.SetTextForCurrentShape("gamma");
            Assert.True(_domain.SaveFile());

            var factory = Get<IDialogFactory>(_domain, "_dialogFactory");
            // The factory makes a new dialog, and Init hands it the controller before it is shown.
            using (var find = (FormFindTextInFiles)factory.CreateNewDialog("Dialog_FindTextInFiles"))
            {
                find.Init(proxy);
                find.Show();
                Write(find, "_cboxSearchText", "beta");
                Write(find, "_txtFolder", _dir);
                Click(find, "_btnStartFinding");
                Assert.Equal(new[] { Path.Combine(_dir, "b.png") }, Get<ListBox>(find, "_lstBoxResult").Items.Cast<string>());
            }
        }
    }
}
