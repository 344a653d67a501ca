/*
 * Empty dialog form; its constructor only builds the designer-defined layout.
 */
using System.Windows.Forms;

namespace minoTec.Domain
{
    public partial class FormMarkers : Form
    {
        public FormMarkers()
        {
            InitializeComponent();
        }
    }
}
