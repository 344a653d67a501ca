/*
 * Edits a single line style through a dialog and changes the caller's object only when the user
 * confirms.
 */
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ConfigureSettingsService : IConfigureSettingsService
    {
        public ConfigureSettingsService()
        {
        }

        public bool ConfigLineStyle(IDialogFactory dialogFactory, LineStyle data, ILineStyleEventSubscriber subscriber)
        {
            bool ret = false;

            // With null data no dialog is shown and false is returned.
            if (data != null)
            {
                // The dialog works on a copy wrapped in an unnamed gallery item; data is
                // overwritten from it only on OK, so Cancel leaves it unchanged.
                var ls = new LineStyle();
                ls.CopyFrom(data as IDataSettings);

                var item = new LineStyleGalleryItem(ls, string.Empty);

                using (var dlg = (FormEditLineStyle)dialogFactory.CreateNewDialog("Dialog_EditLineStyle"))
                {
                    dlg.Init(subscriber, true /* create a new item if the item is duplicate; empty item both count*/);
                    dlg.SetData(item);
                    
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        dlg.GetData(item);
                        data.CopyFrom(item.Data as IDataSettings);

                        ret = true;
                    }
                }
            }

            return ret;
        }
    }
}
