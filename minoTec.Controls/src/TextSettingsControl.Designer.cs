using minoTec.Utility;

namespace minoTec.Controls
{
    partial class TextSettingsControl
    {
        /// <summary>
        /// Do not modify method source code manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextSettingsControl));
            minoTec.Interface.NumberedListSettings numberedListSettings1 = new minoTec.Interface.NumberedListSettings();
            minoTec.Interface.CustomFontSettings customFontSettings1 = new minoTec.Interface.CustomFontSettings();
            minoTec.Interface.SimpleColor simpleColor1 = new minoTec.Interface.SimpleColor();
            minoTec.Interface.BulletedListSettings bulletedListSettings1 = new minoTec.Interface.BulletedListSettings();
            minoTec.Interface.BasicImageData basicImageData1 = new minoTec.Interface.BasicImageData();
            minoTec.Interface.CustomFontSettings customFontSettings2 = new minoTec.Interface.CustomFontSettings();
            minoTec.Interface.SimpleColor simpleColor2 = new minoTec.Interface.SimpleColor();
            this._gboxContent = new RibbonGroupBox();
            this._panelText = new System.Windows.Forms.Panel();
            this._txtBox = new System.Windows.Forms.TextBox();
            this._panelButtons = new System.Windows.Forms.Panel();
            this._btnFirstLineIndent = new minoTec.Utility.FirstLineIndentButton();
            this._btnNumberedList = new NumberedListButton();
            this._btnBulletedList = new BulletedListButton();
            this._btnLineSpacing = new minoTec.Utility.DropDownButton();
            this._menuLineSpacing = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._btnSpecialCharSymbol = new minoTec.Utility.SpecialCharSymbolButton();
            this._btnVAlignBottom = new RibbonMenuButton();
            this._btnVAlignMiddle = new RibbonMenuButton();
            this._btnVAlignTop = new RibbonMenuButton();
            this._btnMargin = new minoTec.Utility.DropDownButton();
            this._btnAlignRight = new RibbonMenuButton();
            this._btnAlignCenter = new RibbonMenuButton();
            this._btnAlignLeft = new RibbonMenuButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._gboxContent.SuspendLayout();
            this._panelText.SuspendLayout();
            this._panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gboxContent
            // 
            resources.ApplyResources(this._gboxContent, "_gboxContent");
            this._gboxContent.BackColor = System.Drawing.Color.Transparent;
            this._gboxContent.BorderColor = System.Drawing.Color.DarkGray;
            this._gboxContent.Controls.Add(this._panelText);
            this._gboxContent.Controls.Add(this._panelButtons);
            this._gboxContent.Name = "_gboxContent";
            this._gboxContent.Radius = 0;
            this._gboxContent.Title = "Text";
            this._gboxContent.TitleBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._gboxContent.TitleBarHeight = 18;
            this._gboxContent.TitleColor = System.Drawing.Color.Black;
            this._gboxContent.TitlePositionX = 5;
            this._toolTip.SetToolTip(this._gboxContent, resources.GetString("_gboxContent.ToolTip"));
            // 
            // _panelText
            // 
            this._panelText.Controls.Add(this._txtBox);
            resources.ApplyResources(this._panelText, "_panelText");
            this._panelText.Name = "_panelText";
            this._toolTip.SetToolTip(this._panelText, resources.GetString("_panelText.ToolTip"));
            // 
            // _txtBox
            // 
            resources.ApplyResources(this._txtBox, "_txtBox");
            this._txtBox.AllowDrop = true;
            this._txtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtBox.Name = "_txtBox";
            this._toolTip.SetToolTip(this._txtBox, resources.GetString("_txtBox.ToolTip"));
            this._txtBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._txtBox_DragDrop);
            this._txtBox.DragOver += new System.Windows.Forms.DragEventHandler(this._txtBox_DragOver);
            this._txtBox.Enter += new System.EventHandler(this._txtBox_Enter);
            this._txtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtBox_KeyDown);
            // 
            // _panelButtons
            // 
            resources.ApplyResources(this._panelButtons, "_panelButtons");
            this._panelButtons.Controls.Add(this._btnFirstLineIndent);
            this._panelButtons.Controls.Add(this._btnNumberedList);
            this._panelButtons.Controls.Add(this._btnBulletedList);
            this._panelButtons.Controls.Add(this._btnLineSpacing);
            this._panelButtons.Controls.Add(this._btnSpecialCharSymbol);
            this._panelButtons.Controls.Add(this._btnVAlignBottom);
            this._panelButtons.Controls.Add(this._btnVAlignMiddle);
            this._panelButtons.Controls.Add(this._btnVAlignTop);
            this._panelButtons.Controls.Add(this._btnMargin);
            this._panelButtons.Controls.Add(this._btnAlignRight);
            this._panelButtons.Controls.Add(this._btnAlignCenter);
            this._panelButtons.Controls.Add(this._btnAlignLeft);
            this._panelButtons.Name = "_panelButtons";
            this._toolTip.SetToolTip(this._panelButtons, resources.GetString("_panelButtons.ToolTip"));
            // 
            // _btnFirstLineIndent
            // 
            resources.ApplyResources(this._btnFirstLineIndent, "_btnFirstLineIndent");
            this._btnFirstLineIndent.Arrow = RibbonMenuButton.EArrow.None;
            this._btnFirstLineIndent.BackColor = System.Drawing.Color.Transparent;
            this._btnFirstLineIndent.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnFirstLineIndent.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnFirstLineIndent.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnFirstLineIndent.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnFirstLineIndent.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnFirstLineIndent.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnFirstLineIndent.FadingSpeed = 35;
            this._btnFirstLineIndent.FlatAppearance.BorderSize = 0;
            this._btnFirstLineIndent.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnFirstLineIndent.Image = global::minoTec.Controls.Properties.Resources.first_line_indent;
            this._btnFirstLineIndent.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnFirstLineIndent.ImageOffsetX = 3;
            this._btnFirstLineIndent.ImageOffsetY = 0;
            this._btnFirstLineIndent.IsPressed = false;
            this._btnFirstLineIndent.KeepPress = false;
            this._btnFirstLineIndent.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnFirstLineIndent.MenuPos = new System.Drawing.Point(0, 0);
            this._btnFirstLineIndent.Name = "_btnFirstLineIndent";
            this._btnFirstLineIndent.Radius = 6;
            this._btnFirstLineIndent.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnFirstLineIndent.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnFirstLineIndent.SplitDistance = 13;
            this._btnFirstLineIndent.Title = "";
            this._toolTip.SetToolTip(this._btnFirstLineIndent, resources.GetString("_btnFirstLineIndent.ToolTip"));
            this._btnFirstLineIndent.UseVisualStyleBackColor = true;
            // 
            // _btnNumberedList
            // 
            resources.ApplyResources(this._btnNumberedList, "_btnNumberedList");
            this._btnNumberedList.Arrow = RibbonMenuButton.EArrow.None;
            this._btnNumberedList.BackColor = System.Drawing.Color.Transparent;
            this._btnNumberedList.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnNumberedList.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnNumberedList.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnNumberedList.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnNumberedList.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnNumberedList.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            numberedListSettings1.Appendix = ".";
            simpleColor1.Alpha = ((byte)(255));
            simpleColor1.B = ((byte)(0));
            simpleColor1.G = ((byte)(0));
            simpleColor1.R = ((byte)(0));
            customFontSettings1.Color = simpleColor1;
            customFontSettings1.FontName = "";
            customFontSettings1.FontStyle = System.Drawing.FontStyle.Regular;
            customFontSettings1.UseCustomSettings = false;
            numberedListSettings1.CustomFontSettings = customFontSettings1;
            numberedListSettings1.Id = new System.Guid("4a649855-284c-4b03-a5be-44711881afe7");
            numberedListSettings1.IsUpperCase = false;
            numberedListSettings1.NumeralType = minoTec.Interface.NumeralType.Normal;
            numberedListSettings1.Prefix = "";
            numberedListSettings1.SizeFactor = 100D;
            numberedListSettings1.Spacing = 5D;
            numberedListSettings1.StartingNumber = 1;
            numberedListSettings1.VerticalPosAdjustment = 0D;
            this._btnNumberedList.CurrentData = numberedListSettings1;
            this._btnNumberedList.FadingSpeed = 35;
            this._btnNumberedList.FlatAppearance.BorderSize = 0;
            this._btnNumberedList.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnNumberedList.Image = global::minoTec.Controls.Properties.Resources.NumberedList;
            this._btnNumberedList.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnNumberedList.ImageOffsetX = 3;
            this._btnNumberedList.ImageOffsetY = 0;
            this._btnNumberedList.IsPressed = false;
            this._btnNumberedList.KeepPress = false;
            this._btnNumberedList.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnNumberedList.MenuPadding = new System.Windows.Forms.Padding(8, 2, 1, 2);
            this._btnNumberedList.MenuPos = new System.Drawing.Point(0, 0);
            this._btnNumberedList.Name = "_btnNumberedList";
            this._btnNumberedList.Radius = 6;
            this._btnNumberedList.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnNumberedList.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnNumberedList.SplitDistance = 13;
            this._btnNumberedList.Title = "";
            this._toolTip.SetToolTip(this._btnNumberedList, resources.GetString("_btnNumberedList.ToolTip"));
            this._btnNumberedList.UseVisualStyleBackColor = true;
            // 
            // _btnBulletedList
            // 
            resources.ApplyResources(this._btnBulletedList, "_btnBulletedList");
            this._btnBulletedList.Arrow = RibbonMenuButton.EArrow.None;
            this._btnBulletedList.BackColor = System.Drawing.Color.Transparent;
            this._btnBulletedList.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnBulletedList.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnBulletedList.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnBulletedList.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnBulletedList.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnBulletedList.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            basicImageData1.Height = 0;
            basicImageData1.ImageData = null;
            basicImageData1.Width = 0;
            bulletedListSettings1.BulletImage = basicImageData1;
            bulletedListSettings1.BulletType = minoTec.Interface.BulletType.Symbol;
            simpleColor2.Alpha = ((byte)(255));
            simpleColor2.B = ((byte)(0));
            simpleColor2.G = ((byte)(0));
            simpleColor2.R = ((byte)(0));
            customFontSettings2.Color = simpleColor2;
            customFontSettings2.FontName = "";
            customFontSettings2.FontStyle = System.Drawing.FontStyle.Regular;
            customFontSettings2.UseCustomSettings = false;
            bulletedListSettings1.CustomFontSettings = customFontSettings2;
            bulletedListSettings1.Id = new System.Guid("c97d9b95-e17a-4c45-8674-af892e71eb21");
            bulletedListSettings1.SizeFactor = 100D;
            bulletedListSettings1.Spacing = 5D;
            bulletedListSettings1.SymbolChar = 'l';
            bulletedListSettings1.SymbolFont = "Wingdings";
            bulletedListSettings1.VerticalPosAdjustment = 0D;
            this._btnBulletedList.CurrentData = bulletedListSettings1;
            this._btnBulletedList.KeepPress = false;
            this._btnBulletedList.FadingSpeed = 35;
            this._btnBulletedList.FlatAppearance.BorderSize = 0;
            this._btnBulletedList.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnBulletedList.Image = global::minoTec.Controls.Properties.Resources.BulletedList;
            this._btnBulletedList.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnBulletedList.ImageOffsetX = 3;
            this._btnBulletedList.ImageOffsetY = 0;
            this._btnBulletedList.IsPressed = false;
            this._btnBulletedList.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnBulletedList.MenuPadding = new System.Windows.Forms.Padding(8, 2, 1, 2);
            this._btnBulletedList.MenuPos = new System.Drawing.Point(0, 0);
            this._btnBulletedList.Name = "_btnBulletedList";
            this._btnBulletedList.Radius = 6;
            this._btnBulletedList.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnBulletedList.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnBulletedList.SplitDistance = 13;
            this._btnBulletedList.Title = "";
            this._btnBulletedList.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnBulletedList, resources.GetString("_btnBulletedList.ToolTip"));
            // 
            // _btnLineSpacing
            // 
            resources.ApplyResources(this._btnLineSpacing, "_btnLineSpacing");
            this._btnLineSpacing.Arrow = RibbonMenuButton.EArrow.None;
            this._btnLineSpacing.BackColor = System.Drawing.Color.Transparent;
            this._btnLineSpacing.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnLineSpacing.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnLineSpacing.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnLineSpacing.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnLineSpacing.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnLineSpacing.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnLineSpacing.CurrentData = null;
            this._btnLineSpacing.DropDownControl = this._menuLineSpacing;
            this._btnLineSpacing.FadingSpeed = 35;
            this._btnLineSpacing.FlatAppearance.BorderSize = 0;
            this._btnLineSpacing.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnLineSpacing.Image = global::minoTec.Controls.Properties.Resources.text_line_spacing;
            this._btnLineSpacing.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnLineSpacing.ImageOffsetX = 3;
            this._btnLineSpacing.ImageOffsetY = 0;
            this._btnLineSpacing.IsPressed = false;
            this._btnLineSpacing.KeepPress = false;
            this._btnLineSpacing.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLineSpacing.MenuPadding = new System.Windows.Forms.Padding(8, 2, 1, 2);
            this._btnLineSpacing.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLineSpacing.Name = "_btnLineSpacing";
            this._btnLineSpacing.Radius = 6;
            this._btnLineSpacing.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnLineSpacing.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnLineSpacing.SplitDistance = 13;
            this._btnLineSpacing.Title = "";
            this._btnLineSpacing.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnLineSpacing, resources.GetString("_btnLineSpacing.ToolTip"));
            // 
            // _menuLineSpacing
            // 
            resources.ApplyResources(this._menuLineSpacing, "_menuLineSpacing");
            this._menuLineSpacing.Name = "_contextMenuLineSpacing";
            this._toolTip.SetToolTip(this._menuLineSpacing, resources.GetString("_menuLineSpacing.ToolTip"));
            // 
            // _btnSpecialCharSymbol
            // 
            resources.ApplyResources(this._btnSpecialCharSymbol, "_btnSpecialCharSymbol");
            this._btnSpecialCharSymbol.Arrow = RibbonMenuButton.EArrow.None;
            this._btnSpecialCharSymbol.BackColor = System.Drawing.Color.Transparent;
            this._btnSpecialCharSymbol.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnSpecialCharSymbol.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnSpecialCharSymbol.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnSpecialCharSymbol.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnSpecialCharSymbol.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnSpecialCharSymbol.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnSpecialCharSymbol.ContentBottomPadding = 5;
            this._btnSpecialCharSymbol.FadingSpeed = 35;
            this._btnSpecialCharSymbol.FlatAppearance.BorderSize = 0;
            this._btnSpecialCharSymbol.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnSpecialCharSymbol.Image = global::minoTec.Controls.Properties.Resources.SpecialSymbol;
            this._btnSpecialCharSymbol.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnSpecialCharSymbol.ImageOffsetX = 5;
            this._btnSpecialCharSymbol.ImageOffsetY = 1;
            this._btnSpecialCharSymbol.IsPressed = false;
            this._btnSpecialCharSymbol.KeepPress = false;
            this._btnSpecialCharSymbol.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnSpecialCharSymbol.MenuPos = new System.Drawing.Point(0, 0);
            this._btnSpecialCharSymbol.Name = "_btnSpecialCharSymbol";
            this._btnSpecialCharSymbol.Radius = 6;
            this._btnSpecialCharSymbol.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnSpecialCharSymbol.ShowItemToolTip = false;
            this._btnSpecialCharSymbol.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnSpecialCharSymbol.SplitDistance = 13;
            this._btnSpecialCharSymbol.Title = "";
            this._btnSpecialCharSymbol.DataChanged += new System.EventHandler(this._btnSpecialCharSymbol_DataChanged);
            this._btnSpecialCharSymbol.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnSpecialCharSymbol, resources.GetString("_btnSpecialCharSymbol.ToolTip"));
            // 
            // _btnVAlignBottom
            // 
            resources.ApplyResources(this._btnVAlignBottom, "_btnVAlignBottom");
            this._btnVAlignBottom.Arrow = RibbonMenuButton.EArrow.None;
            this._btnVAlignBottom.BackColor = System.Drawing.Color.Transparent;
            this._btnVAlignBottom.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnVAlignBottom.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnVAlignBottom.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnVAlignBottom.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnVAlignBottom.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnVAlignBottom.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnVAlignBottom.DropDownControl = null;
            this._btnVAlignBottom.FadingSpeed = 20;
            this._btnVAlignBottom.FlatAppearance.BorderSize = 0;
            this._btnVAlignBottom.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnVAlignBottom.GroupPos = RibbonMenuButton.EGroupPos.Right;
            this._btnVAlignBottom.Image = global::minoTec.Controls.Properties.Resources.align_bellow;
            this._btnVAlignBottom.ImageLocation = RibbonMenuButton.EImageLocation.Right;
            this._btnVAlignBottom.ImageOffsetX = 2;
            this._btnVAlignBottom.ImageOffsetY = 3;
            this._btnVAlignBottom.IsPressed = false;
            this._btnVAlignBottom.KeepPress = true;
            this._btnVAlignBottom.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnVAlignBottom.MenuPos = new System.Drawing.Point(0, 0);
            this._btnVAlignBottom.Name = "_btnVAlignBottom";
            this._btnVAlignBottom.Radius = 8;
            this._btnVAlignBottom.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnVAlignBottom.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnVAlignBottom.SplitDistance = 0;
            this._btnVAlignBottom.Title = "";
            this._btnVAlignBottom.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnVAlignBottom, resources.GetString("_btnVAlignBottom.ToolTip"));
            // 
            // _btnVAlignMiddle
            // 
            resources.ApplyResources(this._btnVAlignMiddle, "_btnVAlignMiddle");
            this._btnVAlignMiddle.Arrow = RibbonMenuButton.EArrow.None;
            this._btnVAlignMiddle.BackColor = System.Drawing.Color.Transparent;
            this._btnVAlignMiddle.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnVAlignMiddle.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnVAlignMiddle.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnVAlignMiddle.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnVAlignMiddle.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnVAlignMiddle.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnVAlignMiddle.DropDownControl = null;
            this._btnVAlignMiddle.FadingSpeed = 20;
            this._btnVAlignMiddle.FlatAppearance.BorderSize = 0;
            this._btnVAlignMiddle.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnVAlignMiddle.GroupPos = RibbonMenuButton.EGroupPos.Middle;
            this._btnVAlignMiddle.Image = global::minoTec.Controls.Properties.Resources.align_middle;
            this._btnVAlignMiddle.ImageLocation = RibbonMenuButton.EImageLocation.Right;
            this._btnVAlignMiddle.ImageOffsetX = 2;
            this._btnVAlignMiddle.ImageOffsetY = 3;
            this._btnVAlignMiddle.IsPressed = false;
            this._btnVAlignMiddle.KeepPress = true;
            this._btnVAlignMiddle.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnVAlignMiddle.MenuPos = new System.Drawing.Point(0, 0);
            this._btnVAlignMiddle.Name = "_btnVAlignMiddle";
            this._btnVAlignMiddle.Radius = 8;
            this._btnVAlignMiddle.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnVAlignMiddle.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnVAlignMiddle.SplitDistance = 0;
            this._btnVAlignMiddle.Title = "";
            this._btnVAlignMiddle.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnVAlignMiddle, resources.GetString("_btnVAlignMiddle.ToolTip"));
            // 
            // _btnVAlignTop
            // 
            resources.ApplyResources(this._btnVAlignTop, "_btnVAlignTop");
            this._btnVAlignTop.Arrow = RibbonMenuButton.EArrow.None;
            this._btnVAlignTop.BackColor = System.Drawing.Color.Transparent;
            this._btnVAlignTop.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnVAlignTop.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnVAlignTop.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnVAlignTop.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnVAlignTop.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnVAlignTop.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnVAlignTop.DropDownControl = null;
            this._btnVAlignTop.FadingSpeed = 20;
            this._btnVAlignTop.FlatAppearance.BorderSize = 0;
            this._btnVAlignTop.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnVAlignTop.GroupPos = RibbonMenuButton.EGroupPos.Left;
            this._btnVAlignTop.Image = global::minoTec.Controls.Properties.Resources.align_above;
            this._btnVAlignTop.ImageLocation = RibbonMenuButton.EImageLocation.Right;
            this._btnVAlignTop.ImageOffsetX = 2;
            this._btnVAlignTop.ImageOffsetY = 3;
            this._btnVAlignTop.IsPressed = false;
            this._btnVAlignTop.KeepPress = true;
            this._btnVAlignTop.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnVAlignTop.MenuPos = new System.Drawing.Point(0, 0);
            this._btnVAlignTop.Name = "_btnVAlignTop";
            this._btnVAlignTop.Radius = 8;
            this._btnVAlignTop.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnVAlignTop.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnVAlignTop.SplitDistance = 0;
            this._btnVAlignTop.Title = "";
            this._btnVAlignTop.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnVAlignTop, resources.GetString("_btnVAlignTop.ToolTip"));
            // 
            // _btnMargin
            // 
            resources.ApplyResources(this._btnMargin, "_btnMargin");
            this._btnMargin.Arrow = RibbonMenuButton.EArrow.None;
            this._btnMargin.BackColor = System.Drawing.Color.Transparent;
            this._btnMargin.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnMargin.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnMargin.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnMargin.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnMargin.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnMargin.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnMargin.CurrentData = null;
            this._btnMargin.DropDownControl = null;
            this._btnMargin.FadingSpeed = 35;
            this._btnMargin.FlatAppearance.BorderSize = 0;
            this._btnMargin.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnMargin.Image = global::minoTec.Controls.Properties.Resources.document_margins;
            this._btnMargin.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnMargin.ImageOffsetX = 3;
            this._btnMargin.ImageOffsetY = 0;
            this._btnMargin.IsPressed = false;
            this._btnMargin.KeepPress = false;
            this._btnMargin.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnMargin.MenuPadding = new System.Windows.Forms.Padding(8, 2, 1, 2);
            this._btnMargin.MenuPos = new System.Drawing.Point(0, 0);
            this._btnMargin.Name = "_btnMargin";
            this._btnMargin.Radius = 6;
            this._btnMargin.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnMargin.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnMargin.SplitDistance = 13;
            this._btnMargin.Title = "";
            this._btnMargin.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnMargin, resources.GetString("_btnMargin.ToolTip"));
            // 
            // _btnAlignRight
            // 
            resources.ApplyResources(this._btnAlignRight, "_btnAlignRight");
            this._btnAlignRight.Arrow = RibbonMenuButton.EArrow.None;
            this._btnAlignRight.BackColor = System.Drawing.Color.Transparent;
            this._btnAlignRight.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnAlignRight.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnAlignRight.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlignRight.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnAlignRight.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlignRight.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnAlignRight.DropDownControl = null;
            this._btnAlignRight.FadingSpeed = 20;
            this._btnAlignRight.FlatAppearance.BorderSize = 0;
            this._btnAlignRight.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnAlignRight.GroupPos = RibbonMenuButton.EGroupPos.Right;
            this._btnAlignRight.Image = global::minoTec.Controls.Properties.Resources.text_align_right;
            this._btnAlignRight.ImageLocation = RibbonMenuButton.EImageLocation.Right;
            this._btnAlignRight.ImageOffsetX = 2;
            this._btnAlignRight.ImageOffsetY = 3;
            this._btnAlignRight.IsPressed = false;
            this._btnAlignRight.KeepPress = true;
            this._btnAlignRight.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlignRight.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlignRight.Name = "_btnAlignRight";
            this._btnAlignRight.Radius = 8;
            this._btnAlignRight.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnAlignRight.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnAlignRight.SplitDistance = 0;
            this._btnAlignRight.Title = "";
            this._btnAlignRight.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnAlignRight, resources.GetString("_btnAlignRight.ToolTip"));
            // 
            // _btnAlignCenter
            // 
            resources.ApplyResources(this._btnAlignCenter, "_btnAlignCenter");
            this._btnAlignCenter.Arrow = RibbonMenuButton.EArrow.None;
            this._btnAlignCenter.BackColor = System.Drawing.Color.Transparent;
            this._btnAlignCenter.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnAlignCenter.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnAlignCenter.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlignCenter.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnAlignCenter.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlignCenter.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnAlignCenter.DropDownControl = null;
            this._btnAlignCenter.FadingSpeed = 20;
            this._btnAlignCenter.FlatAppearance.BorderSize = 0;
            this._btnAlignCenter.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnAlignCenter.GroupPos = RibbonMenuButton.EGroupPos.Middle;
            this._btnAlignCenter.Image = global::minoTec.Controls.Properties.Resources.text_align_center;
            this._btnAlignCenter.ImageLocation = RibbonMenuButton.EImageLocation.Right;
            this._btnAlignCenter.ImageOffsetX = 2;
            this._btnAlignCenter.ImageOffsetY = 3;
            this._btnAlignCenter.IsPressed = false;
            this._btnAlignCenter.KeepPress = true;
            this._btnAlignCenter.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlignCenter.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlignCenter.Name = "_btnAlignCenter";
            this._btnAlignCenter.Radius = 8;
            this._btnAlignCenter.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnAlignCenter.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnAlignCenter.SplitDistance = 0;
            this._btnAlignCenter.Title = "";
            this._btnAlignCenter.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnAlignCenter, resources.GetString("_btnAlignCenter.ToolTip"));
            // 
            // _btnAlignLeft
            // 
            resources.ApplyResources(this._btnAlignLeft, "_btnAlignLeft");
            this._btnAlignLeft.Arrow = RibbonMenuButton.EArrow.None;
            this._btnAlignLeft.BackColor = System.Drawing.Color.Transparent;
            this._btnAlignLeft.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnAlignLeft.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnAlignLeft.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlignLeft.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnAlignLeft.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlignLeft.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnAlignLeft.DropDownControl = null;
            this._btnAlignLeft.FadingSpeed = 20;
            this._btnAlignLeft.FlatAppearance.BorderSize = 0;
            this._btnAlignLeft.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnAlignLeft.GroupPos = RibbonMenuButton.EGroupPos.Left;
            this._btnAlignLeft.Image = global::minoTec.Controls.Properties.Resources.text_align_left;
            this._btnAlignLeft.ImageLocation = RibbonMenuButton.EImageLocation.Right;
            this._btnAlignLeft.ImageOffsetX = 2;
            this._btnAlignLeft.ImageOffsetY = 3;
            this._btnAlignLeft.IsPressed = false;
            this._btnAlignLeft.KeepPress = true;
            this._btnAlignLeft.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlignLeft.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlignLeft.Name = "_btnAlignLeft";
            this._btnAlignLeft.Radius = 8;
            this._btnAlignLeft.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnAlignLeft.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnAlignLeft.SplitDistance = 0;
            this._btnAlignLeft.Title = "";
            this._btnAlignLeft.UseVisualStyleBackColor = true;
            this._toolTip.SetToolTip(this._btnAlignLeft, resources.GetString("_btnAlignLeft.ToolTip"));
            // 
            // TextSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gboxContent);
            this.Name = "TextSettingsControl";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.TextSettingsControl_Load);
            this.EnabledChanged += new System.EventHandler(this.TextSettingsControl_EnabledChanged);
            this._gboxContent.ResumeLayout(false);
            this._panelText.ResumeLayout(false);
            this._panelText.PerformLayout();
            this._panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private RibbonGroupBox _gboxContent;
        private System.Windows.Forms.Panel _panelText;
        private System.Windows.Forms.Panel _panelButtons;
        private RibbonMenuButton _btnAlignRight;
        private RibbonMenuButton _btnAlignCenter;
        private RibbonMenuButton _btnAlignLeft;
        private System.Windows.Forms.TextBox _txtBox;
        private minoTec.Utility.DropDownButton _btnMargin;
        private System.Windows.Forms.ToolTip _toolTip;
        private RibbonMenuButton _btnVAlignBottom;
        private RibbonMenuButton _btnVAlignMiddle;
        private RibbonMenuButton _btnVAlignTop;
        private minoTec.Utility.SpecialCharSymbolButton _btnSpecialCharSymbol;
        private minoTec.Utility.DropDownButton _btnLineSpacing;
        private System.Windows.Forms.ContextMenuStrip _menuLineSpacing;
        private BulletedListButton _btnBulletedList;
        private NumberedListButton _btnNumberedList;
        private minoTec.Utility.FirstLineIndentButton _btnFirstLineIndent;
    }
}
