namespace minoTec.Interface
{
    /// <summary>
    /// Raised when another tool button has been chosen.
    /// </summary>
    public delegate void SelectedButtonChangedEventHandler(object sender, SelectedButtonChangedEventArgs e);
}
