using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// Shows facts about the current image: its file, size in pixels, resolution, printed size,
    /// canvas size and pixel format.
    /// </summary>
    internal class FormImageInfo : Form
    {
        #region private members

        private ListView _listInfo;
        private Button _btnClose;

        #endregion

        #region constructors

        public FormImageInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Fills the list from the image (may be null), its file (may be empty) and the canvas.
        /// </summary>
        public void Init(Bitmap img, string imageFile, Size canvasSize)
        {
            _listInfo.Items.Clear();

            if (!string.IsNullOrEmpty(imageFile))
            {
                AddItem("File", imageFile);
                if (File.Exists(imageFile))
                {
                    AddItem("File size", string.Format("{0:N0} bytes", new FileInfo(imageFile).Length));
                }
            }

            if (img != null)
            {
                AddItem(Resources.FormImageInfo_ImageSize, string.Format("{0} x {1}", img.Width, img.Height));
                AddItem("Resolution", string.Format("{0:0.##} x {1:0.##} DPI", img.HorizontalResolution, img.VerticalResolution));
                // The printed size follows from the pixels and the resolution.
                double widthInch = img.HorizontalResolution > 0 ? img.Width / img.HorizontalResolution : 0;
                double heightInch = img.VerticalResolution > 0 ? img.Height / img.VerticalResolution : 0;
                AddItem(Resources.FormImageInfo_PrintSize, string.Format("{0:0.##} x {1:0.##} in ({2:0.#} x {3:0.#} cm)",
                    widthInch, heightInch, widthInch * 2.54, heightInch * 2.54));
                AddItem("Pixel format", img.PixelFormat.ToString());
            }

            AddItem("Canvas size", string.Format("{0} x {1}", canvasSize.Width, canvasSize.Height));
        }

        #endregion

        #region private methods

        private void AddItem(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            _listInfo.Items.Add(item);
        }

        private void InitializeComponent()
        {
            _listInfo = new ListView();
            _btnClose = new Button();
            Panel bottom = new Panel();

            SuspendLayout();

            _listInfo.Dock = DockStyle.Fill;
            _listInfo.View = View.Details;
            _listInfo.FullRowSelect = true;
            _listInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            _listInfo.Columns.Add(Resources.FormImageInfo_ColName, 120);
            _listInfo.Columns.Add(Resources.FormImageInfo_ColValue, 260);

            _btnClose.Text = "Close";
            _btnClose.DialogResult = DialogResult.Cancel;
            _btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnClose.Location = new Point(300, 6);
            bottom.Dock = DockStyle.Bottom;
            // The panel has the form's width before the button is placed, so the button keeps
            // its place at the bottom right when the panel docks.
            bottom.Size = new Size(390, 36);
            bottom.Controls.Add(_btnClose);

            Controls.Add(_listInfo);
            Controls.Add(bottom);
            AcceptButton = _btnClose;
            CancelButton = _btnClose;
            ClientSize = new Size(390, 260);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FormImageInfo";
            Text = "Image Information";
            ResumeLayout(false);
        }

        #endregion
    }
}
