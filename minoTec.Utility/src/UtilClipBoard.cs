using System.Drawing;
using System.Windows.Forms;


namespace minoTec.Utility
{
    public class UtilClipBoard
    {
        //--- programming constants ---//

        private const int ClipboardRetryTimes = 5;
        private const int ClipboardRetryDelay = 100;

        
        //--- methods ---//
        
        // Determine whether the clipboard contains a specific kind of data
        public static bool ClipboardContainsText()
        {
            if (!Clipboard.ContainsText())
            {
                return false;
            }
            
            string strText = Clipboard.GetText();
            if (strText.Length <= 0)
            {
                return false;
            }
            
            return true;
        }
        
        // return text of clipboard
        public static string GetText()
        {
            if (!Clipboard.ContainsText())
            {
                return "";
            }

            return Clipboard.GetText();
        }

        // get specific data from clipboard
        public static string GetDataText( string strDataName )
        {
            if (!Clipboard.ContainsData( strDataName ))
            {
                return "";
            }
            
            // Returns null when the stored data is not a string.
            return Clipboard.GetData( strDataName ) as string;
        }
        
        // copy a string to clipboard
        public static void CopyTextToClipboard( string strData )
        {
            // The clipboard is cleared even when the text is null or empty, so an empty copy still
            // wipes its previous contents.
            Clipboard.Clear();
            if (strData != null && strData.Length > 0)
            {
                Clipboard.SetText( strData );
            }
        }

        // clear clipboard
        public static void ClearClipboard()
        {
            Clipboard.Clear();
        }
        
        // copy text or bitmap to clipboard
        public static void CopyDataToClipboard( string strData, Bitmap bmpData )
        {
            Clipboard.Clear();
            
            DataObject oData = new DataObject();

            // The text is always stored, even when it is null, and the bitmap is added as a second
            // format so paste targets can pick either one.
            oData.SetData( DataFormats.Text, true, strData );
            if (bmpData != null)
            {
                oData.SetData( DataFormats.Bitmap, true, bmpData );
            }
            
            // The true argument keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject( oData, true, ClipboardRetryTimes, ClipboardRetryDelay );
        }

        // copy specific data to clipboard
        public static void CopyCustomDataClipboard( string strDataName, string strDataText, Bitmap bmpData )
        {
            Clipboard.Clear();
            
            DataObject oData = new DataObject();

            oData.SetData( strDataName, true, strDataText );
            if (bmpData != null)
            {
                oData.SetData( DataFormats.Bitmap, true, bmpData );
            }
            
            Clipboard.SetDataObject( oData, true, ClipboardRetryTimes, ClipboardRetryDelay );
        }
        
        // Copy bitmap to clipboard
        public static void CopyBitmapToClipboard( Bitmap bmp )
        {
            Clipboard.Clear();
            if (bmp != null)
            {
                // The clipboard gets its own copy: callers dispose bmp right after this call, and a
                // clipboard that renders the image only when it is read (Mono's) would read a
                // disposed bitmap.
                Clipboard.SetImage( (Bitmap)bmp.Clone() );
            }
        }
                
    }
}
