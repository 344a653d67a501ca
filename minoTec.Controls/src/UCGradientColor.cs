/*
 * A WinForms user control that edits gradient settings: the gradient type, angle, center offsets,
 * side extensions, boundary resize and the blend colors held by an embedded blend-settings
 * control. It keeps two copies of the settings: _data holds committed edits and _dataTransient
 * holds previews. Control events go through the change handlers, which fill one copy and then
 * raise DataChanged or TransientDataChanged for the host. _bChangeByCode silences those handlers
 * while code writes into the controls; it starts true and is cleared only when Load finishes.
 * Hosts call Init to supply the gallery collection, SetData to load settings, and GetData or
 * GetTransientData to read copies back.
 */
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class UCGradientColor : System.Windows.Forms.UserControl,
            Interface.IInputValidator
    {
        /// <summary>
        /// While true, the change handlers either return at once or do nothing, so values that code
        /// writes into controls are not treated as user edits. It starts true, so events raised
        /// during construction, or by SetData before Load, are ignored.
        /// </summary>
        protected bool _bChangeByCode = true;

        /// <summary>
        /// The integer keys added in InitMembers are cast straight to Interface.GradientType, and
        /// UpdateUI casts the enum back. Each key must therefore equal the enum value it stands
        /// for.
        /// </summary>
        CustomComboDropList _dropListType;

        Interface.GradientSettings _data;
        /// <summary>
        /// CollectTransientData refreshes only the type, the angle and the blend data here. Every
        /// other field keeps the value last copied from _data by SynchronizeTransientData.
        /// </summary>
        Interface.GradientSettings _dataTransient;

        /// <summary>
        /// Stays null until Init runs. While it is null, SetControlStatus keeps _btnGradients
        /// disabled.
        /// </summary>
        Interface.IGradientCollections _gradients;

        /// <summary>
        /// Created on first use by CheckInputForm and reused for every later Add click.
        /// </summary>
        FormInputSimpleText _frmInput;

        bool _bAllowChooseGradients;

        GradientItemsDisplayer _itemDisplayer;

        public event System.EventHandler TransientDataChanged;
        public event System.EventHandler DataChanged;
        public event System.EventHandler DataUnchanged;

        /// <summary>
        /// Shows or hides both gallery buttons together. Their enabled state is still set
        /// separately by SetControlStatus.
        /// </summary>
        public bool AllowChooseGradients
        {
            get => _bAllowChooseGradients;
            set
            {
                _bAllowChooseGradients = value;
                _btnGradients.Visible = _bAllowChooseGradients;
                _btnAdd.Visible = _bAllowChooseGradients;
            }
        }

        public UCGradientColor()
        {
            // InitMembers uses controls created by the designer, so it must run after
            // InitializeComponent.
            InitializeComponent();

            InitMembers();
        }

        void InitMembers()
        {
            _dropListType = new CustomComboDropList();
            _dropListType.Init(_cboxGradientType);
            _dropListType.AddItem(0, Properties.Resources.UCGradientColor_TypeLinear);
            _dropListType.AddItem(1, Properties.Resources.UCGradientColor_TypeRadial);
            _dropListType.AddItem(2, Properties.Resources.UCGradientColor_TypeRectangular);

            _itemDisplayer = new GradientItemsDisplayer();
            _btnGradients.Init(_itemDisplayer);

            // The side-extension box takes the exact spot of the center-offset box, and
            // SetControlStatus never shows both at once. The boundary box goes 12 pixels to the
            // right of the center-offset box. For example, a box at (10,50) that is 200 wide puts
            // the boundary box at (222,50).
            _gbSideExtension.Location = _gbCenterOffset.Location;
            _gbBoundaryResize.Location = new System.Drawing.Point(
                _gbCenterOffset.Location.X + _gbCenterOffset.Width + 12,
                _gbCenterOffset.Location.Y);

            // These limits replace the designer's -1000..1000. UpdateUI assigns stored values
            // directly, and NumericUpDown throws for values outside Minimum..Maximum, so settings
            // passed to SetData must fit these ranges.
            _spinStartExtension.Minimum = -50;
            _spinStartExtension.Maximum = 1000;
            _spinEndExtension.Minimum = -50;
            _spinEndExtension.Maximum = 1000;

            // The boundary resize percentage may run from 0 to 10000.
            _spinBoundaryResize.Minimum = 0;
            _spinBoundaryResize.Maximum = 10000;

            // Both objects are created once. After that they are only overwritten through CopyFrom
            // or field writes, never replaced.
            _data = new Interface.GradientSettings();
            _dataTransient = new Interface.GradientSettings();

            _bAllowChooseGradients = true;
        }

        /// <summary>
        /// Dereferences gradients, so it must not be null. The gallery button's contents are
        /// refreshed later, by Load or by an Add.
        /// </summary>
        public void Init(Interface.IGradientCollections gradients)
        {
            _gradients = gradients;
            _itemDisplayer.SetData(_gradients.Data);
        }

        public void InitUI()
        {
            ucBlendSettings.InitUI();
        }

        /// <summary>
        /// Reads every control into _data, then overwrites the whole preview with it. After a
        /// committed edit the preview therefore matches exactly.
        /// </summary>
        public void CollectData()
        {
            _data.GradientType = (Interface.GradientType)_dropListType.CurrentItemInt;
            _data.Angle = (double)_spinAngle.Value;
            _data.HorizontalOffset = (double)_spinHorizontalOffset.Value;
            _data.VerticalOffset
                = (double)_spinVerticalOffset.Value;

            _data.StartExtension = (double)_spinStartExtension.Value;
            _data.EndExtension = (double)_spinEndExtension.Value;

            _data.BoundaryResizePercentage =
                (double)_spinBoundaryResize.Value;

            CollectBlendData();

            SynchronizeTransientData();
        }

        /// <summary>
        /// Offsets, extensions and the resize value are not read here, because their spin boxes
        /// only raise OnDataChanged.
        /// </summary>
        public void CollectTransientData()
        {
            _dataTransient.GradientType = (Interface.GradientType)_dropListType.CurrentItemInt;
            _dataTransient.Angle = (double)_spinAngle.Value;

            CollectBlendTransientData();
        }

        /// <summary>
        /// A null target is ignored. Otherwise the caller's object receives a copy, so later edits
        /// here do not reach it.
        /// </summary>
        public void GetData(Interface.GradientSettings data)
        {
            data?.CopyFrom(_data);
        }

        public void GetTransientData(Interface.GradientSettings data)
        {
            data?.CopyFrom(_dataTransient);
        }

        /// <summary>
        /// Copies the input, resets the preview and writes the controls under suppression, so no
        /// change events are raised. Finally it shows the groups that suit the new type.
        /// </summary>
        public void SetData(Interface.GradientSettings data)
        {
            _data.CopyFrom(data);

            SynchronizeTransientData();

            UpdateUI();

            SetControlStatus();
        }

        private void UCGradientColor_Load(object sender, System.EventArgs e)
        {
            try
            {
                _bChangeByCode = true;

                SetControlStatus();

                _btnGradients.UpdateContent();

            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            finally
            {
                // Runs in finally, so user events are enabled even when setup throws.
                _bChangeByCode = false;
            }
        }

        /// <summary>
        /// Runs when the color or alpha picker commits a choice. The picked color becomes the blend
        /// control's current point color before anything is collected.
        /// </summary>
        private void OnGradientColor_DataChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_bChangeByCode == false)
                {
                    Interface.SimpleColor color = new Interface.SimpleColor();
                    UIControlHelper.CollectColorData(color, _btnColorCurrent, _btnAlphaCurrent);
                    ucBlendSettings.CurrentControlPointColor = color;

                    // Must come after the point color is assigned, because CollectBlendData reads
                    // that color back into _data.
                    CollectData();

                    FireEvent_DataChanged();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Unlike the DataChanged handler, this one does not check _bChangeByCode. It still
        /// re-collects from the pickers and raises DataUnchanged.
        /// </summary>
        private void OnGradientColor_DataUnchanged(object sender, System.EventArgs e)
        {
            try
            {
                {
                    Interface.SimpleColor color = new Interface.SimpleColor();
                    UIControlHelper.CollectColorData(color, _btnColorCurrent, _btnAlphaCurrent);
                    ucBlendSettings.CurrentControlPointColor = color;

                    CollectData();

                    FireEvent_DataUnchanged();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnGradientColor_TransientDataChanged(
                object sender, System.EventArgs e)
        {
            try
            {
                if (_bChangeByCode == false)
                {
                    Interface.SimpleColor color = new Interface.SimpleColor();
                    // Uses the transient picker values and updates only _dataTransient, leaving
                    // _data untouched.
                    UIControlHelper.CollectTransientColorData(color, _btnColorCurrent, _btnAlphaCurrent);
                    ucBlendSettings.CurrentControlPointColor = color;

                    CollectTransientData();

                    FireEvent_TransientDataChanged();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void ucBlendSettings_CurrentControlPointChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the newly selected control point's color into the color and alpha pickers.
                ShowCurrentBlendColor();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shared by the spin boxes, the angle control, the type combo and the blend control's
        /// DataChanged.
        /// </summary>
        private void OnDataChanged(object sender, System.EventArgs e)
        {
            if (_bChangeByCode == true ) { return; }

            try
            {
                // Runs before CollectData, which reads only _spinAngle. A drag on _angleControl
                // must therefore reach the spin box first, or the old angle would be collected.
                SynchronizeAngleControls(sender);

                CollectData();

                // A type change may switch which groups are visible.
                SetControlStatus();

                FireEvent_DataChanged();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnTransientDataChanged(object sender, System.EventArgs e)
        {
            if (_bChangeByCode == true) { return; }

            try
            {
                CollectTransientData();

                FireEvent_TransientDataChanged();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Highlighting an entry in the open type list previews that type. The type is read through
        /// CurrentItemInt, just as CollectTransientData does for a committed choice.
        /// </summary>
        private void _cboxGradientType_HighLightedItemChanged(object sender, System.EventArgs e)
        {
            if (_bChangeByCode == true) { return; }

            try
            {
                CollectTransientData();

                FireEvent_TransientDataChanged();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Saves the committed settings as a new gallery item under a name the user types in.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void _btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                string name;
                if (InputItemName(out name) == true)
                {
                    Interface.GradientGalleryItem item = new Interface.GradientGalleryItem();
                    item.Name = name;
                    // Copies the settings so that later edits do not change the saved item.
                    item.Data.CopyFrom(_data);

                    _gradients.AddItem(item);

                    _btnGradients.UpdateContent();

                    SetControlStatus();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnGradients_DataChanged(object sender, System.EventArgs e)
        {
            try
            {
                int idx = _btnGradients.GetData();
                // Indexes that are negative or not below Count are ignored.
                if (idx >= 0 && idx < _gradients.Count)
                {
                    Interface.GradientGalleryItem item = _gradients[idx];
                    // SetData writes the controls under suppression, so only the single
                    // DataChanged below reaches the host.
                    SetData(item.Data);
                    FireEvent_DataChanged();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnGradients_TransientDataChanged(object sender, System.EventArgs e)
        {
        }

        private void _btnGradients_DataUnchanged(object sender, System.EventArgs e)
        {
        }

        private void _btnStops_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (FormGradientStops form = new FormGradientStops())
                {
                    form.SetData(_data.StartingColor, _data.EndingColor, _data.GradientStops);

                    var dresult = form.ShowDialog(this);

                    // Edits apply only when the dialog returns OK and reports changes.
                    if (dresult == System.Windows.Forms.DialogResult.OK  &&
                        form.IsDirty == true)
                    {
                        form.GetData(_data.GradientStops);

                        // Re-sorts the stops returned by the dialog before they are shown again.
                        _data.SortGradientStops();

                        // Resets the blend control before UpdateUI pushes the new colors and stops
                        // into it.
                        ucBlendSettings.InitUI();

                        UpdateUI();

                        SetControlStatus();

                        FireEvent_DataChanged();
                    }
                }
            }
            catch(System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnReverse_Click(object sender, System.EventArgs e)
        {
            try
            {
                _data.ReverseColors();

                // Without this copy, the preview would keep the colors as they were before
                // reversal.
                SynchronizeTransientData();

                ucBlendSettings.InitUI();

                UpdateUI();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        private void UpdateUI()
        {
            // Saves and then restores the caller's flag instead of forcing it to false. A call
            // made during Load therefore stays suppressed until Load clears the flag.
            bool bChangeByCode = _bChangeByCode;
            try
            {
                _bChangeByCode = true;


                _dropListType.CurrentItemInt= (int)_data.GradientType;
                _spinAngle.Value = (decimal)_data.Angle;
                // Both angle controls are set directly, since SynchronizeAngleControls does not
                // run while suppressed.
                _angleControl.Angle = _data.Angle;

                _spinHorizontalOffset.Value
                    = (decimal)_data.HorizontalOffset;

                _spinVerticalOffset.Value
                    = (decimal)_data.VerticalOffset;


                _spinStartExtension.Value = (decimal)_data.StartExtension;
                _spinEndExtension.Value = (decimal)_data.EndExtension;

                _spinBoundaryResize.Value = (decimal)_data.BoundaryResizePercentage;

                ucBlendSettings.SetData(_data.StartingColor, _data.EndingColor, _data.GradientStops);

                // Runs after SetData so the pickers show the current point of the newly loaded
                // blend.
                ShowCurrentBlendColor();
            }
            finally
            {
                _bChangeByCode = bChangeByCode;
            }
        }

        private void ShowCurrentBlendColor()
        {
            UIControlHelper.UpdateColorAndAlphaButtons(ucBlendSettings.CurrentControlPointColor, _btnColorCurrent, _btnAlphaCurrent);
        }

        private void CollectBlendData()
        {
            // Fills _data's existing color and stop objects in place.
            ucBlendSettings.GetData(_data.StartingColor, _data.EndingColor, _data.GradientStops);
        }

        private void CollectBlendTransientData()
        {
            ucBlendSettings.GetData(_dataTransient.StartingColor, _dataTransient.EndingColor, _dataTransient.GradientStops);
        }

        private void FireEvent_TransientDataChanged()
        {
            // Raises the event only when someone is subscribed, with this control as the sender.
            if (this.TransientDataChanged != null)
            {
                this.TransientDataChanged(this, new System.EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, new System.EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (this.DataUnchanged != null)
            {
                this.DataUnchanged(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Radial and rectangular types show the center offset and boundary resize. Any other type
        /// shows rotation and side extension. For example, Linear hides _gbCenterOffset and shows
        /// _pnlRotation.
        /// </summary>
        private void SetControlStatus()
        {
            //1. center offset
            if (_data.GradientType == Interface.GradientType.Radial ||
                _data.GradientType == Interface.GradientType.Rectangular)
            {
                _gbCenterOffset.Visible = true;
                _pnlRotation.Visible = false;
                _gbSideExtension.Visible = false;
                _gbBoundaryResize.Visible = true;
            }
            else
            {
                _gbCenterOffset.Visible = false;
                _pnlRotation.Visible = true;
                _gbSideExtension.Visible = true;
                _gbBoundaryResize.Visible = false;
            }

            // Disabled when there is no collection or when the collection is empty.
            _btnGradients.Enabled = (_gradients != null &&
                                        _gradients.Count > 0);
        }

        /// <summary>
        /// Returns true with the edited text on OK. On any other result it returns false and the
        /// name stays empty. The field is pre-filled with the default name each time.
        /// </summary>
        private bool InputItemName(out string name)
        {
            bool bRet = false;
            name = "";

            CheckInputForm();

            _frmInput.TextInput = Properties.Resources.UCGradientColor_NewGradient;

            if (_frmInput.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                name = _frmInput.TextInput;
                bRet = true;
            }

            return bRet;
        }

        private void CheckInputForm()
        {
            if (_frmInput == null)
            {
                _frmInput = new FormInputSimpleText(LogHelper.GetLogger(), this);
                _frmInput.Text = Properties.Resources.UCGradientColor_GradientName;
                _frmInput.TextTitle = Properties.Resources.UCGradientColor_InputName;
            }
        }

        /// <summary>
        /// 角度输入比例尺和Text输入控制之间仅能动态同步。即用户操作
        /// 其中一个后，系统即时显示另一个的新数值。
        /// </summary>
        /// <param name="sender"></param>
        private void SynchronizeAngleControls(object sender)
        {
            // Setting the other angle control raises its ValueChanged, which re-enters
            // OnDataChanged and returns at once because of this flag. For example, dragging to 45
            // sets _spinAngle to 45 with no second collection.
            bool bChangeByCode = _bChangeByCode;

            _bChangeByCode = true;
            try
            {
                if (sender == _angleControl)
                {
                    _spinAngle.Value = (decimal)_angleControl.Angle;
                }
                else if (sender == _spinAngle)
                {
                    _angleControl.Angle = (double)_spinAngle.Value;
                }
            }
            finally
            {
                _bChangeByCode = bChangeByCode;
            }
        }

        /// <summary>
        /// Accepts every input and always leaves strErr empty.
        /// </summary>
        public bool IsDataValid(string strInput, out string strErr)
        {
            strErr = "";
            return true;
        }
    }
}
