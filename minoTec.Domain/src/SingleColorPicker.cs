using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Picks one colour on the screen: the first click (or Enter) takes it and ends the operation.
    /// </summary>
    internal class SingleColorPicker : SimpleScreenColorPicker
    {
        public SingleColorPicker(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings operationSettings)
            : base(knowAboutMsgBoxController, operationSettings)
        {
        }

        public override void OnMouseClicked(object sender, MouseEventArgs e)
        {
            base.OnMouseClicked(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                AskToFinish(true);
            }
        }

        public override void OnKeyDowned(object sender, KeyEventArgs e)
        {
            base.OnKeyDowned(sender, e);
            if (e.KeyCode == Keys.Return)
            {
                AskToFinish(true);
            }
        }
    }
}
