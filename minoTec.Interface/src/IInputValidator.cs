/*
 * Validates a string and returns an error message through out.
 */
namespace minoTec.Interface
{
    public interface IInputValidator
    {
        bool IsDataValid(string strInput, out string strErr);
    }
}
