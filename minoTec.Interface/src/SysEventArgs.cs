/*
 * Event arguments that carry one untyped payload object through SysEventDispatcher.
 */
using System;

namespace minoTec.Interface
{
    public class SysEventArgs : EventArgs
    {
        public object Data { get; set; }
    }

}
