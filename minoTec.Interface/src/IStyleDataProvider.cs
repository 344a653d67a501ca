/*
 * Supplies a default name for new items and creates fresh style data instances.
 */
namespace minoTec.Interface
{
    public interface IStyleDataProvider
    {
        string DefaultNewName { get;}    
        IStyleData CreateNewData();
    }
}
