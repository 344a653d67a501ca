/*
 * Moves shapes between the editor and the system clipboard. Copy and Cut serialize the shapes in z
 * order to a string stored under a custom data format together with a bitmap rendering, then reset
 * the shared paste offset. Pasting first classifies what the clipboard holds, then rebuilds shapes
 * from serialized text, or wraps plain text in a text shape or an image in an image shape. Every
 * pasted shape is shifted by the PasteOffset, so repeated pastes of one copy step further away
 * until the offset wraps near the image edge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    // Do copy, cut, and data exchange between fw and clipboard
    public class PasteController
    {
        private SelectedShapes _selectedShapes;
        /// <summary>
        /// Shared by Copy, Cut and every paste path; its accumulated offset is what makes
        /// successive pastes land at different places.
        /// </summary>
        private PasteOffset _pasteOffset;
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private ShapeBitmapCreator _bitmapCreator;
        private EditorFacadeSettings _settings;

        /// <summary>
        /// The paste offset is tied to the same picture box, and the bitmap creator uses the
        /// shape-as-picture settings and the document.
        /// </summary>
        public PasteController(IPicBox picBox, IPicDocument picDoc, SelectedShapes selectedShapes, EditorFacadeSettings settings)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _selectedShapes = selectedShapes;
            _settings = settings;

            _pasteOffset = new PasteOffset(picBox);
            _bitmapCreator = new ShapeBitmapCreator(_settings.ShapeAsPictureSettings, picDoc);
        }

        #region copy and cut

        /// <summary>
        /// Places the same two formats on the clipboard as Copy; a null collection leaves both the
        /// clipboard and the offset unchanged.
        /// </summary>
        public void Cut(ShapesCollection shapes)
        {
            if (shapes == null)
                return ;  // No more actions
            
            // Serializing in z order keeps the stacking order in the stored text.
            List<IShape> shapeList = shapes.GetShapesListInZOrder();

            // for custom type
            string strShapesContent = PersistHelper.PersistShapesToString(shapeList);

            // for bitmap type
            // Not disposed: the clipboard keeps the bitmap and may render it later (Mono's X11 clipboard does).
            Bitmap shapeBitmap = _bitmapCreator.CreateBitmapFromShapes(shapeList, ImageType.Bmp);
            {
                UtilClipBoard.CopyCustomDataClipboard("minoTec_ShapesData", strShapesContent, shapeBitmap);
            }
            
            // Resetting here means the first paste of new content gets only one step of offset.
            _pasteOffset.InitPasteOffset();
        }

        public void Copy(ShapesCollection shapes)
        {
            if (shapes == null)
                return;  // No more actions

            List<IShape> shapeList = shapes.GetShapesListInZOrder();

            // for custom type
            string strShapesContent = PersistHelper.PersistShapesToString(shapeList);

            // for bitmap type
            // Not disposed: the clipboard keeps the bitmap and may render it later (Mono's X11 clipboard does).
            Bitmap shapeBitmap = _bitmapCreator.CreateBitmapFromShapes(shapeList, ImageType.Bmp);
            {
                UtilClipBoard.CopyCustomDataClipboard("minoTec_ShapesData", strShapesContent, shapeBitmap);
            }
            _pasteOffset.InitPasteOffset();
        }

        #endregion

        #region data exchange with clipboard

        /// <summary>
        /// Dispatches on GetClipboardDataType: the custom ShapesData format and text holding
        /// '&lt;Shapes' are parsed as shape lists, text with only '&lt;Shape' as one shape, other
        /// text as a text shape.
        /// </summary>
        public List<IShape> GetShapesFromClipboard()
        {
            IShape tempShape = null;
            List<IShape> shapesList = new List<IShape>();
            // When nothing usable is found, an empty list is returned; a shape the Shape, PlainText
            // or Image case cannot make (e.g. no image readable from the clipboard) is left out.
            switch (GetClipboardDataType())
            {
                case ClipboardDataType.Shapes:
                    {
                        string strXml = UtilClipBoard.GetText();
                        shapesList = RestoreShapesFromString(strXml);
                    }
                    break;
                case ClipboardDataType.Shape:
                    {
                        string strXml = UtilClipBoard.GetText();
                        tempShape = RestoreShapeFromString(strXml);  
                        shapesList.Add(tempShape);
                    }
                    break;
                case ClipboardDataType.ShapesData:
                    {
                        // Get content of shapes' data. 
                        // Ordinary Text is put to clipboard for possible paste in textbox, etc. 
                        string strXml = UtilClipBoard.GetDataText("minoTec_ShapesData");
                        shapesList = RestoreShapesFromString(strXml);
                    }
                    break;
                case ClipboardDataType.PlainText:
                    {
                        string strText = UtilClipBoard.GetText();
                        tempShape = CreateTextShape(strText);
                        shapesList.Add(tempShape);
                    }
                    break;
                case ClipboardDataType.Image:
                    tempShape = CreateImageShapeFromClipboard();
                    shapesList.Add(tempShape);
                    break;
                case ClipboardDataType.Unknown:
                default:
                    // No action
                    break;
            }

            // Drops nulls left by a failed single-shape, text or image case or inside a parsed
            // list, so callers get only real shapes.
            shapesList.RemoveAll(shape => shape == null);
            return shapesList;
        }

        /// <summary>
        /// Order matters: the custom format wins over an image, which wins over text, so content
        /// copied here pastes as shapes even though a bitmap is stored beside it.
        /// </summary>
        public ClipboardDataType GetClipboardDataType()
        {
            ClipboardDataType ret = ClipboardDataType.Unknown;
            string strFlagFirstShape = "<Shape";
            string strFlagShapes = "<Shapes";

            // Judgement Order: ShapesData > Image > PlainText
            if (Clipboard.ContainsData("minoTec_ShapesData"))
            {
                ret = ClipboardDataType.ShapesData;
            } else if(Clipboard.ContainsImage())
            {
                ret = ClipboardDataType.Image;
            } else if(UtilClipBoard.ClipboardContainsText())
            {
                string strText = UtilClipBoard.GetText();
                // '<Shapes' is tested first because any text containing it also contains '<Shape';
                // reversing the tests would classify every list as a single shape.
                if(strText.Contains(strFlagShapes))
                {
                    ret = ClipboardDataType.Shapes;
                }
                else if(strText.Contains(strFlagFirstShape))
                {
                    ret = ClipboardDataType.Shape;
                }
                else
                {
                    ret = ClipboardDataType.PlainText;
                }
            }

            return ret;
        }

        #endregion

        #region Help functions

        /// <summary>
        /// Only a restored shape gets the scale bar unit check, the resource update and the paste
        /// offset; null is passed back for GetShapesFromClipboard to remove.
        /// </summary>
        private IShape RestoreShapeFromString(string strXml)
        {
            IShape obj = null;
            obj = PersistHelper.RestoreShapeFromString(strXml);
            if (obj != null)
            {
                // Update ScaleBar unit once 
                if (obj.Type == (int)ShapeType.ScaleBar)
                {
                    ScaleBarHelper.CheckScaleBarUnit(_picDoc, obj as ShapeScaleBar);
                }

                // Update resource for image (guid)
                obj.UpdateResource();
                _pasteOffset.OffsetShape(obj);
            }
            return obj;
        }

        private List<IShape> RestoreShapesFromString(string strXml)
        {
            List<IShape> ret = null;
            ret = PersistHelper.RestoreShapesFromString(strXml);
            // A null list counts as empty, so the loop is skipped.
            int nCount = ret == null ? 0 : ret.Count;
            for (int i = 0; i < nCount; i++)
            {
                IShape obj = ret[i];
                if (obj != null)
                {
                    // Update ScaleBar unit once 
                    if (obj.Type == (int)ShapeType.ScaleBar)
                    {
                        ScaleBarHelper.CheckScaleBarUnit(_picDoc, obj as ShapeScaleBar);
                    }

                    // Update resource for image (guid)
                    obj.UpdateResource();
                }
            }

            // The list is offset as a whole with the step judged on the first shape, so the shapes
            // keep their positions relative to each other.
            _pasteOffset.OffsetShapes(ret);

            return ret;
        }

        /// <summary>
        /// Returns null for null, empty or whitespace-only text; otherwise makes a default-styled
        /// text shape at the top-left of the visible area, sized by measuring the trimmed text with
        /// the shape's font.
        /// </summary>
        private IShape CreateTextShape(string strText)
        {
            if (string.IsNullOrEmpty(strText))
                return null;

            strText = strText.Trim();
            if(string.IsNullOrEmpty(strText))
            {
                // Input text are '\n', '\r', '\t', ''.
                return null;
            }

            ShapeText shape = new ShapeText();
            UtilShape.UpdateShapeWithDefaultSettings(shape, _settings.DrawingSettings);
            shape.BlockText.Text = strText;

            using (Graphics g = _picBox.CreateGraphicsFromControl())
            {
                using (Font font = new Font(shape.StyleSettings.FontSettings.Name, shape.StyleSettings.FontSettings.Size))
                {
                    bool bWrapped;
                    SizeF textSize = DetermineTextSize(g, font, strText, out bWrapped);

                    // Determine extent in image
                    // Convert extent from view space to image space
                    float imgX, imgY;
                    // View point (0,0) is converted so the text starts at the image position
                    // currently shown at the top-left of the view.
                    _picBox.ImageSpaceConverter.ViewToImage(0, 0, out imgX, out imgY);
                    shape.Extent = new RectangleF(imgX, imgY, textSize.Width, textSize.Height);

                    // Auto size stays on only when the text fit within the width limit; wrapped
                    // text keeps the limited width.
                    shape.AutoSize = !bWrapped;
                    _pasteOffset.OffsetShape(shape);
                    return shape;
                }
            }
        }

        // get image in clipboard and create image shape.
        private IShape CreateImageShapeFromClipboard()
        {
            // Returns null if no image is on the clipboard or it cannot be saved to bytes; the
            // clipboard image is disposed on both exits once it has been used.
            ShapeImage shape = null;
            Image img = null;
            if (Clipboard.ContainsImage())
            {
                img = Clipboard.GetImage();
            }

            if (img == null)
            {
                return null;
            }

            shape = new ShapeImage();

            byte[] bt = UtilImage.SaveImageToBytes(img);
            if (bt == null)
            {
                img.Dispose();
                return null;
            }
            UtilShape.UpdateShapeWithDefaultSettings(shape, _settings.DrawingSettings);

            shape.StyleSettings.LineSettings.OutlineType = OutlineType.None;
            shape.UpdateImageData("Untitled", bt);
            // Determine extent in image
            // Convert extent from view space to image space
            float imgX, imgY;
            _picBox.ImageSpaceConverter.ViewToImage(0, 0, out imgX, out imgY);
            shape.SetOrgiginPosition(imgX, imgY);  
            shape.UpdateSizeWithImage(); // The picture extent may larger than image.
            _pasteOffset.OffsetShape(shape);
            img.Dispose();
            return shape;
        }

        /// <summary>
        /// Measures unconstrained first; only text at least as wide as the limit is measured again
        /// with that width, which wraps it and makes it taller. E.g. with limit 400, a 650-wide
        /// line comes back at most 400 wide and bWrapped is true.
        /// </summary>
        private SizeF DetermineTextSize(Graphics g, Font ft, string strText, out bool bWrapped)
        {
            int maxWidth = GetMaxWidthForText();
            
            SizeF sz = g.MeasureString(strText, ft);

            bWrapped = false;
            if(sz.Width >= maxWidth)
            {
                // Unlimited height, limited width.
                sz = g.MeasureString(strText, ft, maxWidth); 
                bWrapped = true;
            }

            return sz;
        }

        /// <summary>
        /// Half the canvas width but at least 400: a 1000-wide canvas gives 500, a 600-wide one
        /// gives 400.
        /// </summary>
        private int GetMaxWidthForText()
        {
            int ret = _picBox.CanvasSize.Width/2;
            if (ret < 400)
            {
                ret = 400;
            }

            return ret;
        }

        #endregion
    }
}
