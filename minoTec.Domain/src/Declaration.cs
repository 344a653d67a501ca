using System.Drawing;
using minoTec.Interface;

namespace minoTec.Domain
{
    #region delegates

    /// <summary>
    /// A command without arguments that tells whether it did its work (for a hotkey: whether the
    /// key counts as handled); AppCommandManager wraps every command's handler in one.
    /// </summary>
    public delegate bool SimpleAction();

    /// <summary>
    /// Captures the screen as the operation describes and returns the bitmap, or null when
    /// nothing was captured.
    /// </summary>
    public delegate Bitmap ScreenCaptureToBitmapDelegate(ScreenCaptureOperation captureOperation);

    /// <summary>
    /// Captures the screen as the operation describes and tells whether something was captured.
    /// </summary>
    public delegate bool ScreenCaptureOperationDelegate(ScreenCaptureOperation captureOperation);

    /// <summary>
    /// Handles NotificationCenter's notice that shared style data (arrowheads, dashes...) changed.
    /// </summary>
    public delegate void StyleDataChangedEventHandler(object sender, StyleDataChangedEventArgs e);

    #endregion
}
