/*
 * Provides a single shared instance of an otherwise empty class, created on the first GetInstance
 * call.
 */
namespace minoTec.Domain
{
    class NewImageFileNameProvider
    {
        static NewImageFileNameProvider _instance = null;
        static object _objSync = new object();

        private NewImageFileNameProvider()
        {

        }

        public static NewImageFileNameProvider GetInstance()
        {
            // The lock makes concurrent first calls create only one instance.
            lock (_objSync)
            {
                if (_instance == null)
                    _instance = new NewImageFileNameProvider();
            }
            return _instance;
        }       
    }
}
