/*
 * Builds a single horizontal toolbar of image buttons, separators and a zoom combo box, and ties
 * each button to a UICommandID through a ToolbarButtonsController. The constructor lays out the
 * strip and installs a custom renderer, but the buttons are tied to no command until Init supplies
 * the domain controller, picture box and command manager and then registers every button. Reset
 * clears the one toggling button, the format painter, back to unchecked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class MainToolbarControl : UserControl
    {
        private IPicBox _picBox = null;
        private AppCommandManager _cmdManager = null;
        /// <summary>
        /// Stays null until Init runs, so InitButtons and anything else that uses it need Init to
        /// have been called first.
        /// </summary>
        private ToolbarButtonsController _btnController = null;
        private IDomainController _domainController;

        private IContainer components = null;
        private ToolStrip _toolStripMain;
        private ToolStripButton _toolButtonNew;
        private ToolStripButton _toolButtonOpen;
        private ToolStripButton _toolButtonSave;
        private ToolStripButton _toolButtonPrint;
        private ToolStripSeparator _toolButtonSep0;
        private ToolStripButton _toolButtonCut;
        private ToolStripButton _toolButtonCopy;
        private ToolStripButton _toolButtonPaste;
        private ToolStripSeparator _toolButtonSep1;
        private ToolStripButton _toolButtonUndo;
        private ToolStripButton _toolButtonRedo;
        private ToolStripSeparator _toolButtonSep2;
        private ToolStripButton _toolButtonProperties;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton _toolButtonZoomOut;
        /// <summary>
        /// Not registered through AddItem; it goes straight to the ToolbarButtonsController
        /// constructor together with the domain controller and picture box.
        /// </summary>
        private ToolStripComboBox _toolComboZoom;
        private ToolStripButton _toolButtonZoomIn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton _toolButtonAlignLeft;
        private ToolStripButton _toolButtonAlignCenter;
        private ToolStripButton _toolButtonAlignRight;
        private ToolStripButton _toolButtonAlignTop;
        private ToolStripButton _toolButtonAlignMiddle;
        private ToolStripButton _toolButtonAlignBottom;
        private ToolStripButton _toolButtonSameWidth;
        private ToolStripButton _toolButtonSameHeight;
        private ToolStripButton _toolButtonSameSize;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton _toolButtonHCenter;
        private ToolStripButton _toolButtonVCenter;
        private ToolStripButton _toolButtonExport;
        private ToolStripButton _toolButtonOpenPreviousFile;
        private ToolStripButton _toolButtonOpenNextFile;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton _toolButtonSetShadow;
        private ToolStripButton _toolButtonUnsetShadow;
        /// <summary>
        /// The only button with CheckOnClick, so it keeps a checked state between clicks that Reset
        /// has to clear.
        /// </summary>
        private ToolStripButton _toolButtonFormatPainter;
        private ToolStripButton _toolButtonFlipX;
        private ToolStripButton _toolButtonFlipY;

        public MainToolbarControl()
        {
            InitializeComponent();
            // Has to come after InitializeComponent, because _toolStripMain is only created there
            // and would still be null before it.
            _toolStripMain.Renderer = new CustomToolStripSystemRenderer();
        }

        /// <summary>
        /// The fields are set before the controller is built because it takes _domainController and
        /// _picBox. InitButtons runs last because it needs the new controller. A second call builds
        /// a new controller and registers all the buttons again.
        /// </summary>
        internal void Init(IDomainController domainController, IPicBox picBox, AppCommandManager cmdManager)
        {
            _picBox = picBox;
            _domainController = domainController;
            _cmdManager = cmdManager;

            _btnController = new ToolbarButtonsController(_domainController, _toolComboZoom, _picBox);
            InitButtons();
        }

        /// <summary>
        /// Registers each of the 31 buttons exactly once, grouped by command. This order is
        /// separate from the on-screen order, which comes from the AddRange call in
        /// InitializeComponent. The separators and the zoom combo are not registered here.
        /// </summary>
        private void InitButtons()
        {
            _btnController.AddItem(UICommandID.FileNew, _toolButtonNew);
            _btnController.AddItem(UICommandID.FileOpen, _toolButtonOpen);
            _btnController.AddItem(UICommandID.FileSave, _toolButtonSave);

            _btnController.AddItem(UICommandID.FileExport, _toolButtonExport);
            _btnController.AddItem(UICommandID.FilePrint, _toolButtonPrint);

            _btnController.AddItem(UICommandID.FileNavigateOpenPreviousFile, _toolButtonOpenPreviousFile);
            _btnController.AddItem(UICommandID.FileNavigateOpenNextFile, _toolButtonOpenNextFile);

            _btnController.AddItem(UICommandID.EditCut, _toolButtonCut);
            _btnController.AddItem(UICommandID.EditCopy, _toolButtonCopy);
            _btnController.AddItem(UICommandID.EditPaste, _toolButtonPaste);

            _btnController.AddItem(UICommandID.EditUndo, _toolButtonUndo);
            _btnController.AddItem(UICommandID.EditRedo, _toolButtonRedo);

            _btnController.AddItem(UICommandID.EditProperties, _toolButtonProperties);
            _btnController.AddItem(UICommandID.EditSetFormatPainter, _toolButtonFormatPainter);

            _btnController.AddItem(UICommandID.EditXFlip, _toolButtonFlipX);
            _btnController.AddItem(UICommandID.EditYFlip, _toolButtonFlipY);

            _btnController.AddItem(UICommandID.EditAlignLeft, _toolButtonAlignLeft);
            _btnController.AddItem(UICommandID.EditAlignCenter, _toolButtonAlignCenter);
            _btnController.AddItem(UICommandID.EditAlignRight, _toolButtonAlignRight);
            _btnController.AddItem(UICommandID.EditAlignTop, _toolButtonAlignTop);
            _btnController.AddItem(UICommandID.EditAlignMiddle, _toolButtonAlignMiddle);
            _btnController.AddItem(UICommandID.EditAlignBottom, _toolButtonAlignBottom);

            _btnController.AddItem(UICommandID.EditCentralizeHorizontal, _toolButtonHCenter);
            _btnController.AddItem(UICommandID.EditCentralizeVertical, _toolButtonVCenter);

            _btnController.AddItem(UICommandID.EditSizingSameWidth, _toolButtonSameWidth);
            _btnController.AddItem(UICommandID.EditSizingSameHeight, _toolButtonSameHeight);
            _btnController.AddItem(UICommandID.EditSizingSameSize, _toolButtonSameSize);

            _btnController.AddItem(UICommandID.EditSetShadow, _toolButtonSetShadow);
            _btnController.AddItem(UICommandID.EditUnsetShadow, _toolButtonUnsetShadow);

            _btnController.AddItem(UICommandID.ViewZoomIn, _toolButtonZoomIn);
            _btnController.AddItem(UICommandID.ViewZoomOut, _toolButtonZoomOut);
        }

        /// <summary>
        /// Changes only the format painter's checked state and leaves every other button and the
        /// controller as they are.
        /// </summary>
        public void Reset()
        {
            _toolButtonFormatPainter.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it is
            // non-null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Item order in the AddRange call sets the left-to-right order on the strip.
        /// ApplyResources looks up each item's localized properties by the name string passed to
        /// it, so renaming a field without changing that key breaks the lookup. Save, Print, Cut,
        /// Copy, Paste, Undo and Redo get their images only from those resources. SuspendLayout and
        /// ResumeLayout group all the property changes into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainToolbarControl));
            _toolStripMain = new ToolStrip();
            _toolButtonNew = new ToolStripButton();
            _toolButtonOpen = new ToolStripButton();
            _toolButtonSave = new ToolStripButton();
            _toolButtonExport = new ToolStripButton();
            _toolButtonPrint = new ToolStripButton();
            _toolButtonOpenPreviousFile = new ToolStripButton();
            _toolButtonOpenNextFile = new ToolStripButton();
            _toolButtonSep0 = new ToolStripSeparator();
            _toolButtonCut = new ToolStripButton();
            _toolButtonCopy = new ToolStripButton();
            _toolButtonPaste = new ToolStripButton();
            _toolButtonSep1 = new ToolStripSeparator();
            _toolButtonUndo = new ToolStripButton();
            _toolButtonRedo = new ToolStripButton();
            _toolButtonSep2 = new ToolStripSeparator();
            _toolButtonProperties = new ToolStripButton();
            _toolButtonFormatPainter = new ToolStripButton();
            _toolButtonFlipX = new ToolStripButton();
            _toolButtonFlipY = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            _toolButtonZoomOut = new ToolStripButton();
            _toolComboZoom = new ToolStripComboBox();
            _toolButtonZoomIn = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            _toolButtonSameWidth = new ToolStripButton();
            _toolButtonSameHeight = new ToolStripButton();
            _toolButtonSameSize = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            _toolButtonAlignLeft = new ToolStripButton();
            _toolButtonAlignCenter = new ToolStripButton();
            _toolButtonAlignRight = new ToolStripButton();
            _toolButtonAlignTop = new ToolStripButton();
            _toolButtonAlignMiddle = new ToolStripButton();
            _toolButtonAlignBottom = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            _toolButtonHCenter = new ToolStripButton();
            _toolButtonVCenter = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            _toolButtonSetShadow = new ToolStripButton();
            _toolButtonUnsetShadow = new ToolStripButton();
            _toolStripMain.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(_toolStripMain, "_toolStripMain");
            _toolStripMain.BackColor = SystemColors.Control;
            _toolStripMain.GripStyle = ToolStripGripStyle.Hidden;
            _toolStripMain.Items.AddRange(new ToolStripItem[] {
                _toolButtonNew,
                _toolButtonOpen,
                _toolButtonSave,
                _toolButtonExport,
                _toolButtonPrint,
                _toolButtonOpenPreviousFile,
                _toolButtonOpenNextFile,
                _toolButtonSep0,
                _toolButtonCut,
                _toolButtonCopy,
                _toolButtonPaste,
                _toolButtonSep1,
                _toolButtonUndo,
                _toolButtonRedo,
                _toolButtonSep2,
                _toolButtonProperties,
                _toolButtonFormatPainter,
                _toolButtonFlipX,
                _toolButtonFlipY,
                toolStripSeparator1,
                _toolButtonZoomOut,
                _toolComboZoom,
                _toolButtonZoomIn,
                toolStripSeparator2,
                _toolButtonSameWidth,
                _toolButtonSameHeight,
                _toolButtonSameSize,
                toolStripSeparator4,
                _toolButtonAlignLeft,
                _toolButtonAlignCenter,
                _toolButtonAlignRight,
                _toolButtonAlignTop,
                _toolButtonAlignMiddle,
                _toolButtonAlignBottom,
                toolStripSeparator3,
                _toolButtonHCenter,
                _toolButtonVCenter,
                toolStripSeparator5,
                _toolButtonSetShadow,
                _toolButtonUnsetShadow});
            _toolStripMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            _toolStripMain.Name = "_toolStripMain";

            _toolButtonNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonNew.Image = Properties.Resources.document_new;
            resources.ApplyResources(_toolButtonNew, "_toolButtonNew");
            _toolButtonNew.Name = "_toolButtonNew";

            _toolButtonOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonOpen.Image = Properties.Resources.folder;
            resources.ApplyResources(_toolButtonOpen, "_toolButtonOpen");
            _toolButtonOpen.Name = "_toolButtonOpen";

            _toolButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonSave, "_toolButtonSave");
            _toolButtonSave.Name = "_toolButtonSave";

            _toolButtonExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonExport.Image = Properties.Resources.cd;
            resources.ApplyResources(_toolButtonExport, "_toolButtonExport");
            _toolButtonExport.Name = "_toolButtonExport";

            _toolButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonPrint, "_toolButtonPrint");
            _toolButtonPrint.Name = "_toolButtonPrint";

            _toolButtonOpenPreviousFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonOpenPreviousFile.Image = Properties.Resources.arrow_go_left;
            resources.ApplyResources(_toolButtonOpenPreviousFile, "_toolButtonOpenPreviousFile");
            _toolButtonOpenPreviousFile.Name = "_toolButtonOpenPreviousFile";

            _toolButtonOpenNextFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonOpenNextFile.Image = Properties.Resources.arrow_go_right;
            resources.ApplyResources(_toolButtonOpenNextFile, "_toolButtonOpenNextFile");
            _toolButtonOpenNextFile.Name = "_toolButtonOpenNextFile";

            _toolButtonSep0.Name = "_toolButtonSep0";
            resources.ApplyResources(_toolButtonSep0, "_toolButtonSep0");

            _toolButtonCut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonCut, "_toolButtonCut");
            _toolButtonCut.Name = "_toolButtonCut";

            _toolButtonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonCopy, "_toolButtonCopy");
            _toolButtonCopy.Name = "_toolButtonCopy";

            _toolButtonPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonPaste, "_toolButtonPaste");
            _toolButtonPaste.Name = "_toolButtonPaste";

            _toolButtonSep1.Name = "_toolButtonSep1";
            resources.ApplyResources(_toolButtonSep1, "_toolButtonSep1");

            _toolButtonUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonUndo, "_toolButtonUndo");
            _toolButtonUndo.Name = "_toolButtonUndo";

            _toolButtonRedo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(_toolButtonRedo, "_toolButtonRedo");
            _toolButtonRedo.Name = "_toolButtonRedo";

            _toolButtonSep2.Name = "_toolButtonSep2";
            resources.ApplyResources(_toolButtonSep2, "_toolButtonSep2");

            _toolButtonProperties.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonProperties.Image = Properties.Resources.edit;
            resources.ApplyResources(_toolButtonProperties, "_toolButtonProperties");
            _toolButtonProperties.Name = "_toolButtonProperties";

            _toolButtonFormatPainter.CheckOnClick = true;
            _toolButtonFormatPainter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonFormatPainter.Image = Properties.Resources.format_painter;
            resources.ApplyResources(_toolButtonFormatPainter, "_toolButtonFormatPainter");
            _toolButtonFormatPainter.Name = "_toolButtonFormatPainter";

            _toolButtonFlipX.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonFlipX.Image = Properties.Resources.flip_horizontal;
            resources.ApplyResources(_toolButtonFlipX, "_toolButtonFlipX");
            _toolButtonFlipX.Name = "_toolButtonFlipX";

            _toolButtonFlipY.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonFlipY.Image = Properties.Resources.flip_vertical;
            resources.ApplyResources(_toolButtonFlipY, "_toolButtonFlipY");
            _toolButtonFlipY.Name = "_toolButtonFlipY";

            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

            _toolButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonZoomOut.Image = Properties.Resources.ZoomOut;
            resources.ApplyResources(_toolButtonZoomOut, "_toolButtonZoomOut");
            _toolButtonZoomOut.Name = "_toolButtonZoomOut";

            _toolComboZoom.DropDownWidth = 110;
            _toolComboZoom.Name = "_toolComboZoom";
            resources.ApplyResources(_toolComboZoom, "_toolComboZoom");

            _toolButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonZoomIn.Image = Properties.Resources.ZoomIn;
            resources.ApplyResources(_toolButtonZoomIn, "_toolButtonZoomIn");
            _toolButtonZoomIn.Name = "_toolButtonZoomIn";

            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

            _toolButtonSameWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonSameWidth.Image = Properties.Resources.shape_samesize_horizontal;
            resources.ApplyResources(_toolButtonSameWidth, "_toolButtonSameWidth");
            _toolButtonSameWidth.Name = "_toolButtonSameWidth";

            _toolButtonSameHeight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonSameHeight.Image = Properties.Resources.shape_samesize_vertical;
            resources.ApplyResources(_toolButtonSameHeight, "_toolButtonSameHeight");
            _toolButtonSameHeight.Name = "_toolButtonSameHeight";

            _toolButtonSameSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonSameSize.Image = Properties.Resources.shape_samesize;
            resources.ApplyResources(_toolButtonSameSize, "_toolButtonSameSize");
            _toolButtonSameSize.Name = "_toolButtonSameSize";

            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");

            _toolButtonAlignLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonAlignLeft.Image = Properties.Resources.shape_align_left;
            resources.ApplyResources(_toolButtonAlignLeft, "_toolButtonAlignLeft");
            _toolButtonAlignLeft.Name = "_toolButtonAlignLeft";

            _toolButtonAlignCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonAlignCenter.Image = Properties.Resources.shape_align_center;
            resources.ApplyResources(_toolButtonAlignCenter, "_toolButtonAlignCenter");
            _toolButtonAlignCenter.Name = "_toolButtonAlignCenter";

            _toolButtonAlignRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonAlignRight.Image = Properties.Resources.shape_align_right;
            resources.ApplyResources(_toolButtonAlignRight, "_toolButtonAlignRight");
            _toolButtonAlignRight.Name = "_toolButtonAlignRight";

            _toolButtonAlignTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonAlignTop.Image = Properties.Resources.shape_align_top;
            resources.ApplyResources(_toolButtonAlignTop, "_toolButtonAlignTop");
            _toolButtonAlignTop.Name = "_toolButtonAlignTop";

            _toolButtonAlignMiddle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonAlignMiddle.Image = Properties.Resources.shape_align_middle;
            resources.ApplyResources(_toolButtonAlignMiddle, "_toolButtonAlignMiddle");
            _toolButtonAlignMiddle.Name = "_toolButtonAlignMiddle";

            _toolButtonAlignBottom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonAlignBottom.Image = Properties.Resources.shape_align_bottom;
            resources.ApplyResources(_toolButtonAlignBottom, "_toolButtonAlignBottom");
            _toolButtonAlignBottom.Name = "_toolButtonAlignBottom";

            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");

            _toolButtonHCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonHCenter.Image = Properties.Resources.shape_center_horizontal;
            resources.ApplyResources(_toolButtonHCenter, "_toolButtonHCenter");
            _toolButtonHCenter.Name = "_toolButtonHCenter";

            _toolButtonVCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonVCenter.Image = Properties.Resources.shape_center_vertical;
            resources.ApplyResources(_toolButtonVCenter, "_toolButtonVCenter");
            _toolButtonVCenter.Name = "_toolButtonVCenter";

            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");

            _toolButtonSetShadow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonSetShadow.Image = Properties.Resources.Shadow;
            resources.ApplyResources(_toolButtonSetShadow, "_toolButtonSetShadow");
            _toolButtonSetShadow.Name = "_toolButtonSetShadow";

            _toolButtonUnsetShadow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolButtonUnsetShadow.Image = Properties.Resources.ShadowNone;
            resources.ApplyResources(_toolButtonUnsetShadow, "_toolButtonUnsetShadow");
            _toolButtonUnsetShadow.Name = "_toolButtonUnsetShadow";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_toolStripMain);
            Name = "MainToolbarControl";
            _toolStripMain.ResumeLayout(false);
            _toolStripMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
