/*
 * Runs the dialogs that edit application-wide style collections held by AppEnvironment: gradients,
 * line dashes, arrow heads, bullets, line styles and color palettes. Each method shows a modal
 * dialog owned by the window given to the constructor and loads it from the environment. Only on
 * OK does it write the result back and inform other parts of the program, through
 * NotificationCenter or the SystemEnv message center. Collections are updated before any event
 * fires, so handlers see the new values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ConfigStyleController
    {
        AppEnvironment _env;
        IPicBox _picBox;
        IPicDocument _picDoc;
        IDialogFactory _dialogFactory;
        IWin32Window _frmOwner;
        IFileService _sysService;

        public ConfigStyleController(AppEnvironment env,
            IFileService sysService,
            IDialogFactory dialogFactory, IPicBox picBox, IPicDocument picDoc,
            IWin32Window frmOwner)
        {
            _env = env;
            _dialogFactory = dialogFactory;
            _picBox = picBox;
            _picDoc = picDoc;
            _frmOwner = frmOwner;
            _sysService = sysService;
        }

        /// <summary>
        /// Configures the gradients
        /// </summary>
        public bool ConfigGradients()
        {
            bool ret = false;

            using(var frm=new FormGradients())
            {
                // Gradients are edited in place in AppSettings; nothing is saved or announced
                // here.
                frm.SetData(_env.AppSettings.GradientItems);
                if(frm.ShowDialog(_frmOwner)==DialogResult.OK)
                {
                    frm.GetData(_env.AppSettings.GradientItems);
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Configures the line dashes.
        /// </summary>
        /// <returns></returns>
        public bool ConfigLineDashes()
        {
            bool ret = false;

            using (var frm = new FormConfigDashes())
            {
                frm.SetData(_env.DashCollections.Data);
                if (frm.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    // Dashes are gathered into a fresh list and handed to the collection, after
                    // which the collection's DataChanged event is raised for its listeners.
                    var data = new List<DashDef>();
                    frm.GetData(data);

                    _env.DashCollections.UpdateWithData(data);
                    _env.DashCollections.TriggerEvent_DataChanged();

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Configures the line arrow heads.
        /// </summary>
        /// <returns></returns>
        public bool ConfigLineArrowHeads()
        {
            bool ret = false;

            using (var frm = new FormLineArrowHeads())
            {
                frm.Init(_dialogFactory, _picDoc);

                // LineArrowHeads is viewed as a StyleItemCollection both for loading and for
                // writing back.
                frm.SetData(_env.LineArrowHeads as StyleItemCollection);
                if (frm.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    frm.GetData(_env.LineArrowHeads as StyleItemCollection);

                    // Three steps follow in this order: the style-change notification, saving the
                    // arrow heads with a null argument, then the ArrowHeadsChanged system event.
                    NotificationCenter.GetInstance().PublishEvent_StyleDataChanged(StyleDataChangeType.ArrowHead);

                    _env.SaveLineArrowHeads(null);

                    SystemEnv.GetInstance()
                        .MessageCenter.FireEvent(SysEventType.ArrowHeadsChanged, this);

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Configures the bullets.
        /// </summary>
        /// <returns></returns>
        public bool ConfigBullets()
        {
            bool ret = false;

            using (var frm = new FormConfigBullets())
            {
                frm.SetData(_env.AppSettings.TextLists);
                if (frm.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    frm.GetData(_env.AppSettings.TextLists);

                    // Bullets live in AppSettings and are announced as a global document change
                    // rather than through an event of their own.
                    SystemEnv.GetInstance().MessageCenter.FireEvent(SysEventType.GlobalDocChanged, this);

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Configures the line style collections.
        /// </summary>
        /// <returns></returns>
        public bool ConfigLineStyles()
        {
            using (var frm = new FormLineStyles(_dialogFactory))
            {
                frm.SetData(_env.LineStyleCollections);
                if (frm.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    var data = new List<LineStyleGalleryItem>();

                    frm.GetData(data);

                    // The environment both replaces and saves the line styles from the dialog's
                    // list.
                    _env.UpdateAndSaveLineStyles(data);

                    SystemEnv.GetInstance()
                        .MessageCenter.FireEvent(SysEventType.LineStylesChanged, this);
                }
            }

            // True is returned whether or not the dialog ended with OK.
            return true;
        }

        /// <summary>
        /// Configures the color palettes.
        /// </summary>
        /// <returns></returns>
        public bool ConfigColorPalettes()
        {
            bool ret = false;

            // The dialog is created by name through the factory and cast to FormColorPalettes.
            using (var dlg = (FormColorPalettes)_dialogFactory.CreateNewDialog("Dialog_ColorPalettes"))
            {
                dlg.SetData(_env.ColorPalettes);

                if (dlg.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    dlg.GetData(_env.ColorPalettes);

                    // Palettes are written back and saved before ColorPalettesChanged is fired.
                    _env.SaveColorPalettes(null);

                    SystemEnv.GetInstance()
                        .MessageCenter.FireEvent(SysEventType.ColorPalettesChanged, this);

                    ret = true;
                }
            }

            return ret;
        }
    }
}
