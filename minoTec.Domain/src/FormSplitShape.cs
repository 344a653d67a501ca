/*
 * Shows a dialog for editing split-shape settings: the split direction and which part to keep, the
 * jagged line pattern, and its wavy or irregular line options. The constructor copies the caller's
 * settings into a private working copy, and the Load handler pushes that copy into the controls
 * and reports it to the edit controller. Each later change goes through OnDataChanged, which reads
 * the controls back into the copy, resyncs the controls and reports the new settings again. The
 * caller reads the result through GetData and SaveAsDefault. _changedByCode suppresses the change
 * handlers while code itself is setting controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class FormSplitShape : Form
    {
        private IContainer components;

        private Panel _pnlBottom;

        private Button _btnCancel;

        private Button _btnOK;

        private SelectListItemButton _btnChoosePatterns;

        private GroupBox _gboxSettings;

        private TabControl _tabControlSettings;

        private TabPage _tabPageWavyLine;

        private UCWavyLineOptions _ucWavyLineOptions;

        private TabPage _tabPageIrregularLine;

        private UCIrregularLineOptions _ucIrregularLineOptions;

        private Label _lblChooseLine;

        private Panel _pnlButtons;

        private ToolStrip _toolStrip;

        private ToolStripButton _toolBottonHorizontalSplit;

        private ToolStripButton _toolBottonVerticalSplit;

        /// <summary>
        /// Wraps _btnChoosePatterns, holds the currently chosen JaggedEdgeType in CurrentData and
        /// raises DataChanged when the user picks another pattern.
        /// </summary>
        private JaggedPatternItemController _jaggedPatternController;

        private CheckBox _cboxSaveAsDefault;

        /// <summary>
        /// Working copy of the settings. The caller's object is not written until GetData is
        /// called.
        /// </summary>
        private SplitShapeSettings _data;

        /// <summary>
        /// Groups the six toolbar buttons and gives each an integer ID. That ID is cast to and from
        /// SplitDirResult.
        /// </summary>
        private RadioToolStripButtonGroup _radioGroupSplitDirection;

        private IEditController _editController;

        /// <summary>
        /// True while UpdateUI sets controls, so the change handlers it triggers return without
        /// collecting data.
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// Changed only by the checkbox handler when the user toggles the box, not when code sets
        /// it.
        /// </summary>
        private bool _saveAsDefault;

        private Panel _pnlTop;

        private Panel _pnlMain;

        private Panel _pnlAddition;

        private Label _lblNote;

        private ToolStripButton _toolBottonVerticalSplitKeepLeft;

        private ToolStripButton _toolBottonVerticalSplitKeepRight;

        private ToolStripButton _toolBottonHorizontalSplitKeepTop;

        private ToolStripButton _toolBottonHorizontalSplitKeepBottom;

        private Label lblSplitDirection;

        public bool SaveAsDefault
        {
            get
            {
                return this._saveAsDefault;
            }
        }

        /// <summary>
        /// editController may be null; every use of it is checked. InitializeComponent must run
        /// before InitMembers, because InitMembers uses the controls it creates.
        /// </summary>
        public FormSplitShape(IEditController editController, SplitShapeSettings data)
        {
            this._editController = editController;
            this.InitializeComponent();
            this.InitMembers(data);
        }

        private void InitMembers(SplitShapeSettings data)
        {
            this._data = new SplitShapeSettings();
            this._data.CopyFrom(data);
            // The controller is bound to the pattern button here, so it is null until this point.
            // RegisterEventListeners and Dispose both depend on it.
            this._jaggedPatternController = new JaggedPatternItemController(this._btnChoosePatterns);
            this._jaggedPatternController.SetData(data.JaggedLine.PatternType);
            this._toolStrip.Renderer = new CustomToolStripSystemRenderer();
            this._radioGroupSplitDirection = new RadioToolStripButtonGroup();
            // UpdateUI and CollectDataFromUI cast directly between these IDs and SplitDirResult,
            // so each ID must equal the SplitDirResult value of the split its button stands for.
            this._radioGroupSplitDirection.AddButton(this._toolBottonHorizontalSplit, 0);
            this._radioGroupSplitDirection.AddButton(this._toolBottonHorizontalSplitKeepTop, 1);
            this._radioGroupSplitDirection.AddButton(this._toolBottonHorizontalSplitKeepBottom, 2);
            this._radioGroupSplitDirection.AddButton(this._toolBottonVerticalSplit, 4);
            this._radioGroupSplitDirection.AddButton(this._toolBottonVerticalSplitKeepLeft, 5);
            this._radioGroupSplitDirection.AddButton(this._toolBottonVerticalSplitKeepRight, 6);
            // Runs last, after the controller exists. The matching removal is in Dispose.
            this.RegisterEventListeners();
        }

        /// <summary>
        /// Overwrites the caller's object with the working copy. A null argument is ignored.
        /// </summary>
        public void GetData(SplitShapeSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(this._data);
            }
        }

        /// <summary>
        /// For wavy patterns, derives WavePattern from the jagged edge type so the two stay
        /// consistent. Any other pattern leaves WavyLineData unchanged.
        /// </summary>
        private void CheckWavyLineData(JaggedLineData data)
        {
            if (data != null && JaggedLineHelper.IsWavyLine(data.PatternType))
            {
                data.WavyLineData.WavePattern = JaggedLineHelper.JaggedEdgeTypeToWavePattern(data.PatternType);
            }
        }

        private void UpdateUI()
        {
            // The previous value is restored rather than cleared, so a nested call leaves the flag
            // as its outer caller set it.
            bool oldChangedByCode = this._changedByCode;
            try
            {
                this._changedByCode = true;
                SplitDirResult splitDirResult = this.GetSplitDirResult(this._data);
                // Selecting a button fires CheckedChanged, which reaches OnDataChanged and returns
                // early because the flag is set.
                this._radioGroupSplitDirection.SelectButtonByID((int)splitDirResult);
                this._cboxSaveAsDefault.Checked = this._saveAsDefault;
            }
            finally
            {
                this._changedByCode = oldChangedByCode;
            }
        }

        /// <summary>
        /// Reads the split direction first, then the pattern, then the options from the panel that
        /// matches that pattern. Irregular patterns read the irregular panel and turn UseWavyLine
        /// off. Every other pattern, including one that is neither wavy nor irregular, reads the
        /// wavy panel, turns UseWavyLine on and syncs WavePattern.
        /// </summary>
        private void CollectDataFromUI()
        {
            SplitDirResult data = (SplitDirResult)this._radioGroupSplitDirection.GetSelectedButtonID();
            this.UpdateSplitData(data, this._data);
            this._data.JaggedLine.PatternType = this._jaggedPatternController.CurrentData;
            if (JaggedLineHelper.IsIrregularLine(this._data.JaggedLine.PatternType))
            {
                this._ucIrregularLineOptions.GetData(this._data.JaggedLine.IrregularLineData);
                this._data.JaggedLine.WavyLineData.UseWavyLine = false;
            }
            else
            {
                this._ucWavyLineOptions.GetData(this._data.JaggedLine.WavyLineData);
                this._data.JaggedLine.WavyLineData.UseWavyLine = true;
                this.CheckWavyLineData(this._data.JaggedLine);
            }
        }

        /// <summary>
        /// Shows the tab for the pattern's kind. A pattern that is neither wavy nor irregular hides
        /// the whole tab control.
        /// </summary>
        private void ShowConfigurationPanel(JaggedEdgeType linePattern)
        {
            if (JaggedLineHelper.IsWavyLine(linePattern))
            {
                this._tabControlSettings.SelectedTab = this._tabPageWavyLine;
                this._tabControlSettings.Visible = true;
            }
            else if (JaggedLineHelper.IsIrregularLine(linePattern))
            {
                this._tabControlSettings.SelectedTab = this._tabPageIrregularLine;
                this._tabControlSettings.Visible = true;
            }
            else
            {
                this._tabControlSettings.Visible = false;
            }
        }

        private void SetControlStatus()
        {
            this.ShowConfigurationPanel(this._data.JaggedLine.PatternType);
        }

        private void RegisterEventListeners()
        {
            this._jaggedPatternController.DataChanged += new EventHandler(this.OnDataChanged);
        }

        private void UnregisterEventListeners()
        {
            this._jaggedPatternController.DataChanged -= new EventHandler(this.OnDataChanged);
        }

        /// <summary>
        /// Combines direction and result into one SplitDirResult. A null argument gives
        /// HorizontalKeepBoth, and any direction other than Horizontal is treated as vertical. For
        /// example, Vertical with KeepFirst gives VerticalKeepLeft, and an unlisted SplitResult
        /// gives KeepBoth for that orientation.
        /// </summary>
        private SplitDirResult GetSplitDirResult(SplitShapeSettings data)
        {
            SplitDirResult result = SplitDirResult.HorizontalKeepBoth;
            if (data != null)
            {
                if (data.SplitDirection == LineOrientation.Horizontal)
                {
                    switch (data.SplitResult)
                    {
                        case SplitResult.KeepFirst:
                            result = SplitDirResult.HorizontalKeepTop;
                            break;
                        case SplitResult.KeepSecond:
                            result = SplitDirResult.HorizontalKeepBottom;
                            break;
                        case SplitResult.KeepMid:
                            result = SplitDirResult.HorizontalKeepMid;
                            break;
                        default:
                            result = SplitDirResult.HorizontalKeepBoth;
                            break;
                    }
                }
                else
                {
                    switch (data.SplitResult)
                    {
                        case SplitResult.KeepFirst:
                            result = SplitDirResult.VerticalKeepLeft;
                            break;
                        case SplitResult.KeepSecond:
                            result = SplitDirResult.VerticalKeepRight;
                            break;
                        case SplitResult.KeepMid:
                            result = SplitDirResult.VerticalKeepMid;
                            break;
                        default:
                            result = SplitDirResult.VerticalKeepBoth;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetSplitDirResult, so HorizontalKeepTop becomes Horizontal with KeepFirst and
        /// maps back to HorizontalKeepTop. Any unlisted value, VerticalKeepBoth among them, ends in
        /// the default branch as Vertical with KeepBoth. A null argument is ignored.
        /// </summary>
        private void UpdateSplitData(SplitDirResult splitOperation, SplitShapeSettings data)
        {
            if (data != null)
            {
                switch (splitOperation)
                {
                    case SplitDirResult.HorizontalKeepBoth:
                        data.SplitDirection = LineOrientation.Horizontal;
                        data.SplitResult = SplitResult.KeepBoth;
                        break;
                    case SplitDirResult.HorizontalKeepTop:
                        data.SplitDirection = LineOrientation.Horizontal;
                        data.SplitResult = SplitResult.KeepFirst;
                        break;
                    case SplitDirResult.HorizontalKeepMid:
                        data.SplitDirection = LineOrientation.Horizontal;
                        data.SplitResult = SplitResult.KeepMid;
                        break;
                    case SplitDirResult.HorizontalKeepBottom:
                        data.SplitDirection = LineOrientation.Horizontal;
                        data.SplitResult = SplitResult.KeepSecond;
                        break;
                    case SplitDirResult.VerticalKeepLeft:
                        data.SplitDirection = LineOrientation.Vertical;
                        data.SplitResult = SplitResult.KeepFirst;
                        break;
                    case SplitDirResult.VerticalKeepMid:
                        data.SplitDirection = LineOrientation.Vertical;
                        data.SplitResult = SplitResult.KeepMid;
                        break;
                    case SplitDirResult.VerticalKeepRight:
                        data.SplitDirection = LineOrientation.Vertical;
                        data.SplitResult = SplitResult.KeepSecond;
                        break;
                    default:
                        data.SplitDirection = LineOrientation.Vertical;
                        data.SplitResult = SplitResult.KeepBoth;
                        break;
                }
            }
        }

        /// <summary>
        /// Selects the direction button, refreshes the pattern button and shows the matching
        /// options tab before the initial settings are sent to the edit controller. Errors are
        /// shown through LogHelper instead of being thrown.
        /// </summary>
        private void FormSplitShape_Load(object sender, EventArgs e)
        {
            try
            {
                this.UpdateUI();
                this._btnChoosePatterns.UpdateContent();
                this.SetControlStatus();
                if (this._editController != null)
                {
                    this._editController.UpdateSplitInfo(this._data.SplitDirection, this._data.SplitResult, this._data.JaggedLine);
                }
                UtilUI.HCenterControls(this._pnlBottom, new Control[] { this._btnOK, this._btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Re-centres the OK and Cancel buttons in the bottom panel whenever the form's size
        /// changes.
        /// </summary>
        private void FormSplitShape_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(this._pnlBottom, new Control[] { this._btnOK, this._btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shared by the pattern controller, both option controls, and the CheckedChanged event of
        /// all six toolbar buttons. Events from a toolbar button that has just become unchecked are
        /// skipped, so only a button that becomes checked leads to an update.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (this._changedByCode || (sender is ToolStripButton && !((ToolStripButton)sender).Checked))
            {
                return;
            }
            try
            {
                this.CollectDataFromUI();
                this.UpdateUI();
                // The options tab is switched only when the pattern itself changed, not on
                // direction or option edits.
                if (sender == this._jaggedPatternController)
                {
                    this.SetControlStatus();
                }
                if (this._editController != null)
                {
                    this._editController.UpdateSplitInfo(this._data.SplitDirection, this._data.SplitResult, this._data.JaggedLine);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Records the user's choice. Changes made by UpdateUI are skipped through the flag.
        /// </summary>
        private void _cboxSaveAsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this._changedByCode)
            {
                return;
            }
            try
            {
                this._saveAsDefault = this._cboxSaveAsDefault.Checked;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Clicks go through the radio group's PressButton, and the CheckedChanged events on the
        /// buttons then reach OnDataChanged. A sender that is not a ToolStripButton is passed on as
        /// null.
        /// </summary>
        private void OnSplitButtonClick(object sender, EventArgs e)
        {
            try
            {
                this._radioGroupSplitDirection.PressButton(sender as ToolStripButton);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Detaches OnDataChanged from the pattern controller so it no longer calls into the
        /// disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnregisterEventListeners();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the events. OK and Cancel close the dialog
        /// through their DialogResult, and Esc acts as Cancel. Layout is suspended while the
        /// controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSplitShape));
            this._pnlBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this._gboxSettings = new GroupBox();
            this._tabControlSettings = new TabControl();
            this._tabPageWavyLine = new TabPage();
            this._ucWavyLineOptions = new UCWavyLineOptions();
            this._tabPageIrregularLine = new TabPage();
            this._ucIrregularLineOptions = new UCIrregularLineOptions();
            this._lblChooseLine = new Label();
            this._pnlButtons = new Panel();
            this._toolStrip = new ToolStrip();
            this._toolBottonHorizontalSplit = new ToolStripButton();
            this._toolBottonHorizontalSplitKeepTop = new ToolStripButton();
            this._toolBottonHorizontalSplitKeepBottom = new ToolStripButton();
            this._toolBottonVerticalSplit = new ToolStripButton();
            this._toolBottonVerticalSplitKeepLeft = new ToolStripButton();
            this._toolBottonVerticalSplitKeepRight = new ToolStripButton();
            this._cboxSaveAsDefault = new CheckBox();
            this._pnlTop = new Panel();
            this.lblSplitDirection = new Label();
            this._btnChoosePatterns = new SelectListItemButton();
            this._pnlMain = new Panel();
            this._pnlAddition = new Panel();
            this._lblNote = new Label();
            this._pnlBottom.SuspendLayout();
            this._gboxSettings.SuspendLayout();
            this._tabControlSettings.SuspendLayout();
            this._tabPageWavyLine.SuspendLayout();
            this._tabPageIrregularLine.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAddition.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            this._pnlBottom.Name = "_pnlBottom";
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._gboxSettings, "_gboxSettings");
            this._gboxSettings.Controls.Add(this._tabControlSettings);
            this._gboxSettings.Name = "_gboxSettings";
            this._gboxSettings.TabStop = false;
            resources.ApplyResources(this._tabControlSettings, "_tabControlSettings");
            this._tabControlSettings.Controls.Add(this._tabPageWavyLine);
            this._tabControlSettings.Controls.Add(this._tabPageIrregularLine);
            this._tabControlSettings.Name = "_tabControlSettings";
            this._tabControlSettings.SelectedIndex = 0;
            this._tabControlSettings.SizeMode = TabSizeMode.Fixed;
            resources.ApplyResources(this._tabPageWavyLine, "_tabPageWavyLine");
            this._tabPageWavyLine.Controls.Add(this._ucWavyLineOptions);
            this._tabPageWavyLine.Name = "_tabPageWavyLine";
            this._tabPageWavyLine.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._ucWavyLineOptions, "_ucWavyLineOptions");
            this._ucWavyLineOptions.Name = "_ucWavyLineOptions";
            this._ucWavyLineOptions.DataChanged += new EventHandler(this.OnDataChanged);
            resources.ApplyResources(this._tabPageIrregularLine, "_tabPageIrregularLine");
            this._tabPageIrregularLine.Controls.Add(this._ucIrregularLineOptions);
            this._tabPageIrregularLine.Name = "_tabPageIrregularLine";
            this._tabPageIrregularLine.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._ucIrregularLineOptions, "_ucIrregularLineOptions");
            this._ucIrregularLineOptions.Name = "_ucIrregularLineOptions";
            this._ucIrregularLineOptions.DataChanged += new EventHandler(this.OnDataChanged);
            resources.ApplyResources(this._lblChooseLine, "_lblChooseLine");
            this._lblChooseLine.Name = "_lblChooseLine";
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Controls.Add(this._toolStrip);
            this._pnlButtons.Name = "_pnlButtons";
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this._toolStrip.ImageScalingSize = new Size(28, 28);
            this._toolStrip.Items.AddRange(new ToolStripItem[]
            {
                this._toolBottonHorizontalSplit,
                this._toolBottonHorizontalSplitKeepTop,
                this._toolBottonHorizontalSplitKeepBottom,
                this._toolBottonVerticalSplit,
                this._toolBottonVerticalSplitKeepLeft,
                this._toolBottonVerticalSplitKeepRight
            });
            this._toolStrip.Name = "_toolStrip";
            resources.ApplyResources(this._toolBottonHorizontalSplit, "_toolBottonHorizontalSplit");
            this._toolBottonHorizontalSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolBottonHorizontalSplit.Image = global::minoTec.Domain.Properties.Resources.horizontal_split_mid;
            this._toolBottonHorizontalSplit.Name = "_toolBottonHorizontalSplit";
            this._toolBottonHorizontalSplit.Padding = new Padding(5);
            this._toolBottonHorizontalSplit.CheckedChanged += new EventHandler(this.OnDataChanged);
            this._toolBottonHorizontalSplit.Click += new EventHandler(this.OnSplitButtonClick);
            resources.ApplyResources(this._toolBottonHorizontalSplitKeepTop, "_toolBottonHorizontalSplitKeepTop");
            this._toolBottonHorizontalSplitKeepTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolBottonHorizontalSplitKeepTop.Image = global::minoTec.Domain.Properties.Resources.horizontal_split_keeptop_mid;
            this._toolBottonHorizontalSplitKeepTop.Name = "_toolBottonHorizontalSplitKeepTop";
            this._toolBottonHorizontalSplitKeepTop.Padding = new Padding(5);
            this._toolBottonHorizontalSplitKeepTop.CheckedChanged += new EventHandler(this.OnDataChanged);
            this._toolBottonHorizontalSplitKeepTop.Click += new EventHandler(this.OnSplitButtonClick);
            resources.ApplyResources(this._toolBottonHorizontalSplitKeepBottom, "_toolBottonHorizontalSplitKeepBottom");
            this._toolBottonHorizontalSplitKeepBottom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolBottonHorizontalSplitKeepBottom.Image = global::minoTec.Domain.Properties.Resources.horizontal_split_keepbottom_mid;
            this._toolBottonHorizontalSplitKeepBottom.Name = "_toolBottonHorizontalSplitKeepBottom";
            this._toolBottonHorizontalSplitKeepBottom.Padding = new Padding(5);
            this._toolBottonHorizontalSplitKeepBottom.CheckedChanged += new EventHandler(this.OnDataChanged);
            this._toolBottonHorizontalSplitKeepBottom.Click += new EventHandler(this.OnSplitButtonClick);
            resources.ApplyResources(this._toolBottonVerticalSplit, "_toolBottonVerticalSplit");
            this._toolBottonVerticalSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolBottonVerticalSplit.Image = global::minoTec.Domain.Properties.Resources.vertical_split_mid;
            this._toolBottonVerticalSplit.Name = "_toolBottonVerticalSplit";
            this._toolBottonVerticalSplit.Padding = new Padding(5);
            this._toolBottonVerticalSplit.CheckedChanged += new EventHandler(this.OnDataChanged);
            this._toolBottonVerticalSplit.Click += new EventHandler(this.OnSplitButtonClick);
            resources.ApplyResources(this._toolBottonVerticalSplitKeepLeft, "_toolBottonVerticalSplitKeepLeft");
            this._toolBottonVerticalSplitKeepLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolBottonVerticalSplitKeepLeft.Image = global::minoTec.Domain.Properties.Resources.vertical_split_keepleft_mid;
            this._toolBottonVerticalSplitKeepLeft.Name = "_toolBottonVerticalSplitKeepLeft";
            this._toolBottonVerticalSplitKeepLeft.Padding = new Padding(5);
            this._toolBottonVerticalSplitKeepLeft.CheckedChanged += new EventHandler(this.OnDataChanged);
            this._toolBottonVerticalSplitKeepLeft.Click += new EventHandler(this.OnSplitButtonClick);
            resources.ApplyResources(this._toolBottonVerticalSplitKeepRight, "_toolBottonVerticalSplitKeepRight");
            this._toolBottonVerticalSplitKeepRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolBottonVerticalSplitKeepRight.Image = global::minoTec.Domain.Properties.Resources.vertical_split_keepright_mid;
            this._toolBottonVerticalSplitKeepRight.Name = "_toolBottonVerticalSplitKeepRight";
            this._toolBottonVerticalSplitKeepRight.Padding = new Padding(5);
            this._toolBottonVerticalSplitKeepRight.CheckedChanged += new EventHandler(this.OnDataChanged);
            this._toolBottonVerticalSplitKeepRight.Click += new EventHandler(this.OnSplitButtonClick);
            resources.ApplyResources(this._cboxSaveAsDefault, "_cboxSaveAsDefault");
            this._cboxSaveAsDefault.Name = "_cboxSaveAsDefault";
            this._cboxSaveAsDefault.UseVisualStyleBackColor = true;
            this._cboxSaveAsDefault.CheckedChanged += new EventHandler(this._cboxSaveAsDefault_CheckedChanged);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Controls.Add(this.lblSplitDirection);
            this._pnlTop.Controls.Add(this._lblChooseLine);
            this._pnlTop.Controls.Add(this._btnChoosePatterns);
            this._pnlTop.Controls.Add(this._pnlButtons);
            this._pnlTop.Name = "_pnlTop";
            resources.ApplyResources(this.lblSplitDirection, "lblSplitDirection");
            this.lblSplitDirection.Name = "lblSplitDirection";
            resources.ApplyResources(this._btnChoosePatterns, "_btnChoosePatterns");
            this._btnChoosePatterns.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnChoosePatterns.BackColor = Color.Transparent;
            this._btnChoosePatterns.ColorBase = Color.FromArgb(186, 209, 240);
            this._btnChoosePatterns.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this._btnChoosePatterns.ColorOn = Color.FromArgb(255, 214, 78);
            this._btnChoosePatterns.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this._btnChoosePatterns.ColorPress = Color.FromArgb(255, 128, 0);
            this._btnChoosePatterns.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this._btnChoosePatterns.FadingSpeed = 35;
            this._btnChoosePatterns.FlatAppearance.BorderSize = 0;
            this._btnChoosePatterns.GroupPos = RibbonMenuButton.EGroupPos.Left;
            this._btnChoosePatterns.ImageLocation = RibbonMenuButton.EImageLocation.Top;
            this._btnChoosePatterns.ImageOffsetX = 2;
            this._btnChoosePatterns.ImageOffsetY = 0;
            this._btnChoosePatterns.IsPressed = false;
            this._btnChoosePatterns.KeepPress = false;
            this._btnChoosePatterns.MaxImageSize = new Point(0, 0);
            this._btnChoosePatterns.MenuPos = new Point(0, 0);
            this._btnChoosePatterns.Name = "_btnChoosePatterns";
            this._btnChoosePatterns.Radius = 6;
            this._btnChoosePatterns.ShowBase = RibbonMenuButton.EShowbase.No;
            this._btnChoosePatterns.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnChoosePatterns.SplitDistance = 15;
            this._btnChoosePatterns.Title = "";
            this._btnChoosePatterns.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._gboxSettings);
            this._pnlMain.Controls.Add(this._pnlAddition);
            this._pnlMain.Name = "_pnlMain";
            resources.ApplyResources(this._pnlAddition, "_pnlAddition");
            this._pnlAddition.Controls.Add(this._lblNote);
            this._pnlAddition.Controls.Add(this._cboxSaveAsDefault);
            this._pnlAddition.Name = "_pnlAddition";
            resources.ApplyResources(this._lblNote, "_lblNote");
            this._lblNote.ForeColor = SystemColors.ControlDarkDark;
            this._lblNote.Name = "_lblNote";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this._btnCancel;
            base.Controls.Add(this._pnlMain);
            base.Controls.Add(this._pnlTop);
            base.Controls.Add(this._pnlBottom);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormSplitShape";
            base.Load += new EventHandler(this.FormSplitShape_Load);
            base.Resize += new EventHandler(this.FormSplitShape_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._gboxSettings.ResumeLayout(false);
            this._tabControlSettings.ResumeLayout(false);
            this._tabPageWavyLine.ResumeLayout(false);
            this._tabPageIrregularLine.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this._pnlAddition.ResumeLayout(false);
            this._pnlAddition.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
