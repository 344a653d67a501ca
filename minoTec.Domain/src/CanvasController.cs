/*
 * Keeps a canvas box, the Rectangle held in CanvasSettings.Box, placed against an image size
 * according to an anchor position. Init stores the image size, and both UpdateCanvasSizeWithAnchor
 * and IsConvasBoxGoodForAnchor read it, so Init should be called first; until then the size is
 * 0x0. UpdateCanvasSizeWithAnchor moves or stretches the box for an anchor.
 * IsConvasBoxGoodForAnchor tests whether a given box already meets the same per-anchor conditions.
 * DetermineAvailabilityForAnchor reports which box fields remain editable under that anchor.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class CanvasController
    {
        private CanvasSettings _data = null;
        /// <summary>
        /// Image size that frames every anchor calculation; it stays 0x0 until Init is called.
        /// </summary>
        private Size _szImage;

        public CanvasController(CanvasSettings data)
        {
            _data = data;
        }

        /// <summary>
        /// Initializes the specified size of the image.
        /// </summary>
        /// <param name="szImage">The size of the image.</param>
        public void Init(Size szImage)
        {
            _szImage = szImage;
        }

        /// <summary>
        /// 1. update the canvas bound rectangle.
        /// 2. update the background image position offset
        /// </summary>
        public void UpdateCanvasSizeWithAnchor(AnchorPosition anchor)
        {
            // Rectangle is a struct, so this is a copy: the edits below do not reach _data until
            // the box is assigned back after the switch.
            Rectangle rcBackground = _data.Box;

            switch (anchor)
            {
                // middle
                case AnchorPosition.Center:
                    // Integer division centres the box and truncates odd remainders: image 800x600
                    // and box 300x200 give X=250, Y=200, while a box wider than the image gives a
                    // negative X, e.g. image width 200 and box width 300 give X=-50.
                    rcBackground.X = (_szImage.Width - rcBackground.Width) / 2;
                    rcBackground.Y = (_szImage.Height - rcBackground.Height) / 2;
                    break;

                // left
                case AnchorPosition.Left:
                    rcBackground.X = 0;
                    rcBackground.Y = 0;
                    // Edge anchors stretch the box along that edge: Left and Right keep the width
                    // but take the full image height, and Top and Bottom keep the height but take
                    // the full image width.
                    rcBackground.Height = _szImage.Height;
                    break;

                //top-left
                case AnchorPosition.LeftTop:
                    rcBackground.X = 0;
                    rcBackground.Y = 0;
                    break;

                //top-middle
                case AnchorPosition.Top:
                    rcBackground.X = 0;
                    rcBackground.Y = 0;
                    rcBackground.Width = _szImage.Width;
                    break;

                //top-right
                case AnchorPosition.RightTop:
                    // Right-side anchors align the box's right edge with the image's right edge,
                    // e.g. image width 800 and box width 300 give X=500.
                    rcBackground.X = _szImage.Width - rcBackground.Width;
                    rcBackground.Y = 0;
                    break;

                //right-middle
                case AnchorPosition.Right:
                    rcBackground.X = _szImage.Width - rcBackground.Width;
                    rcBackground.Y = 0;
                    rcBackground.Height = _szImage.Height;
                    break;

                //bottom-right
                case AnchorPosition.RightBottom:
                    rcBackground.X = _szImage.Width - rcBackground.Width;
                    rcBackground.Y = _szImage.Height - rcBackground.Height;
                    break;

                //bottom-middle
                case AnchorPosition.Bottom:
                    rcBackground.X = 0;
                    rcBackground.Y = _szImage.Height - rcBackground.Height;
                    rcBackground.Width = _szImage.Width;
                    break;

                //bottom-left
                case AnchorPosition.LeftBottom:
                    rcBackground.X = 0;
                    rcBackground.Y = _szImage.Height - rcBackground.Height;
                    break;

                // None and any unlisted value leave the box unchanged, though it is still written
                // back.
                case AnchorPosition.None:
                default:
                    break;
            }

            //update the background image position
            _data.Box = rcBackground;
        }

        /// <summary>
        /// Determines the availability for anchor.
        /// </summary>
        /// <param name="anchor">The anchor.</param>
        /// <param name="bChangeLeft">if set to <c>true</c> [b change left].</param>
        /// <param name="bChangeTop">if set to <c>true</c> [b change top].</param>
        /// <param name="bChangeWidth">if set to <c>true</c> [b change width].</param>
        /// <param name="bChangeHeight">if set to <c>true</c> [b change height].</param>
        public void DetermineAvailabilityForAnchor(AnchorPosition anchor, out bool bChangeLeft,
            out bool bChangeTop, out bool bChangeWidth, out bool bChangeHeight)
        {
            // All flags start false, so each case only switches on the fields that stay editable.
            bChangeLeft = false;
            bChangeTop = false;
            bChangeWidth = false;
            bChangeHeight = false;

            switch (anchor)
            {
                // middle
                case AnchorPosition.Center:
                    // What UpdateCanvasSizeWithAnchor sets for an anchor is locked here: position
                    // is locked for every anchor, and a dimension is locked only where the anchor
                    // stretches it to the image, so Left and Right leave just the width free.
                    bChangeWidth = true;
                    bChangeHeight = true;
                    break;

                // left, right
                case AnchorPosition.Left:
                case AnchorPosition.Right:
                    bChangeWidth = true;
                    break;

                // top, bottom
                case AnchorPosition.Top:
                case AnchorPosition.Bottom:
                    bChangeHeight = true;
                    break;

                // corners
                case AnchorPosition.LeftTop:
                case AnchorPosition.RightTop:
                case AnchorPosition.RightBottom:
                case AnchorPosition.LeftBottom:
                    bChangeWidth = true;
                    bChangeHeight = true;
                    break;

                // Manual
                case AnchorPosition.None:
                default:
                    // With no anchor, nothing is derived from the image, so position and size are
                    // all editable.
                    bChangeLeft = true;
                    bChangeTop = true;
                    bChangeWidth = true;
                    bChangeHeight = true;
                    break;
            }
        }

        /// <summary>
        /// Determines whether [is convas box good for anchor] [the specified r].
        /// </summary>
        /// <param name="r">The r.</param>
        /// <param name="anchor">The anchor.</param>
        public bool IsConvasBoxGoodForAnchor(Rectangle r, AnchorPosition anchor)
        {
            // Each case repeats the conditions that UpdateCanvasSizeWithAnchor imposes for the
            // same anchor, so a box it just produced for the current image size passes; changing
            // one switch without the other breaks that match.
            bool bRet = false;

            switch (anchor)
            {
                case AnchorPosition.Center:
                    // This uses the same truncating division as the update: with image width 801
                    // and box width 300, only X=250 passes.
                    if (r.X == (_szImage.Width - r.Width) / 2 && r.Y == (_szImage.Height - r.Height) / 2)
                    {
                        bRet = true;
                    }
                    break;
               
                case AnchorPosition.Left:
                    if (r.X == 0 && r.Y == 0 && r.Height == _szImage.Height)
                    {
                        bRet = true;
                    }
                    break;
             
                case AnchorPosition.LeftTop:
                    if (r.X == 0 && r.Y == 0)
                    {
                        bRet = true;
                    }
                    break;
               
                case AnchorPosition.Top:
                    if (r.X == 0 && r.Y == 0 && r.Width == _szImage.Width)
                    {
                        bRet = true;
                    }
                    break;
               
                case AnchorPosition.RightTop:
                    if (r.X == _szImage.Width - r.Width && r.Y == 0)
                    {
                        bRet = true;
                    }
                    break;
              
                case AnchorPosition.Right:
                    if (r.X == _szImage.Width - r.Width && r.Y == 0 && r.Height == _szImage.Height)
                    {
                        bRet = true;
                    }
                    break;
                
                case AnchorPosition.RightBottom:
                    if (r.X == _szImage.Width - r.Width && r.Y == _szImage.Height - r.Height)
                    {
                        bRet = true;
                    }
                    break;
                
                case AnchorPosition.Bottom:
                    if (r.X == 0 && r.Y == _szImage.Height - r.Height && r.Width == _szImage.Width)
                    {
                        bRet = true;
                    }
                    break;
                
                case AnchorPosition.LeftBottom:
                    if (r.X == 0 && r.Y == _szImage.Height - r.Height)
                    {
                        bRet = true;
                    }
                    break;
               
                case AnchorPosition.None:
                default:
                    // None and unknown anchors impose no constraint, so any box is accepted.
                    bRet = true;
                    break;
            }

            return bRet;
        }
    }
}
