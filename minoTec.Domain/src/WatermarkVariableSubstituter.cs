/*
 * Replaces variables in watermark text with facts about the image being stamped, and refits text
 * shapes afterwards. Group overloads loop over their watermarks and report whether any one
 * changed. Single-watermark overloads taking a Graphics or IPicBox derive the bare image name, run
 * the core four-argument substitution and then let UtilShape.CheckShapeAutoSizeForText resize the
 * shape for the new text. The core overload writes the result back into the watermark's BlockText,
 * so callers that must keep the template text run it on a separate group.
 */
using System.Drawing;
using System.IO;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class WatermarkVariableSubstituter
    {
        /// <summary>
        /// Scans the group once with WatermarkGroupContainsVariableText and returns false without
        /// touching anything when no watermark's text can hold a variable.
        /// </summary>
        public static bool SubstituteTextVariables(WatermarkInfoGroup data, string imageName, int imageWidth, int imageHeight)
        {
            bool bChanged = false;
            if (!WatermarkGroupContainsVariableText(data))
                return bChanged;

            foreach (WatermarkInfo watermark in data)
            {
                if (SubstituteTextVariables(watermark, imageName, imageWidth, imageHeight))
                    bChanged = true;
            }

            return bChanged;
        }

        /// <summary>
        /// Unlike the four-argument group overload there is no pre-scan here; each watermark's own
        /// check decides, and the Graphics lets changed shapes be resized.
        /// </summary>
        public static bool SubstituteTextVariables(WatermarkInfoGroup data, string imageFile, int imageWidth, int imageHeight, Graphics g)
        {
            bool bChanged = false;
            if (data == null)
                return false;

            foreach (WatermarkInfo watermark in data)
            {
                if (SubstituteTextVariables(watermark, imageFile, imageWidth, imageHeight, g))
                    bChanged = true;
            }

            return bChanged;
        }

        public static bool SubstituteTextVariables(WatermarkInfoGroup data, string imageFile, IPicBox picBox)
        {
            bool bChanged = false;
            if (data == null || picBox == null)
                return false;

            foreach (WatermarkInfo watermark in data)
            {
                if (SubstituteTextVariables(watermark, imageFile, picBox))
                    bChanged = true;
            }

            return bChanged;
        }

        /// <summary>
        /// Returns true whenever the text looked like it held a variable, even if
        /// ProcessStringWithImageInfo gives back the same string. The ShapeInfo.Shape.BlockText
        /// chain is dereferenced without checks only because WatermarkContainsVariableText has
        /// already found every link non-null.
        /// </summary>
        public static bool SubstituteTextVariables(WatermarkInfo data, string imageName, int imageWidth, int imageHeight)
        {
            if (!WatermarkContainsVariableText(data))
                return false;

            BlockText blockText = data.ShapeInfo.Shape.BlockText;
            string strOriginalText = blockText.Text;

            ImageFileInfo imgInfo = new ImageFileInfo() { ImageName = imageName, Width = imageWidth, Height = imageHeight };
            blockText.Text = VariableSubstituter.ProcessStringWithImageInfo(strOriginalText, imgInfo);

            return true;
        }

        public static bool SubstituteTextVariables(WatermarkInfo data, string imageFile, int imageWidth, int imageHeight, Graphics g)
        {
            bool bChanged = false;
            // Strips folder and extension: "C:\pics\beach.jpg" becomes "beach", the name handed to
            // the variable processor.
            string imageName = Path.GetFileNameWithoutExtension(imageFile);
            if (SubstituteTextVariables(data, imageName, imageWidth, imageHeight))
            {
                // Only a changed text triggers the size check, so shapes with plain text keep
                // their size.
                UtilShape.CheckShapeAutoSizeForText(g, data.ShapeInfo.Shape);
                bChanged = true;
            }
            return bChanged;
        }

        public static bool SubstituteTextVariables(WatermarkInfo data, string imageFile, IPicBox picBox)
        {
            bool bChanged = false;
            if (picBox == null)
                return false;

            string imageName = Path.GetFileNameWithoutExtension(imageFile);
            // Text is measured with a Graphics from the preview control and sized against the
            // picture box canvas rather than an image; the Graphics is disposed when the block
            // ends.
            using (Graphics g = picBox.CreateGraphicsFromControl())
            {
                if (SubstituteTextVariables(data, imageName, picBox.CanvasSize.Width, picBox.CanvasSize.Height))
                {
                    UtilShape.CheckShapeAutoSizeForText(g, data.ShapeInfo.Shape);
                    bChanged = true;
                }
            }

            return bChanged;
        }

        private static bool WatermarkGroupContainsVariableText(WatermarkInfoGroup data)
        {
            if (data == null)
                return false;

            foreach (WatermarkInfo watermark in data)
            {
                if (WatermarkContainsVariableText(watermark))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Any link from the watermark down to its BlockText may be null; a null anywhere gives
        /// false rather than an exception.
        /// </summary>
        private static bool WatermarkContainsVariableText(WatermarkInfo data)
        {
            bool bContains = false;
            BlockText blockText = null;
            if (data != null && data.ShapeInfo != null && data.ShapeInfo.Shape != null)
                blockText = data.ShapeInfo.Shape.BlockText;
            if (blockText != null)
                bContains = TextContainsVariable(blockText);

            return bContains;
        }

        private static bool TextContainsVariable(BlockText data)
        {
            bool bContains = false;
            if (data != null)
                bContains = VariableSubstituter.ContainPossibleVariable(data.Text);
            return bContains;
        }
    }

}
