/*
 * Named command that can execute, unexecute, and release its resources.
 */
namespace minoTec.Interface
{
    public interface ICommand
    {
        string Name { get; set; }
        void Execute();
        void Unexecute();
        void ReleaseResource();
    }
}
