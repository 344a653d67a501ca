/*
 * Routes system events by SysEventType. Each type gets its own SysEventDispatcher, created on
 * first use, which holds the subscribed handlers and dispatches to them. Subscribing,
 * unsubscribing and firing all call CheckEventType and then take the same lock, so these calls
 * from different threads run one at a time. The two specific Fire methods wrap settings data in
 * SysEventArgs before dispatching to a fixed event type.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
namespace minoTec.Utility
{
    public class MessageCenter: IMessageCenter
    {
        #region fields
        /// <summary>
        /// Entries are added on demand and never removed, so an entry created by CheckEventType
        /// still exists when the lock is taken again.
        /// </summary>
        private Dictionary<SysEventType, SysEventDispatcher> _events;
        private object _synObj;
        #endregion

        #region Constructor
        public MessageCenter()
        {
            _events = new Dictionary<SysEventType, SysEventDispatcher>();
            _synObj = new object();
    }
        #endregion

        #region helpler
        /// <summary>
        /// Creates the dispatcher lazily; a call for a type already present does nothing.
        /// </summary>
        private void CheckEventType(SysEventType type)
        {
            lock (_synObj)
            {
                if (!_events.ContainsKey(type))
                {
                    SysEventDispatcher ev = new SysEventDispatcher();
                    _events.Add(type, ev);
                }
            }
        }

        #endregion

        #region IMessageCenter Members

        public void SubscribeEvent(SysEventType eventType, SysEventHandler handler)
        {
            CheckEventType(eventType);
            lock (_synObj)
            {
                _events[eventType].AddHandler(handler);
            }
        }

        public void UnsubscribeEvent(SysEventType eventType, SysEventHandler handler)
        {
            // Unsubscribing from a type that was never used still creates an empty dispatcher for
            // it.
            CheckEventType(eventType);
            lock (_synObj)
            {
                _events[eventType].RemoveHandler(handler);
            }
        }

        public void UnsubscribeEvents(IMessageSubscriber subsriber)
        {
            // A null subscriber or a null handler list makes this call do nothing.
            List<SysEventHandler> handlers = (subsriber != null) ? subsriber.GetHandlers() : null;
            if (handlers == null)
            {
                return;
            }
            lock (_synObj)
            {
                // Each handler is removed from every dispatcher, because which event types the
                // subscriber used is not known here.
                foreach (KeyValuePair<SysEventType, SysEventDispatcher> item in _events)
                {
                    foreach (SysEventHandler handler in handlers)
                    {
                        item.Value.RemoveHandler(handler);
                    }
                }
            }
        }

        public void FireEvent(SysEventType eventType, object sender)
        {
            CheckEventType(eventType);
            lock (_synObj)
            {
                // Handlers run while the lock is held. Because C# lock is reentrant, a handler on
                // the same thread can subscribe or fire again, but other threads wait until
                // dispatch finishes. FireEvent passes null event args.
                _events[eventType].Dispatch(sender, null);
            }
        }
        #endregion

        #region Specific Events

        /// <summary>
        /// Wraps the settings type and data in SysEventArgs and fires AskToRefreshSettings.
        /// </summary>
        public void FireEventUpdateSysSettings(SettingsType type, Object data, Object sender)
        {
            // Handlers of AskToRefreshSettings receive an UpdateSystemSettings object in
            // SysEventArgs.Data.
            UpdateSystemSettings sysDataSettings = new UpdateSystemSettings();
            sysDataSettings.SettingsType = type;
            sysDataSettings.Data = data;

            SysEventArgs arg = new SysEventArgs();
            arg.Data = sysDataSettings;

            SysEventType etype = SysEventType.AskToRefreshSettings;
            CheckEventType(etype);
            lock (_synObj)
            {
                _events[etype].Dispatch(sender, arg);
            }
        }

        /// <summary>
        /// Wraps the settings type and data in SysEventArgs and fires
        /// AskToAddSettingsData.
        /// </summary>
        public void FireEventAddSysSettingsItem(SettingsType type, Object data, Object sender)
        {
            // Same shape as the update method, but handlers of AskToAddSettingsData receive an
            // AddSystemSettingsData object.
            AddSystemSettingsData sysDataSettings = new AddSystemSettingsData();
            sysDataSettings.SettingsType = type;
            sysDataSettings.Data = data;

            SysEventArgs arg = new SysEventArgs();
            arg.Data = sysDataSettings;

            SysEventType etype = SysEventType.AskToAddSettingsData;
            CheckEventType(etype);
            lock (_synObj)
            {
                _events[etype].Dispatch(sender, arg);
            }
        }

        #endregion
    }
}
