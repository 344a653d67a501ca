/*
 * Duplicating works exactly like the inherited paste command; only the command name it reports is
 * different.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Duplicate shapes
    /// </summary>
    internal class CommandDuplicateShape : CommandPaste
    {

        public CommandDuplicateShape(IPicDocument doc)
            : base(doc)
        {
            _name           = Editor.Properties.Resources.CommandDuplicate_Name;
        }
    }
}
