/*
 * Pairs an AppCommand value with a string parameter. Both are given at construction and can be
 * replaced through their setters; the parameter is stored as given, including null.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents the pair of command type and its parameter.
    /// </summary>
    public class AppCommandItem
    {
        private AppCommand _cmd;
        private string _param;

        public AppCommand Command
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public string Param
        {
            get { return _param; }
            set { _param = value; }
        }

        public AppCommandItem(AppCommand cmd, string param)
        {
            _cmd = cmd;
            _param = param;
        }
    }
}
