/*
 * Dialog for editing highlight settings. It keeps a working HighlightSettings copy in _data, fills
 * its color and invert values from the highlighter provider on load, and shows that copy in the
 * embedded settings control. Each edit in that control is read back into _data and passed straight
 * to the provider. Callers fill the form with SetData before showing it and read the result with
 * GetData. The save-as-default button sends the current values through the message center.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class FormHighlighterSettings : Form
    {
        /// <summary>
        /// Working copy owned by the form: InitMembers creates it, SetData and the Load handler
        /// fill it, each DataChanged refreshes it from the control, and GetData copies it out.
        /// </summary>
        HighlightSettings _data;
        /// <summary>
        /// May be null; every use below is guarded, so without a provider the form only edits
        /// _data.
        /// </summary>
        IHighlighterProvider _highlighterProvider;

        public FormHighlighterSettings(IHighlighterProvider highlighterProvider)
        {
            _highlighterProvider = highlighterProvider;
            InitializeComponent();
            InitMembers();
        }

        void InitMembers()
        {
            _data = new HighlightSettings();
        }

        public void SetData(HighlightSettings data)
        {
            // Copies into _data instead of keeping the caller's object. Call this before the form
            // loads, because Load is what pushes _data into the control; when a provider is set,
            // its color and invert values replace the ones copied here.
            _data.CopyFrom(data);
        }

        public void GetData(HighlightSettings data)
        {
            // A null target is ignored rather than throwing.
            if (data == null)
                return;
            data.CopyFrom(_data);
        }

        void CollectDataFromUI()
        {
            _ucHighlighterSettings.GetData(_data);
        }
        private void FormHighlighterSettings_Load(object sender, EventArgs e)
        {
            try
            {
                if (_highlighterProvider != null)
                {
                    SimpleColor color = new SimpleColor();
                    bool invert = false;
                    if (_highlighterProvider != null)
                    {
                        _highlighterProvider.GetHighlightSettings(color, out invert);
                        _data.HighlightColor.CopyFrom(color);
                        _data.InvertColors = invert;
                    }
                }
                _ucHighlighterSettings.SetData(_data);

                UtilUI.HCenterControls(_pnlBottom, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            try
            {
                HighlightSettings settings = new HighlightSettings();
                settings.CopyFrom(_data);
                // Sends a new instance filled from _data rather than _data itself, tagged with
                // SettingsType.Highlight and this form as the sender.
                SystemEnv.GetInstance().MessageCenter.FireEventUpdateSysSettings(SettingsType.Highlight, settings, this);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void OnDataChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Refreshes _data from the control first, so the provider and any later GetData
                // see the edited values.
                CollectDataFromUI();
                _highlighterProvider?.UpdateHighlightSettings(_data.HighlightColor, _data.InvertColors);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
