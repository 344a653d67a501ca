/*
 * Returns forms by name, either fetched or newly created.
 */
using System.Windows.Forms;

namespace minoTec.Interface
{
    public interface IDialogFactory
    {
        Form FetchDialog(string name);

        Form CreateNewDialog(string nameDialog);
    }
}
