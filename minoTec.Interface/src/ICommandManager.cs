/*
 * Tracks inserted ICommand objects for undo and redo, and reports whether each is available and
 * the name of the next one.
 */
namespace minoTec.Interface
{
    public interface ICommandManager
    {
        bool HasUndo { get; }
        bool HasRedo { get; }
        string CurrentUndoName { get; }
        string CurrentRedoName { get; }

        void InsertCommand(ICommand command);
        void Undo();
        void Redo();
        void Clear();
    }
}
