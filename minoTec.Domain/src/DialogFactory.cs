/*
 * Builds the application's dialog forms by name and remembers their window size and maximized
 * state in the app settings layout. FetchDialog keeps one cached instance per name, while
 * CreateNewDialog builds a fresh instance on every call. Both paths go through GetDialog into
 * CreateDialog, which constructs the form from a fixed name switch. It then sets the icon, hooks
 * OnFormClosed and, for forms implementing ISupportLayoutPersist, restores any saved size. On
 * close, OnFormClosed writes the layout back; for fresh instances it also forgets the form and
 * unhooks itself. Until Init runs, the options dialog is built with a null watermark controller.
 */
using minoTec.Controls;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Domain
{
   class DialogFactory: IDialogFactory
   {
      private AppEnvironment _appEnv;
      private IFileService _fileService;
      private DialogResources _dialogResources;
      /// <summary>
      /// Cache used by FetchDialog, holding one form per dialog name. Entries are never removed in
      /// this class, so a cached form is reused after it closes.
      /// </summary>
      private Dictionary<string, Form> _vDialogs;
      /// <summary>
      /// Forms built by CreateNewDialog, mapped back to the name they were built under. The close
      /// handler needs this name to find the layout entry, and it removes the entry when the form
      /// closes.
      /// </summary>
      private Dictionary<Form, string> _vAdhocDialogs;
      private IImageProjectManager _projectManager;
      private IPicDocument _picDoc;
      private IPicBox _picBox;
      /// <summary>
      /// Set by Init rather than the constructor. It is passed as is to the options dialog, so it
      /// is null there if Init has not run yet.
      /// </summary>
      private WatermarkController _watermarkController;
      private ScreenOperationController _screenOperationController;

      /// <summary>
      /// The shared file dialogs and menus, for dialogs created outside this factory.
      /// </summary>
      public DialogResources DialogResources
      {
         get { return _dialogResources; }
      }

      /// <summary>
      /// Only stores the services. No form is built here, because dialogs are created lazily on
      /// first request.
      /// </summary>
      public DialogFactory(AppEnvironment appEnv, IFileService fileService, DialogResources dialogResources,
          ScreenOperationController screenOperationController, IImageProjectManager projectManager,
          IPicDocument picDoc, IPicBox picBox)
      {
         _appEnv = appEnv;
         _fileService = fileService;
         _dialogResources = dialogResources;
         _screenOperationController = screenOperationController;

         _projectManager = projectManager;
         _picDoc = picDoc;
         _picBox = picBox;

         _vDialogs = new Dictionary<string, Form>();
         _vAdhocDialogs = new Dictionary<Form, string>();
      }

      public void Init(WatermarkController watermarkController)
      {
         _watermarkController = watermarkController;
      }

      /// <summary>
      /// Returns the cached form for the name, building and caching it on first use. An unknown
      /// name yields null and nothing is cached, so a later call tries to build it again.
      /// </summary>
      public Form FetchDialog(string nameDialog)
      {
         Form frm = this.GetDialog(nameDialog);
         if (!_vDialogs.ContainsKey(nameDialog) && frm != null)
         {
            AddForm(nameDialog, frm);
         }

         return frm;
      }

      /// <summary>
      /// Always builds a new form, even if a cached one exists for the name, and records it so its
      /// layout can be saved under that name on close. An unknown name returns null.
      /// </summary>
      public Form CreateNewDialog(string nameDialog)
      {
         Form frm = this.GetDialog(nameDialog, true);
         if (frm != null && !_vAdhocDialogs.ContainsKey(frm))
         {
            AddAdhocForm(frm, nameDialog);
         }

         return frm;
      }

      private void AddForm(string nameDialog, Form frm)
      {
         // Dictionary.Add throws on an existing key, so this check turns a repeated call into a
         // no-op.
         if(!_vDialogs.ContainsKey(nameDialog))
         {
            _vDialogs.Add(nameDialog, frm);
         }
      }

      private void AddAdhocForm(Form frm, string nameDialog)
      {
         if (!_vAdhocDialogs.ContainsKey(frm))
         {
            _vAdhocDialogs.Add(frm, nameDialog);
         }
      }

      //extend dialog: apply layout configure 
      private void CheckApplyLayout(string nameDialog, Form frm)
      {
         // Runs once for each newly built form. The close handler is attached to every form, but
         // OnFormClosed ignores forms that do not implement ISupportLayoutPersist.
         frm.Icon = SystemEnv.GetInstance().ApplicationIcon;
         frm.FormClosed += new FormClosedEventHandler(OnFormClosed);

         if (frm is ISupportLayoutPersist)
         {
            this.ApplyLayoutToDialog(frm, nameDialog);
         }
      }

      //return  form's name 
      private string SearchDialogName(Form frm)
      {
         // A linear search by value, since the map is keyed by name. An empty result is read by
         // the close handler as nothing to save.
         foreach (KeyValuePair<string, Form> kvp in _vDialogs)
         {
            if(kvp.Value == frm)
            {
               return kvp.Key;
            }
         }

         return "";
      }

      private bool IsDialogInAdhocList(Form frm)
      {
         return _vAdhocDialogs.ContainsKey(frm);
      }

      private string SearchAdhocDialogName(Form frm)
      {
         string name = "";
         if(_vAdhocDialogs.ContainsKey(frm))
         {
            name = _vAdhocDialogs[frm];
         }
         return name;
      }

      private void RemoveAdhocDialog(Form frm)
      {
         if(_vAdhocDialogs.ContainsKey(frm))
         {
            _vAdhocDialogs.Remove(frm);
         }
      }

      /// <summary>
      /// Matches names case-insensitively with the invariant culture and skips null entries; for
      /// example, "dialog_map" finds a stored "Dialog_Map". Returns null when the list itself is
      /// null or when nothing matches.
      /// </summary>
      private DialogInfo FindDialogByName(string name)
      {
         List<DialogInfo> list = _appEnv.AppSettings.Layout.Dialogs;
         if (list == null)
         {
            return null;
         }

         foreach (DialogInfo di in list)
         {
            if (di == null)
            {
               continue;
            }

            if (String.Equals(name, di.Name, StringComparison.InvariantCultureIgnoreCase))
            {
               return di;
            }
         }

         return null;
      }

      /// <summary>
      /// Maximized takes precedence over size. A stored size is applied only when both width and
      /// height are positive, so a saved 0 x 480 leaves the form at its default size. Position is
      /// never restored.
      /// </summary>
      private void ApplyLayoutToDialog(Form frm, string name)
      {
         if (frm == null)
         {
            return;
         }

         DialogInfo di = this.FindDialogByName(name);
         if (di == null)
         {
            return;
         }

         if (di.IsMaximized)
         {
            frm.WindowState = FormWindowState.Maximized;
         }
         else
         {
            if (di.Width > 0 && di.Height > 0)
            {
               frm.Width = di.Width;
               frm.Height = di.Height;
            }
         }
      }

      private void SaveLayoutForDialog(Form frm, string name)
      {
         //Do not check Dialogs list exist here, ensure it in try block
         if (frm == null)
         {
            return;
         }

         // When the Dialogs list is null, this lookup returns null and the Add below throws, which
         // OnFormClosed's catch then reports.
         DialogInfo di = this.FindDialogByName(name);

         if(di == null)
         {
            //add new DialogInfo
            di = new DialogInfo();
            _appEnv.AppSettings.Layout.Dialogs.Add(di);
         }

         // The name is rewritten even for an existing entry, so that entry takes the caller's
         // spelling of the name instead of the stored casing.
         di.Name = name;
         di.Width = frm.Width;
         di.Height = frm.Height;
         // Width and Height are recorded in every window state, but on restore IsMaximized wins
         // over them.
         di.IsMaximized = frm.WindowState == FormWindowState.Maximized;
      }

      /// <summary>
      /// Names are matched exactly and case-sensitively against the fixed cases below. Any other
      /// name leaves frm null, and the form receives no icon, close hook or layout.
      /// </summary>
      private Form CreateDialog(string nameDialog)
      {
         Form frm = null;
         switch (nameDialog)
         {
            case "Dialog_Properties":
               frm = new FormShapeProperties();
               break;

            case "Dialog_SliceImage":
               frm = new FormSliceImage();
               break;

            case "Dialog_Map":
               frm = new FormMap(_appEnv);
               break;

            case "Dialog_Options":
               // Some forms, this one included, take the factory itself as a constructor argument.
               frm = new FormSettings(_fileService, this, _picDoc,
                   _appEnv.LineArrowHeads, _watermarkController);
               break;

            case "Dialog_ExportImage":
               frm = new FormExportImage();
               break;

            case "Dialog_WatermarkForCurrentImage":
               frm = new FormWatermarkForCurrentImage(_appEnv,
                   _picDoc);
               break;

            case "Dialog_BatchWatermark":
               frm = new FormBatchWatermark(_appEnv, _picDoc, _fileService, this);
               break;

            case "Dialog_BatchImageConversion":
               frm = new FormBatchImageConversion(_appEnv, _fileService, this);
               break;

            case "Dialog_ChooseShape":
               frm = new FormChooseShape();
               break;

            case "Dialog_ConfigCanvas":
               frm = new FormConfigCanvas();
               break;

            case "Dialog_CustomToolItems":
               frm = new FormExtendedToolboxItems(_appEnv, _fileService, this, _projectManager, _picDoc);
               break;

            case "Dialog_EditLineStyle":
               frm = new FormEditLineStyle(this, null, false);
               break;

            case "Dialog_ConfigNumberStamps":
               frm = new FormConfigNumberStamps();
               break;

            case "Dialog_ConfigLetterStamps":
               frm = new FormConfigLetterStamps();
               break;

            case "Dialog_ChooseSpecialCharSymbol":
               frm = new FormChooseSpecialCharSymbol();
               break;

            case "Dialog_ImageInfo":
               frm = new FormImageInfo();
               break;

            case "Dialog_RestoreSnapshot":
               frm = new FormRestoreSnapshot();
               break;

            case "Dialog_ImageBrightnessContrast":
               frm = new FormImageBrightnessContrast(_picBox);
               break;

            case "Dialog_ImageHueSaturation":
               frm = new FormImageHueSaturation(_picBox);
               break;

            case "Dialog_ImageEmboss":
               frm = new FormImageEmbossEffect(_picBox);
               break;

            case "Dialog_ReplaceColors":
               frm = new FormReplaceColors(_appEnv.AppSettings,
                   _screenOperationController);
               break;

            case "Dialog_FindTextInFiles":
               frm = new FormFindTextInFiles();
               break;

            case "Dialog_ColorPalettes":
               frm = new FormColorPalettes(_fileService, _screenOperationController);
               break;

            case "Dialog_ManageWatermarks":
               frm = new FormManageWatermarks(_appEnv, _picDoc, 
                   _fileService, _dialogResources, this);
               break;

            case "Dialog_FtpImage":
               frm = new FormFtpImage();
               break;

            case "Dialog_WavyLine":
               frm = new FormWavyLine();
               break;

            case "Dialog_EffectsShadow":
               frm = new FormShadow();
               break;

            case "Dialog_EffectsGlow":
               frm = new FormGlow();
               break;

            case "Dialog_ShapeMeasurement":
               frm = new FormShapeMeasurement(_appEnv.AppSettings.UnitSettings.LengthUnits,
                   _appEnv.AppSettings.GeneralSettings, _picDoc.ScaleInfo);
               break;
         }

         if (frm != null)
         {
            this.CheckApplyLayout(nameDialog, frm);
         }
         return frm;
      }

      /// <summary>
      /// With alwaysNew the cache is bypassed and left untouched. The cache is filled only by
      /// FetchDialog, never here.
      /// </summary>
      private Form GetDialog(string nameDialog, bool alwaysNew = false)
      {
         Form frm = null;
         if (alwaysNew)
         {
            frm = CreateDialog(nameDialog);
         }
         else if (_vDialogs.ContainsKey(nameDialog))
         {
            frm = _vDialogs[nameDialog];
            if (frm != null)
            {
               // A reused form is switched to a manual start position, so it reopens at its
               // current Location instead of following its original StartPosition.
               frm.StartPosition = FormStartPosition.Manual;
            }
         }
         else
         {
            frm = CreateDialog(nameDialog);
         }

         return frm;
      }

      /// <summary>
      /// Saves the layout of a closing form under the name it was registered with. Fresh instances
      /// are looked up first and cached forms second.
      /// </summary>
      private void OnFormClosed(object sender, FormClosedEventArgs e)
      {
         try
         {
            Form frm = sender as Form;
            if (frm == null)
            {
               return;
            }

            // Only layout-persisting forms are handled. Others return before any save or map
            // update.
            if (!(sender is ISupportLayoutPersist))
            {
               return;
            }

            // A fresh instance is forgotten and unhooked after its save. A cached form stays in
            // its map and keeps the handler, so a later close of the same instance saves again.
            if (this.IsDialogInAdhocList(frm))
            {
               string name = this.SearchAdhocDialogName(frm);
               if (!String.IsNullOrEmpty(name))
               {
                  SaveLayoutForDialog(frm, name);
               }
               this.RemoveAdhocDialog(frm);
               frm.FormClosed -= new FormClosedEventHandler(OnFormClosed);
            }
            else
            {
               string name = this.SearchDialogName(frm);
               if (!String.IsNullOrEmpty(name))
               {
                  SaveLayoutForDialog(frm, name);
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception while saving, such as one from a null Dialogs list, is shown through
            // LogHelper instead of escaping the close event.
            LogHelper.ShowError(ex);
         }
      }
   }
}
