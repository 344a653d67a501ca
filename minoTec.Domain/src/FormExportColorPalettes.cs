/*
 * Lets the user tick colour palettes and writes the ticked ones to a colours file. SetData fills
 * the palette list and the checked list in the same order, so a checked row index is also an index
 * into the palette list. The export handler relies on that when it gathers the ticked palettes
 * into a fresh ColorPalettes and hands it to the persister. The path comes from the file service,
 * and the dialog closes with OK only after the save returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Exports the custom colour palettes the user ticks to a colours file.
    /// </summary>
    internal class FormExportColorPalettes : Form
    {
        #region private members

        private IFileService _fileService;
        /// <summary>
        /// Kept parallel to the checked list's items: entry i is the palette shown at row i.
        /// </summary>
        private List<MyColorPalette> _palettes = new List<MyColorPalette>();
        private CheckedListBox _listPalettes;
        private Button _btnExport;

        #endregion

        #region constructors

        public FormExportColorPalettes(IFileService fileService)
        {
            _fileService = fileService;
            InitializeComponent();
        }

        #endregion

        #region public methods

        /// <summary>
        /// The palettes offered, all ticked at first.
        /// </summary>
        public void SetData(List<MyColorPalette> palettes)
        {
            // Both lists are cleared together so their indices stay aligned; a null argument
            // leaves the dialog empty.
            _palettes.Clear();
            _listPalettes.Items.Clear();
            if (palettes != null)
            {
                foreach (MyColorPalette palette in palettes)
                {
                    _palettes.Add(palette);
                    // Every row starts ticked. Duplicate names do no harm, since rows map to
                    // palettes by index, not by name.
                    _listPalettes.Items.Add(palette.Name, true);
                }
            }
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _listPalettes = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            _btnExport = new Button { Text = "Export...", AutoSize = true };
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };

            SuspendLayout();

            _btnExport.Click += _btnExport_Click;
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(_btnExport);

            Controls.Add(_listPalettes);
            Controls.Add(buttons);
            CancelButton = btnClose;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 320);
            Name = "FormExportColorPalettes";
            Text = "Export Color Palettes";
            ResumeLayout(false);
        }

        /// <summary>
        /// Writes the ticked palettes (without the default one) to the file the user names, then
        /// closes.
        /// </summary>
        private void _btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing ticked, an error is shown and no file dialog opens.
                if (_listPalettes.CheckedIndices.Count <= 0)
                {
                    UtilMsgBox.ShowErrorMsg(Properties.Resources.FormExportColorPalettes_ErrNoPalettes);
                    return;
                }

                string file = _fileService.ChooseSaveColorsFile(string.Empty);
                // A null or empty path means the save dialog was cancelled, and the form stays
                // open.
                if (string.IsNullOrEmpty(file))
                {
                    return;
                }

                ColorPalettes palettes = new ColorPalettes();
                // Emptied first, so only the ticked palettes are saved.
                palettes.Clear();
                foreach (int index in _listPalettes.CheckedIndices)
                {
                    // Checked indices come in ascending order; with rows 0 and 2 ticked, the first
                    // and third palettes passed to SetData are added in that order.
                    palettes.AddPalette(_palettes[index]);
                }
                ColorPalettesPersister.SaveDataToFile(file, palettes, false);

                // Reached only if the save did not throw; a failure goes to the catch, is shown by
                // LogHelper and leaves the form open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion
    }
}
