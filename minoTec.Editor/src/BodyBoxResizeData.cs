/*
 * Holds data for one body-box resize: new and original box, auto-size flag, flip, and original
 * text (empty by default).
 */
using System.Drawing;

using minoTec.Interface;

namespace minoTec.Editor
{
    internal class BodyBoxResizeData
    {
        public RectangleF _rBodyBoxNew;
        public RectangleF _rBodyBoxOrg;
        public bool _autoSize;
        public FlipResult _flip;

        public string _originalText = string.Empty;
    }
}
