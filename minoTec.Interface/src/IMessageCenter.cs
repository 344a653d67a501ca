using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// message center for various system events, such as changes in resources,
    /// MRU list, etc. Some of the events are transferred between PicdMessageCenter
    /// and MMPicDrawing, called using Action.Invoke() with parameters passed as an array
    /// of objects. The array has  four pieces of data:
    ///  param[0] -- UserPrefHost, PicEditorHost, or VersionUpdateHost  (same interface realization object
    ///             in different processes, any inherits from IUserProfileHost
    ///  param[1] -- sender
    /// </summary>
    public interface IMessageCenter
    {
        /// <summary>
        /// Handlers are keyed by event type, so one handler may be subscribed to several types and
        /// must be unsubscribed from each.
        /// </summary>
        void SubscribeEvent(SysEventType eventType, SysEventHandler handler);
        void UnsubscribeEvent(SysEventType eventType, SysEventHandler handler);
        /// <summary>
        /// Removes every handler the subscriber reports through GetHandlers, so the list it returns
        /// should match what it subscribed.
        /// </summary>
        void UnsubscribeEvents(IMessageSubscriber subsriber);

        void FireEvent(SysEventType eventType, object sender);
        /// <summary>
        /// Carries which settings category changed plus its new data, so listeners can filter by
        /// SettingsType.
        /// </summary>
        void FireEventUpdateSysSettings(SettingsType type, object data, object sender);
        void FireEventAddSysSettingsItem(SettingsType type, object data, object sender);
    }

    /// <summary>
    /// contract between a class with a MethodInfo member that should be called by 
    /// a given class when a specified message is received.
    /// the same subscriber will get several (subscribed) QueueEventMessageList
    /// </summary>
    public interface IMessageSubscriber
    {
        /// <summary>
        /// Must return the same handler instances that were subscribed, since unsubscribing by
        /// subscriber relies on them.
        /// </summary>
        List<SysEventHandler> GetHandlers();
    }
}
