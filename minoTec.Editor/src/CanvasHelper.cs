using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CanvasHelper.
	/// </summary>
	public class CanvasHelper
	{

        /// <summary>
        /// Pixels added on every side when the canvas has to grow.
        /// </summary>
        public const int DefaultAutoSizeMargin = 12;
        private static int s_autoSizeMargin = DefaultAutoSizeMargin;
        
        /// <summary>
        /// Enlarges the canvas box to cover every shape; a null argument leaves the data unchanged.
        /// </summary>
        public static void AutoSizeCanvas( IPicBox picBox, IPicDocument picDoc, CanvasSettings data )
        {
            //Conditions

            //There must be a box drawing area
            //There must be a document
            if( picBox == null || picDoc == null || data == null ) return;

            //The master shapes set
            Rectangle shapesRect = Rectangle.Round( picDoc.ShapesExtent );
            Rectangle boxRect = new Rectangle( 0, 0, picBox.ImageSize.Width, picBox.ImageSize.Height );
            
            Rectangle rect = boxRect;
            // The canvas only grows, never shrinks; when the shapes already fit, the margin is not
            // added.
            if( !boxRect.Contains( shapesRect ) )
            {
                // Example: box 0,0,100,100 and shapes 50,50,100,100 give a union 0,0,150,150,
                // inflated to -12,-12,174,174.
                rect = Rectangle.Union( boxRect, shapesRect );
                rect.Inflate( s_autoSizeMargin, s_autoSizeMargin );
            }

            //Assign results
            data.Box = rect;
        }
	}
}
