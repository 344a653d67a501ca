using System.Windows.Forms;

namespace minoTec.Interface
{
}
