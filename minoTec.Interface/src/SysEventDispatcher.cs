/*
 * Keeps a multicast SysEventHandler; Dispatch calls the added handlers in the order they were
 * added and passes args, which defaults to null, and does nothing when no handler is attached.
 */
namespace minoTec.Interface
{
    public class SysEventDispatcher
    {
        protected event SysEventHandler _eventdelegate;

        public void Dispatch(object sender, SysEventArgs args = null)
        {
            if (_eventdelegate != null)
            {
                _eventdelegate(sender, args);
            }
        }

        public void AddHandler(SysEventHandler handler)
        {
            _eventdelegate += handler;
        }

        public void RemoveHandler(SysEventHandler handler)
        {
            _eventdelegate -= handler;
        }
    }
}
