/*
 * Single shared hub, obtained through GetInstance, that lets components subscribe to style data
 * changes and publish them to all subscribers. The event is private, so handlers are added and
 * removed only through the Subscribe and Unsubscribe methods.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;

namespace minoTec.Domain
{
    public class NotificationCenter
    {
        private static NotificationCenter _instance = null;
        private static object _objSync = new object();

        private NotificationCenter()
        {

        }

        public static NotificationCenter GetInstance()
        {
            lock (_objSync)
            {
                if (_instance == null)
                    _instance = new NotificationCenter();
            }
            return _instance;
        }

        //Style data changed.
        private event StyleDataChangedEventHandler StyleDataChanged;

        public void SubscribeEvent_StyleDataChanged(StyleDataChangedEventHandler handler)
        {
            this.StyleDataChanged += handler;
        }

        public void UnsubscribeEvent_StyleDataChanged(StyleDataChangedEventHandler handler)
        {
            this.StyleDataChanged -= handler;
        }

        public void PublishEvent_StyleDataChanged(StyleDataChangeType data)
        {
            try
            {
                // An exception from a handler is caught and shown; handlers after the one that
                // threw in the invocation list are not called for that publish.
                if (this.StyleDataChanged != null)
                    this.StyleDataChanged(this, new StyleDataChangedEventArgs(data));                
            }
            catch (Exception e)
            {
                LogHelper.ShowError(e);
            }
        }
    }
}
