namespace minoTec.Interface
{
    /// <summary>
    /// Handles a system event sent through the message center or a SysEventDispatcher.
    /// </summary>
    public delegate void SysEventHandler(object sender, SysEventArgs e);
}
