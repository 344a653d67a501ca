/*
 * Edits the outline of a shape (color, alpha, dash, width, arrow heads and line style) through one
 * group box of ribbon buttons. It keeps two OutlineSettings copies: _data holds committed values
 * and _dataTransient holds in-progress values. Every controller and button feeds the same three
 * base-class handlers, and the preprocess overrides record which property the sender controls.
 * CollectData and CollectTransientData pull control state into the matching copy, while UpdateData
 * and Clear push _data back into the controls through UpdateUI. Init must run after construction
 * to supply the message center and collections; it subscribes to arrow-head and line-style events
 * that Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Document;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;
using System.Drawing;

namespace minoTec.Controls
{
    public partial class LineSettingsControl : SettingsControl, IMessageSubscriber
    {
        /// <summary>
        /// Committed settings, written by CollectData and UpdateData, and read by UpdateUI and
        /// GetData.
        /// </summary>
        private OutlineSettings _data = new OutlineSettings(); // Data.
        /// <summary>
        /// In-progress settings, filled by CollectTransientData; SynchronizeTransientData resets
        /// this copy to match _data.
        /// </summary>
        private OutlineSettings _dataTransient = new OutlineSettings();

        private LineWidthController _lineWidthController;
        private LineArrowHeadDualMenuController _lineArrowController;
        private LineStyleItemsController _lineStyleController;
        private DashItemsController _dashController;

        private IMessageCenter _messageCenter;
        /// <summary>
        /// Tells OutlineSettingsHelper which property the user touched last; set only by
        /// DetermineLastChangedProperty, and set back to None by Clear.
        /// </summary>
        private ShapeElementaryPropertyType _lastChangedProperty = ShapeElementaryPropertyType.None;
        public ShapeElementaryPropertyType LastChangedProperty { get { return _lastChangedProperty; } }


        public LineSettingsControl()
        {
            InitializeComponent();

            // The designer-created buttons and menus must exist before the controllers below wrap
            // them.
            InitMembers();
        }
        private void InitMembers()
        {
            _dashController = new DashItemsController(_btnDash);
            // The dash controller and the width controller start from the default OutlineSettings
            // values; arrows, line style, color and alpha get no initial data here.
            _dashController.SetData(_data.GetDash());
            
            // Every source is wired to the same three handlers, so the sender object is the only
            // way DetermineLastChangedProperty can tell the sources apart.
            _dashController.DataChanged += new EventHandler(OnDataChanged);
            _dashController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _dashController.DataUnchanged += new EventHandler(OnDataUnchanged);

            _lineWidthController = new LineWidthController(_btnLineWidth, _menuLineWidth);
            _lineWidthController.CurrentLineWidth = _data.Thickness;

            _lineWidthController.DataChanged += new EventHandler(OnDataChanged);
            _lineWidthController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _lineWidthController.DataUnchanged += new EventHandler(OnDataUnchanged);

            _lineArrowController = new LineArrowHeadDualMenuController(_btnArrows, _menuLineArrows);
            
            _lineArrowController.DataChanged += new EventHandler(OnDataChanged);
            _lineArrowController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _lineArrowController.DataUnchanged += new EventHandler(OnDataUnchanged);

            _lineStyleController = new LineStyleItemsController(_btnLineStyles, _menuLineStyles);

            _lineStyleController.DataChanged += new EventHandler(OnDataChanged);
            _lineStyleController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _lineStyleController.DataUnchanged += new EventHandler(OnDataUnchanged);

            _btnAlpha.DataChanged += new EventHandler(OnDataChanged);
            _btnAlpha.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnAlpha.DataUnchanged += new EventHandler(OnDataUnchanged);

            // Enables a "no color" entry on the outline color button, with its caption taken from
            // resources.
            _btnColor.HasNoColorOption = true;
            _btnColor.NoColorOptionCaption = Properties.Resources.LineSettingsControl_NoOutline;
            _btnColor.DataChanged += new EventHandler(OnDataChanged);
            _btnColor.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnColor.DataUnchanged += new EventHandler(OnDataUnchanged);
            
            _gboxContent.Title = Properties.Resources.LineSettingsControl_Title;
        }
        public void Init(IMessageCenter messageCenter, 
            IDialogFactory dialogFactory, IPicDocument picDoc,
            IDashCollections dashCollections, IStyleItemCollection lineArrowHeads,
            ILineStyleCollection lineStyles)
        {
            // The arrow and style controllers receive their collections only here, so their menus
            // have no source data until Init runs.
            _messageCenter = messageCenter;
            _dashController.Init(dashCollections);
            _lineArrowController.Init(dialogFactory, picDoc, lineArrowHeads);

            // Menus are rebuilt when the shared arrow-head or line-style collections change;
            // GetHandlers returns these same two handlers.
            _messageCenter.SubscribeEvent(SysEventType.ArrowHeadsChanged, OnLineArrowHeadChanged);
            _messageCenter.SubscribeEvent(SysEventType.LineStylesChanged, OnLineStylesChanged);

            _lineStyleController.Init(dialogFactory, lineStyles);
        }
        private void SynchronizeTransientData()
        {
            // Discards any pending transient edits by overwriting them with the committed values.
            _dataTransient.CopyFrom(_data);
        }
        private void LineSettingsControl_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // The title is grayed to match the disabled buttons; any exception is logged and
                // shown instead of escaping the UI event.
                _gboxContent.TitleColor = this.Enabled ? Color.Black : Color.DarkGray;
            }
            catch (Exception ex) { LogHelper.ShowError(ex); }
        }
        private void LineSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                _btnDash.UpdateContent();
            }
            catch (Exception ex) { LogHelper.ShowError(ex); }
        }
        private void OnLineArrowHeadChanged(object sender, SysEventArgs e)
        {
            try
            {
                _lineArrowController.UpdateArrowMenu();
            }
            catch (Exception ex) { LogHelper.ShowError(ex); }
        }
        private void OnLineStylesChanged(object sender, SysEventArgs e)
        {
            try
            {
                _lineStyleController.UpdateMenu();
            }
            catch (Exception ex) { LogHelper.ShowError(ex); }
        }
        public override void CollectData()
        {
            _data.SetDash(_dashController.Dash);
            _data.Thickness = _lineWidthController.CurrentLineWidth;
            // The arrow controller fills the existing StartArrow and EndArrow objects instead of
            // replacing them.
            _lineArrowController.GetCurrentStartArrow(_data.StartArrow);
            _lineArrowController.GetCurrentEndArrow(_data.EndArrow);
            _lineStyleController.GetData(_data.LineStyle);

            ColorData colorData = new ColorData();
            _btnColor.GetCurrentData(colorData);
            // The (byte) cast keeps only the low 8 bits, so the alpha button must stay in 0..255;
            // for example, 128 yields a half-transparent color.
            _data.Color.SetColor((byte)_btnAlpha.AlphaValue, colorData.Color);
            // The helper also receives the raw color data and the last changed property, so the
            // final outline can depend on which control was used.
            OutlineSettingsHelper.UpdateOutlineSettings(_data, _lastChangedProperty, colorData);
        }

        protected override void CollectTransientData()
        {
            // Mirrors CollectData step for step but reads each control's transient value into
            // _dataTransient, leaving _data untouched.
            _dataTransient.SetDash(_dashController.TransientDash);
            _dataTransient.Thickness = _lineWidthController.TransientLineWidth;
            _lineArrowController.GetTransientStartArrow(_dataTransient.StartArrow);
            _lineArrowController.GetTransientEndArrow(_dataTransient.EndArrow);
            _lineStyleController.GetTransientData(_dataTransient.LineStyle);

            ColorData colorData = new ColorData();
            _btnColor.GetTransientData(colorData);
            _dataTransient.Color.SetColor((byte)_btnAlpha.TransientAlphaValue, colorData.Color);            
            OutlineSettingsHelper.UpdateOutlineSettings(_dataTransient, _lastChangedProperty, colorData);
        }
        protected override void UpdateUI()
        {
            // The caller's flag is saved and restored in finally, so a nested call cannot clear an
            // outer caller's true value, even when an exception is thrown.
            bool orgChangedByCode = _changedByCode;

            _changedByCode = true;

            try
            {
                _dashController.SetData(_data.GetDash());
                _lineWidthController.CurrentLineWidth = _data.Thickness;
                _lineArrowController.SetData(_data.StartArrow, _data.EndArrow, _data.Color);
                _lineStyleController.SetData(_data.LineStyle);

                // The color and alpha buttons show a valid color only when the outline type is
                // Color; otherwise the helper is told the color is not valid.
                bool colorValid = (_data.OutlineType == OutlineType.Color);
                UIControlHelper.UpdateColorAndAlphaButtons(
                    _data.Color, _btnColor, _btnAlpha, colorValid);
            }
            finally
            {
                _changedByCode = orgChangedByCode;
            }
        }
        public override void Clear()
        {
            // The order matters: _data is reset first, then copied into the transient data, and
            // only then are the controls refreshed from it.
            _isDirty = false;

            _data.Reset();
            _lineArrowController.Clear();
            _lastChangedProperty = ShapeElementaryPropertyType.None;
            
            SynchronizeTransientData();
            UpdateUI();
        }
        protected override void PreprocessDataChangeEvent(object sender)
        {
            DetermineLastChangedProperty(sender);
        }
        protected override void PreprocessTransientDataChangeEvent(object sender)
        {
            DetermineLastChangedProperty(sender);
        }
        /// <summary>
        /// Copies the incoming settings so later edits do not alias the caller's object, and drops
        /// any pending transient values.
        /// </summary>
        public void UpdateData(OutlineSettings data)
        {
            _data.CopyFrom(data);
            SynchronizeTransientData();
            UpdateUI();
        }
        public void GetData(OutlineSettings data)
        {
            // A null target is ignored silently rather than raising an error.
            if (data != null) data.CopyFrom(_data);
        }
        public void GetTransientData(OutlineSettings data)
        {
            if (data != null) data.CopyFrom(_dataTransient);
        }
        public void SetCustomDashes(List<DashDef> vDashes)
        {
            _dashController.UpdateCustomDashList(vDashes);
        }
        /// <summary>
        /// Rebuilds both menus from their current collections, the same work the two message
        /// handlers do.
        /// </summary>
        public void UpdateWithCurrentSettings()
        {
            _lineArrowController.UpdateArrowMenu();
            _lineStyleController.UpdateMenu();
        }

        /// <summary>
        /// The sender is compared by reference against each control; an unrecognized sender sets
        /// None.
        /// </summary>
        private void DetermineLastChangedProperty(object sender)
        {
            if (sender == _lineWidthController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineThickness;
            }
            else if (sender == _dashController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.DashPattern;
            }
            else if (sender == _lineArrowController)
            {
                // The arrow controller reports its own property, because it handles more than one
                // arrow setting.
                _lastChangedProperty = _lineArrowController.LastChangedProperty;                
            }
            else if (sender == _lineStyleController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineStyle;
            }
            else if (sender == _btnAlpha || sender == _btnColor) // Alpha(ColorEditor) -> LINE_COLOR
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineColor;
            }
            else
            {
                _lastChangedProperty = ShapeElementaryPropertyType.None;
            }
        }
        public List<SysEventHandler> GetHandlers()
        {
            return new List<SysEventHandler>() { 
                OnLineArrowHeadChanged, 
                OnLineStylesChanged
            };
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_lineArrowController != null)
                {
                    _lineArrowController.Dispose();
                    _lineArrowController = null;
                }

                if (_lineStyleController != null)
                {
                    _lineStyleController.Dispose();
                    _lineStyleController = null;
                }

                if (_messageCenter != null)
                {
                    // Removes this control's subscriptions made in Init; a control that never had
                    // Init called has no message center and skips this step.
                    _messageCenter.UnsubscribeEvents(this);
                }
            }

            base.Dispose(disposing);
        }
    }
}
