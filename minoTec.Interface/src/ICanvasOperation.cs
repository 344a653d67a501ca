/*
 * Canvas operation that can be enabled, suggests a cursor, draws itself, and cancels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Interface
{
    public interface ICanvasOperation
    {
        bool Enabled { get; set; }
        Cursor GetSuggestedCursor();
        void Draw(Graphics g);
        void Cancel();
    }
}
