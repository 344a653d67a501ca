/*
 * Edits Word, Excel, PowerPoint and Outlook options held in one MSOfficeSettings instance that the
 * control owns. Callers push values in with SetData and read them back with GetData, and both of
 * these copy, so the caller's object and _data never share state. Each user edit runs
 * OnDataChanged, which copies every field from the controls into _data and redraws the controls
 * from _data unless a TextBox raised the edit. It then refreshes which text boxes are enabled and
 * raises DataChanged. While _changedByCode is true, OnDataChanged does nothing, so code writing to
 * the controls does not feed back into that path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Controls;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Office 設置分頁控制項
    /// 【架構原則】
    /// 1. 代理模式：只負責 UI 顯示，不處理業務邏輯
    /// 2. 數據傳遞：SetData/GetData 進行數據複製
    /// 3. 事件觸發：使用者輸入變更時觸發 DataChanged 事件
    /// 4. 狀態管理：_changedByCode 標記是否由程式碼改變，避免事件遞迴
    /// </summary>
    public class OfficeSettingsControl : UserControl
    {
        #region 成員變數 (Member Variables)

        /// <summary>
        /// 成員變數 - Office 設置數據容器
        /// 用途：存儲 Word、Excel、PowerPoint、Outlook 的所有設置參數
        /// 說明：直接使用公共類型（MSOfficeSettings），便於與其他層級共用
        /// </summary>
        private MSOfficeSettings _data;

        /// <summary>
        /// 旗標：標示數據是否由程式碼改變
        /// true：由程式碼觸發的改變，不觸發 DataChanged 事件
        /// false：由使用者操作觸發的改變，會觸發 DataChanged 事件
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// Word 標籤解析器
        /// 用途：為 Word 文本框提供標籤替換功能
        /// </summary>
        private VariableButtonController _variableButtonControllerWord;

        /// <summary>
        /// PowerPoint 標籤解析器
        /// 用途：為 PowerPoint 文本框提供標籤替換功能
        /// </summary>
        private VariableButtonController _variableButtonControllerPowerPoint;

        /// <summary>
        /// Outlook 標籤解析器
        /// 用途：為 Outlook 郵件主旨提供標籤替換功能
        /// </summary>
        private VariableButtonController _variableButtonControllerOutlook;

        /// <summary>
        /// 頁面方向下拉控制
        /// 用途：Auto/Portrait/Landscape
        /// </summary>
        private ComboDropList _cbWordOrientation;

        #endregion

        #region 公共事件 (Public Events)

        /// <summary>
        /// Office 設置資料變更事件
        /// 觸發時機：使用者修改任一字段時
        /// </summary>
        public event EventHandler DataChanged;

        #endregion

        #region 建構子 (Constructor)

        /// <summary>
        /// 預設建構子
        /// 行爲：
        /// 1. 設置 _changedByCode = true（防止初始化時觸發事件）
        /// 2. 初始化 Designer 控制項
        /// 3. 執行成員變數初始化
        /// 4. 恢復 _changedByCode = false
        /// </summary>
        public OfficeSettingsControl()
        {
            // The flag is set before InitializeComponent because that method wires OnDataChanged
            // to the controls' change events, and _data stays null until InitMembers runs; any
            // change event raised in between returns early instead of collecting into a missing
            // instance.
            _changedByCode = true;
            InitializeComponent();
            InitMembers();
            // From here on, user edits reach OnDataChanged. The controls show their designer
            // defaults until Load or SetData runs UpdateUI.
            _changedByCode = false;
        }

        #endregion

        #region 初始化方法 (Initialization)

        /// <summary>
        /// 成員變數初始化方法
        /// 做什麼：
        /// 1. 創建 MSOfficeSettings 實例
        /// 2. 初始化 Word、PowerPoint、Outlook 的 VariableButtonController
        /// 3. 初始化 Word 頁面方向下拉選單
        /// 時機：由建構子調用
        /// </summary>
        private void InitMembers()
        {
            // _data is created once and never reassigned, so SetData, GetData and every
            // Collect/Update helper work on this same instance.
            _data = new MSOfficeSettings();
            // Each controller pairs a variable button with one text box and shares the single
            // tooltip; Outlook's is tied to the subject box, not to To or CC.
            _variableButtonControllerWord = new VariableButtonController(_btnWordVariable, _txtWordImageText, _toolTip);
            _variableButtonControllerPowerPoint = new VariableButtonController(_btnPowerPointVariable, _txtPowerPointImageText, _toolTip);
            _variableButtonControllerOutlook = new VariableButtonController(_btnOutlookVariable, _txtOutlookEmailSubject, _toolTip);

            // UpdateWordUI and CollectWordDataFromUI cast the integer keys given to AddItem to and
            // from PageOrientation through CurrentItemInt; the list positions play no part. So the
            // Auto entry is listed first but has key 2, and picking the Landscape entry stores
            // (PageOrientation)1.
            _cbWordOrientation = new ComboDropList();
            _cbWordOrientation.Init(_cboxWordOrientation);
            _cbWordOrientation.AddItem(2, Resources.OfficeSettingsControl_WordOrientationAuto);
            _cbWordOrientation.AddItem(0, Resources.OfficeSettingsControl_WordOrientationPortrait);
            _cbWordOrientation.AddItem(1, Resources.OfficeSettingsControl_WordOrientationLandscape);
        }

        #endregion

        #region 公共數據訪問方法 (Public Data Access)

        /// <summary>
        /// 設置資料到控制項
        /// 代理模式：接收外部資料並複製到內部數據容器
        /// </summary>
        /// <param name="data">Office 設置資料（MSOfficeSettings）</param>
        public void SetData(MSOfficeSettings data)
        {
            // This copies into the control's own instance, so later UI edits do not touch the
            // caller's object. The controls are refreshed right away to show these values.
            _data.CopyFrom(data);
            UpdateUI();
            SetControlStatus();
        }

        /// <summary>
        /// 從控制項取得資料
        /// 代理模式：將內部數據複製到外部資料容器
        /// </summary>
        /// <param name="data">接收資料的 MSOfficeSettings 實例</param>
        public void GetData(MSOfficeSettings data)
        {
            // A null target is skipped, and then nothing is copied.
            if (data != null)
            {
                // _data is already current, because OnDataChanged collects into it on each user
                // edit, so no collection step is needed before copying out.
                data.CopyFrom(_data);
            }
        }

        #endregion

        #region 數據轉換方法 (Data Conversion)

        /// <summary>
        /// 從 UI 元件收集數據到 _data
        /// 做什麼：
        /// 1. 讀取 CheckBox 狀態 → 布林值
        /// 2. 讀取 TextBox 文本 → 字串
        /// 3. 對所有字串調用 .Trim()
        /// 4. 更新 Word、Excel、PowerPoint、Outlook 設置
        /// 時機：使用者修改 UI 時
        /// </summary>
        private void CollectDataFromUI()
        {
            // Each helper reads every field of its section, so one edit anywhere rewrites all four
            // sections of _data from the current control values.
            CollectWordDataFromUI();
            CollectExcelDataFromUI();
            CollectPowerPointDataFromUI();
            CollectOutlookDataFromUI();
        }

        /// <summary>
        /// 從 _data 更新到 UI 元件
        /// 做什麼：
        /// 1. 將布林值 → CheckBox.Checked
        /// 2. 將字串 → TextBox.Text
        /// 時機：控制項載入時及資料變更後調用
        /// </summary>
        private void UpdateUI()
        {
            // The previous flag value is saved and restored, not forced to false, so UpdateUI can
            // run inside a block that already set the flag without clearing it early.
            bool changedByCode = _changedByCode;
            _changedByCode = true; // 防止更新 UI 時觸發事件
            try
            {
                UpdateWordUI();
                UpdateExcelUI();
                UpdatePowerPointUI();
                UpdateOutlookUI();
            }
            finally
            {
                // This runs even if an update throws, so a failure cannot leave the control
                // ignoring every later user edit.
                _changedByCode = changedByCode;
            }
        }

        /// <summary>
        /// 更新 Word UI
        /// </summary>
        private void UpdateWordUI()
        {
            MSWordSettings wordSettings = _data.WordSettings;
            // These assignments raise CheckedChanged and TextChanged, which reach OnDataChanged
            // and return at once because UpdateUI has set the flag.
            _cboxWordCreateNew.Checked = wordSettings.AlwaysCreateNew;
            _cboxWordIncludeText.Checked = wordSettings.IncludeText;
            _txtWordImageText.Text = wordSettings.ImageText;
            // The enum value selects the item registered under the same key; a stored 2 selects
            // the entry added with key 2, the Auto label.
            _cbWordOrientation.CurrentItemInt = (int)wordSettings.PageOrientation;
        }

        /// <summary>
        /// 更新 Excel UI
        /// </summary>
        private void UpdateExcelUI()
        {
            MSExcelSettings excelSettings = _data.ExcelSettings;
            _cboxExcelCreateNew.Checked = excelSettings.AlwaysCreateNew;
            _cboxExcelNewSheet.Checked = excelSettings.NewSheet;
        }

        /// <summary>
        /// 更新 PowerPoint UI
        /// </summary>
        private void UpdatePowerPointUI()
        {
            MSPowerPointSettings powerPointSettings = _data.PowerPointSettings;
            _cboxPowerPointCreateNew.Checked = powerPointSettings.AlwaysCreateNew;
            _cboxPowerPointNewSlide.Checked = powerPointSettings.NewSlide;
            _cboxPowerPointIncludeText.Checked = powerPointSettings.IncludeText;
            _txtPowerPointImageText.Text = powerPointSettings.ImageText;
        }

        /// <summary>
        /// 更新 Outlook UI
        /// </summary>
        private void UpdateOutlookUI()
        {
            MSOutlookSettings outlookSettings = _data.OutlookSettings;
            _txtOutlookEmailTo.Text = outlookSettings.EmailTo;
            _txtOutlookEmailCC.Text = outlookSettings.EmailCC;
            _txtOutlookEmailSubject.Text = outlookSettings.EmailSubject;
            _cbOutlookAutoSend.Checked = outlookSettings.AutoSend;
        }

        /// <summary>
        /// 從 UI 收集 Word 數據
        /// </summary>
        private void CollectWordDataFromUI()
        {
            MSWordSettings wordSettings = _data.WordSettings;
            wordSettings.AlwaysCreateNew = _cboxWordCreateNew.Checked;
            wordSettings.IncludeText = _cboxWordIncludeText.Checked;
            // The trimmed text goes into _data, but the box itself is not rewritten because
            // TextBox senders skip UpdateUI. Typing " abc " stores "abc" while the box still shows
            // " abc " until the next redraw.
            wordSettings.ImageText = _txtWordImageText.Text.Trim();
            // The key of the selected item is cast straight to the enum, so the keys in
            // InitMembers must stay in step with PageOrientation's values.
            wordSettings.PageOrientation = (PageOrientation)_cbWordOrientation.CurrentItemInt;
        }

        /// <summary>
        /// 從 UI 收集 Excel 數據
        /// </summary>
        private void CollectExcelDataFromUI()
        {
            MSExcelSettings excelSettings = _data.ExcelSettings;
            excelSettings.AlwaysCreateNew = _cboxExcelCreateNew.Checked;
            excelSettings.NewSheet = _cboxExcelNewSheet.Checked;
        }

        /// <summary>
        /// 從 UI 收集 PowerPoint 數據
        /// </summary>
        private void CollectPowerPointDataFromUI()
        {
            MSPowerPointSettings powerPointSettings = _data.PowerPointSettings;
            powerPointSettings.AlwaysCreateNew = _cboxPowerPointCreateNew.Checked;
            powerPointSettings.NewSlide = _cboxPowerPointNewSlide.Checked;
            powerPointSettings.IncludeText = _cboxPowerPointIncludeText.Checked;
            powerPointSettings.ImageText = _txtPowerPointImageText.Text.Trim();
        }

        /// <summary>
        /// 從 UI 收集 Outlook 數據
        /// </summary>
        private void CollectOutlookDataFromUI()
        {
            MSOutlookSettings outlookSettings = _data.OutlookSettings;
            // To, CC and subject are trimmed the same way; a box holding only spaces is stored as
            // an empty string.
            outlookSettings.EmailTo = _txtOutlookEmailTo.Text.Trim();
            outlookSettings.EmailCC = _txtOutlookEmailCC.Text.Trim();
            outlookSettings.EmailSubject = _txtOutlookEmailSubject.Text.Trim();
            outlookSettings.AutoSend = _cbOutlookAutoSend.Checked;
        }

        #endregion

        #region 控制項狀態管理 (Control State Management)

        /// <summary>
        /// 設置控制項啟用/禁用狀態
        /// </summary>
        private void SetControlStatus()
        {
            // 當 "Include Text" 勾選/取消勾選時，啟用/禁用 Text 欄位
            _txtWordImageText.Enabled = _data.WordSettings.IncludeText;
            // This reads _data, not the check boxes, so it must run after _data is set or
            // collected; SetData, Load and OnDataChanged each call it right after UpdateUI.
            _txtPowerPointImageText.Enabled = _data.PowerPointSettings.IncludeText;
        }

        #endregion

        #region 事件觸發方法 (Event Firing)

        /// <summary>
        /// 觸發資料變更事件
        /// </summary>
        private void FireEvent_DataChanged()
        {
            // With no subscriber, nothing is raised. The arguments carry no values, so a listener
            // reads the new settings through GetData.
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        /// <summary>
        /// This returns false only for TextBox senders. Redrawing while the user types would
        /// replace the box's text with the trimmed value and reset the caret, so only check boxes
        /// and the combo box trigger a full redraw.
        /// </summary>
        private bool NeedUpdateUI(object sender)
        {
            bool edited = sender is TextBox;
            return !edited;
        }
        #endregion

        #region UserControl 事件處理 (UserControl Event Handlers)

        /// <summary>
        /// UserControl 載入完成後執行
        /// 做什麼：
        /// 1. 初始化控制項值
        /// 時機：UserControl 首次顯示時
        /// </summary>
        private void OfficeSettingsControl_Load(object sender, EventArgs e)
        {
            // The controls are drawn from whatever _data holds when the control is first shown,
            // which covers the case where SetData was not called beforehand. Exceptions are
            // reported through LogHelper instead of escaping the Load event.
            try
            {
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// UI 元件改變時觸發
        /// 做什麼：
        /// 1. 檢查 _changedByCode（若為 true 則直接返回）
        /// 2. 收集 UI 數據
        /// 3. 若發送者不是 TextBox，更新 UI 並設置控制項狀態
        /// 4. 觸發外部事件
        /// 時機：CheckBox、TextBox、ComboBox 改變時
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // While code is writing to the controls, this returns at once, so UpdateUI's own
            // assignments cannot loop back into collecting and raising events.
            if (_changedByCode)
                return;
            try
            {
                // Collection comes first so the redraw uses fresh data. When Word's Include Text
                // is unchecked, IncludeText becomes false, UpdateUI rewrites the controls,
                // SetControlStatus disables the Word text box, and then DataChanged fires.
                CollectDataFromUI();
                if (NeedUpdateUI(sender))
                {
                    UpdateUI();
                    SetControlStatus();
                }
                // The event fires after _data is updated, so a handler calling GetData sees the
                // edit. Text box edits raise it too, even though they skip the redraw.
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                // If any step throws, the error is shown and not rethrown, and DataChanged is not
                // raised for that edit.
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region 設計工具產生的程式碼 (Designer Generated Code)

        /// <summary>
        /// The context menus and the tooltip are created with this container, so Dispose releases
        /// them through it.
        /// </summary>
        private IContainer components;
        private TabControl _tabOffice;
        private TabPage tabPageWord;
        private TabPage tabPageOutlook;
        private CheckBox _cbOutlookAutoSend;
        private GroupBox _gboxOutlookEmail;
        private TextBox _txtOutlookEmailSubject;
        private TextBox _txtOutlookEmailCC;
        private TextBox _txtOutlookEmailTo;
        private Label _lblOutlookEmailTo;
        private Label label2;
        private Label label1;
        private CheckBox _cboxWordIncludeText;
        private TabPage tabPageExcel;
        private CheckBox _cboxExcelNewSheet;
        private TabPage tabPagePowerPoint;
        private CheckBox _cboxPowerPointIncludeText;
        private CheckBox _cboxPowerPointNewSlide;
        private CheckBox _cboxWordCreateNew;
        private TextBox _txtWordImageText;
        private CheckBox _cboxExcelCreateNew;
        private CheckBox _cboxPowerPointCreateNew;
        private TextBox _txtPowerPointImageText;
        private ToolTip _toolTip;
        private RibbonMenuButton _btnWordVariable;
        private ContextMenuStrip _menuWordVariables;
        private RibbonMenuButton _btnPowerPointVariable;
        private RibbonMenuButton _btnOutlookVariable;
        private ContextMenuStrip _menuPowerPointVariables;
        private ContextMenuStrip _menuOutlookVariables;
        private ComboBox _cboxWordOrientation;
        private Label _lblWordOrientation;

        /// <summary>
        /// 清除任何使用中的資源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container's components are released only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 設定變數按鈕的共用外觀
        /// </summary>
        private static void SetupVariableButton(RibbonMenuButton button, ContextMenuStrip menu, string name)
        {
            // The three variable buttons share this setup so they look alike; it also attaches the
            // given menu as the drop-down. It runs after ApplyResources in InitializeComponent, so
            // the values set here override any the resource file gives for the same properties.
            button.Arrow = RibbonMenuButton.EArrow.None;
            button.BackColor = Color.Transparent;
            button.ColorBase = Color.FromArgb(186, 209, 240);
            button.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            button.ColorOn = Color.FromArgb(255, 214, 78);
            button.ColorOnStroke = Color.FromArgb(196, 177, 118);
            button.ColorPress = Color.FromArgb(255, 128, 0);
            button.ColorPressStroke = Color.FromArgb(128, 64, 0);
            button.DropDownControl = menu;
            button.FadingSpeed = 35;
            button.FlatAppearance.BorderSize = 0;
            button.GroupPos = RibbonMenuButton.EGroupPos.None;
            button.Image = Resources.Variable;
            button.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            button.ImageOffsetX = 4;
            button.ImageOffsetY = 0;
            button.IsPressed = false;
            button.KeepPress = false;
            button.MaxImageSize = new Point(0, 0);
            button.MenuPos = new Point(0, 0);
            // The name comes from the caller because one method configures all three buttons.
            button.Name = name;
            button.Radius = 6;
            button.ShowBase = RibbonMenuButton.EShowbase.Yes;
            button.SplitButton = RibbonMenuButton.ESplitbutton.No;
            button.SplitDistance = 15;
            button.Title = "";
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// 設計工具所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OfficeSettingsControl));
            _tabOffice = new TabControl();
            tabPageWord = new TabPage();
            _cboxWordOrientation = new ComboBox();
            _lblWordOrientation = new Label();
            _btnWordVariable = new RibbonMenuButton();
            _menuWordVariables = new ContextMenuStrip(components);
            _cboxWordCreateNew = new CheckBox();
            _txtWordImageText = new TextBox();
            _cboxWordIncludeText = new CheckBox();
            tabPageExcel = new TabPage();
            _cboxExcelCreateNew = new CheckBox();
            _cboxExcelNewSheet = new CheckBox();
            tabPagePowerPoint = new TabPage();
            _btnPowerPointVariable = new RibbonMenuButton();
            _menuPowerPointVariables = new ContextMenuStrip(components);
            _txtPowerPointImageText = new TextBox();
            _cboxPowerPointCreateNew = new CheckBox();
            _cboxPowerPointNewSlide = new CheckBox();
            _cboxPowerPointIncludeText = new CheckBox();
            tabPageOutlook = new TabPage();
            _gboxOutlookEmail = new GroupBox();
            _btnOutlookVariable = new RibbonMenuButton();
            _menuOutlookVariables = new ContextMenuStrip(components);
            _txtOutlookEmailSubject = new TextBox();
            _txtOutlookEmailCC = new TextBox();
            _txtOutlookEmailTo = new TextBox();
            _lblOutlookEmailTo = new Label();
            _cbOutlookAutoSend = new CheckBox();
            label2 = new Label();
            label1 = new Label();
            _toolTip = new ToolTip(components);
            _tabOffice.SuspendLayout();
            tabPageWord.SuspendLayout();
            tabPageExcel.SuspendLayout();
            tabPagePowerPoint.SuspendLayout();
            tabPageOutlook.SuspendLayout();
            _gboxOutlookEmail.SuspendLayout();
            SuspendLayout();

            // _tabOffice
            _tabOffice.Controls.Add(tabPageWord);
            _tabOffice.Controls.Add(tabPageExcel);
            _tabOffice.Controls.Add(tabPagePowerPoint);
            _tabOffice.Controls.Add(tabPageOutlook);
            resources.ApplyResources(_tabOffice, "_tabOffice");
            _tabOffice.Name = "_tabOffice";
            _tabOffice.SelectedIndex = 0;

            // tabPageWord
            tabPageWord.Controls.Add(_cboxWordOrientation);
            tabPageWord.Controls.Add(_lblWordOrientation);
            tabPageWord.Controls.Add(_btnWordVariable);
            tabPageWord.Controls.Add(_cboxWordCreateNew);
            tabPageWord.Controls.Add(_txtWordImageText);
            tabPageWord.Controls.Add(_cboxWordIncludeText);
            resources.ApplyResources(tabPageWord, "tabPageWord");
            tabPageWord.Name = "tabPageWord";
            tabPageWord.UseVisualStyleBackColor = true;

            // _cboxWordOrientation
            _cboxWordOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboxWordOrientation.FormattingEnabled = true;
            resources.ApplyResources(_cboxWordOrientation, "_cboxWordOrientation");
            _cboxWordOrientation.Name = "_cboxWordOrientation";
            _toolTip.SetToolTip(_cboxWordOrientation, resources.GetString("_cboxWordOrientation.ToolTip"));
            _cboxWordOrientation.SelectedIndexChanged += OnDataChanged;

            // _lblWordOrientation
            resources.ApplyResources(_lblWordOrientation, "_lblWordOrientation");
            _lblWordOrientation.Name = "_lblWordOrientation";

            // _btnWordVariable
            resources.ApplyResources(_btnWordVariable, "_btnWordVariable");
            SetupVariableButton(_btnWordVariable, _menuWordVariables, "_btnWordVariable");

            // _menuWordVariables
            _menuWordVariables.Name = "_menuWordVariables";
            resources.ApplyResources(_menuWordVariables, "_menuWordVariables");

            // _cboxWordCreateNew
            resources.ApplyResources(_cboxWordCreateNew, "_cboxWordCreateNew");
            _cboxWordCreateNew.Name = "_cboxWordCreateNew";
            _cboxWordCreateNew.UseVisualStyleBackColor = true;
            _cboxWordCreateNew.CheckedChanged += OnDataChanged;

            // _txtWordImageText
            resources.ApplyResources(_txtWordImageText, "_txtWordImageText");
            _txtWordImageText.Name = "_txtWordImageText";
            _txtWordImageText.TextChanged += OnDataChanged;

            // _cboxWordIncludeText
            resources.ApplyResources(_cboxWordIncludeText, "_cboxWordIncludeText");
            _cboxWordIncludeText.Name = "_cboxWordIncludeText";
            _cboxWordIncludeText.UseVisualStyleBackColor = true;
            _cboxWordIncludeText.CheckedChanged += OnDataChanged;

            // tabPageExcel
            tabPageExcel.Controls.Add(_cboxExcelCreateNew);
            tabPageExcel.Controls.Add(_cboxExcelNewSheet);
            resources.ApplyResources(tabPageExcel, "tabPageExcel");
            tabPageExcel.Name = "tabPageExcel";
            tabPageExcel.UseVisualStyleBackColor = true;

            // _cboxExcelCreateNew
            resources.ApplyResources(_cboxExcelCreateNew, "_cboxExcelCreateNew");
            _cboxExcelCreateNew.Name = "_cboxExcelCreateNew";
            _cboxExcelCreateNew.UseVisualStyleBackColor = true;
            _cboxExcelCreateNew.CheckedChanged += OnDataChanged;

            // _cboxExcelNewSheet
            resources.ApplyResources(_cboxExcelNewSheet, "_cboxExcelNewSheet");
            _cboxExcelNewSheet.Name = "_cboxExcelNewSheet";
            _cboxExcelNewSheet.UseVisualStyleBackColor = true;
            _cboxExcelNewSheet.CheckedChanged += OnDataChanged;

            // tabPagePowerPoint
            tabPagePowerPoint.Controls.Add(_btnPowerPointVariable);
            tabPagePowerPoint.Controls.Add(_txtPowerPointImageText);
            tabPagePowerPoint.Controls.Add(_cboxPowerPointCreateNew);
            tabPagePowerPoint.Controls.Add(_cboxPowerPointNewSlide);
            tabPagePowerPoint.Controls.Add(_cboxPowerPointIncludeText);
            resources.ApplyResources(tabPagePowerPoint, "tabPagePowerPoint");
            tabPagePowerPoint.Name = "tabPagePowerPoint";
            tabPagePowerPoint.UseVisualStyleBackColor = true;

            // _btnPowerPointVariable
            resources.ApplyResources(_btnPowerPointVariable, "_btnPowerPointVariable");
            SetupVariableButton(_btnPowerPointVariable, _menuPowerPointVariables, "_btnPowerPointVariable");

            // _menuPowerPointVariables
            _menuPowerPointVariables.Name = "_menuWordVariables";
            resources.ApplyResources(_menuPowerPointVariables, "_menuPowerPointVariables");

            // _txtPowerPointImageText
            resources.ApplyResources(_txtPowerPointImageText, "_txtPowerPointImageText");
            _txtPowerPointImageText.Name = "_txtPowerPointImageText";
            _txtPowerPointImageText.TextChanged += OnDataChanged;

            // _cboxPowerPointCreateNew
            resources.ApplyResources(_cboxPowerPointCreateNew, "_cboxPowerPointCreateNew");
            _cboxPowerPointCreateNew.Name = "_cboxPowerPointCreateNew";
            _cboxPowerPointCreateNew.UseVisualStyleBackColor = true;
            _cboxPowerPointCreateNew.CheckedChanged += OnDataChanged;

            // _cboxPowerPointNewSlide
            resources.ApplyResources(_cboxPowerPointNewSlide, "_cboxPowerPointNewSlide");
            _cboxPowerPointNewSlide.Name = "_cboxPowerPointNewSlide";
            _cboxPowerPointNewSlide.UseVisualStyleBackColor = true;
            _cboxPowerPointNewSlide.CheckedChanged += OnDataChanged;

            // _cboxPowerPointIncludeText
            resources.ApplyResources(_cboxPowerPointIncludeText, "_cboxPowerPointIncludeText");
            _cboxPowerPointIncludeText.Name = "_cboxPowerPointIncludeText";
            _cboxPowerPointIncludeText.UseVisualStyleBackColor = true;
            _cboxPowerPointIncludeText.CheckedChanged += OnDataChanged;

            // tabPageOutlook
            tabPageOutlook.Controls.Add(_gboxOutlookEmail);
            resources.ApplyResources(tabPageOutlook, "tabPageOutlook");
            tabPageOutlook.Name = "tabPageOutlook";
            tabPageOutlook.UseVisualStyleBackColor = true;

            // _gboxOutlookEmail
            resources.ApplyResources(_gboxOutlookEmail, "_gboxOutlookEmail");
            _gboxOutlookEmail.Controls.Add(_btnOutlookVariable);
            _gboxOutlookEmail.Controls.Add(_txtOutlookEmailSubject);
            _gboxOutlookEmail.Controls.Add(_txtOutlookEmailCC);
            _gboxOutlookEmail.Controls.Add(_txtOutlookEmailTo);
            _gboxOutlookEmail.Controls.Add(_lblOutlookEmailTo);
            _gboxOutlookEmail.Controls.Add(_cbOutlookAutoSend);
            _gboxOutlookEmail.Controls.Add(label2);
            _gboxOutlookEmail.Controls.Add(label1);
            _gboxOutlookEmail.Name = "_gboxOutlookEmail";
            _gboxOutlookEmail.TabStop = false;

            // _btnOutlookVariable
            resources.ApplyResources(_btnOutlookVariable, "_btnOutlookVariable");
            SetupVariableButton(_btnOutlookVariable, _menuOutlookVariables, "_btnOutlookVariable");

            // _menuOutlookVariables
            _menuOutlookVariables.Name = "_menuWordVariables";
            resources.ApplyResources(_menuOutlookVariables, "_menuOutlookVariables");

            // _txtOutlookEmailSubject
            resources.ApplyResources(_txtOutlookEmailSubject, "_txtOutlookEmailSubject");
            _txtOutlookEmailSubject.Name = "_txtOutlookEmailSubject";
            _txtOutlookEmailSubject.TextChanged += OnDataChanged;

            // _txtOutlookEmailCC
            resources.ApplyResources(_txtOutlookEmailCC, "_txtOutlookEmailCC");
            _txtOutlookEmailCC.Name = "_txtOutlookEmailCC";
            _txtOutlookEmailCC.TextChanged += OnDataChanged;

            // _txtOutlookEmailTo
            resources.ApplyResources(_txtOutlookEmailTo, "_txtOutlookEmailTo");
            _txtOutlookEmailTo.Name = "_txtOutlookEmailTo";
            _txtOutlookEmailTo.TextChanged += OnDataChanged;

            // _lblOutlookEmailTo
            resources.ApplyResources(_lblOutlookEmailTo, "_lblOutlookEmailTo");
            _lblOutlookEmailTo.Name = "_lblOutlookEmailTo";

            // _cbOutlookAutoSend
            resources.ApplyResources(_cbOutlookAutoSend, "_cbOutlookAutoSend");
            _cbOutlookAutoSend.Name = "_cbOutlookAutoSend";
            _cbOutlookAutoSend.UseVisualStyleBackColor = true;
            _cbOutlookAutoSend.CheckedChanged += OnDataChanged;

            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            // OfficeSettingsControl
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tabOffice);
            Name = "OfficeSettingsControl";
            Load += OfficeSettingsControl_Load;
            _tabOffice.ResumeLayout(false);
            tabPageWord.ResumeLayout(false);
            tabPageWord.PerformLayout();
            tabPageExcel.ResumeLayout(false);
            tabPageExcel.PerformLayout();
            tabPagePowerPoint.ResumeLayout(false);
            tabPagePowerPoint.PerformLayout();
            tabPageOutlook.ResumeLayout(false);
            _gboxOutlookEmail.ResumeLayout(false);
            _gboxOutlookEmail.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
