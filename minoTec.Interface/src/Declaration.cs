/*
 * Declares the delegate signatures for events and callbacks in this namespace. Each event handler
 * takes a sender and an event-args type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace minoTec.Interface
{
    #region delegates
    public delegate void ExtentChangedEventHandler(object sender, ExtentChangedEventArgs e);
    public delegate void CurrentEditObjectChangedEventHandler(object sender, CurrentEditObjectChangedEventArgs e);
    
    /// <summary>
    /// Unlike the event handlers, this delegate returns a value: a Bitmap for a capture operation
    /// at the given Size.
    /// </summary>
    public delegate Bitmap FixedSizeScreenCaptureToBitmapDelegate
        (ScreenCaptureOperation captureOperation, Size sz);
    public delegate void AskToCloseEventHandler(object sender, AskToCloseEventArgs e);

    public delegate void AfterCreateGraphicEventHandler(object sender, AfterCreateGraphicEventArgs e);
    public delegate void AfterCreateSectionBoxEventHandler(object sender, 
        AfterCreateSelectionBoxEventArgs e);
    public delegate void AfterDrawImageEventHandler(object sender, DrawImageEventArgs e);
    public delegate void AskToUpdateUICommandStatusEventHandler(object sender, EventArgs e);
    #endregion
}
