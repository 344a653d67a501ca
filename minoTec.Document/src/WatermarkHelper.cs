/*
 * Builds, normalizes and copies watermark definitions. The default watermark is a text shape
 * anchored to the bottom-right corner at alpha 128. CreateWatermark instead wraps a clone of a
 * caller's shape at alpha 255. Both paths end with UpdateImageShapeSizeWithZoom so that image
 * shapes match the zoom factor. WatermarkPersister calls CheckWatermarkShape after reading, so
 * every loaded watermark ends up with a shape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using Resources = minoTec.Document.Properties.Resources;

namespace minoTec.Document
{
    public class WatermarkHelper
    {
        /// <summary>
        /// Checks the watermark and ensures the shape is not null.
        /// </summary>
        /// <param name="data">The watermark.</param>
        public static void CheckWatermarkShape(WatermarkInfo data)
        {          
            // The watermark itself must be non-null. A missing shape info object is created first
            // so the shape check below can dereference it.
            if (data.ShapeInfo == null)
            {
                data.ShapeInfo = new WatermarkShapeInfo();
            }
            
            if (data.ShapeInfo.Shape == null)
            {
                ShapeText shape = ConstructDefaultWatermarkShape();
                data.ShapeInfo.AssignShape(shape);
            }
        }

        public static ShapeText ConstructDefaultWatermarkShape()
        {
            ShapeText shapeText = new ShapeText();

            string text = Resources.WatermarkHelper_DefaultWatermark;

            // The resource text is a format string that receives the current year as its first
            // argument. The font size is set before AutoResizeForTextShape so the shape's extents
            // follow the size-24 text.
            shapeText.BlockText.Text = string.Format(text, DateTime.Now.Year);
            shapeText.StyleSettings.FontSettings.Size = 24;

            UtilText.AutoResizeForTextShape(shapeText);
            return shapeText;
        }

        public static WatermarkInfo ConstructDefaultWatermark()
        {
            WatermarkInfo data = new WatermarkInfo();

            data.Name = Resources.WatermarkHelper_Copyright;
            data.IsEnabled = true;

            data.PositionInfo.PositionType = WatermarkPositionType.Anchor;
            // With RightBottom and offsets of -10, WatermarkDrawer computes left = container right
            // - 10 - shape width. For a 1000-wide canvas and a 200-wide shape the left edge is
            // 790, 10 units in from the right edge; bottom works the same way.
            data.PositionInfo.Anchor.AnchorPosition = AnchorPosition.RightBottom;
            data.PositionInfo.Anchor .XOffset = -10;
            data.PositionInfo.Anchor.YOffset = -10;

            IShape shape = ConstructDefaultWatermarkShape();
            data.ShapeInfo.AssignShape(shape);

            data.ShapeInfo.Alpha = 128;

            UpdateImageShapeSizeWithZoom(data);

            return data;
        }

        public static List<WatermarkInfo> GetSystemWatermarks()
        {
            List<WatermarkInfo> list = new List<WatermarkInfo>();

            WatermarkInfo wi = ConstructDefaultWatermark();
            list.Add(wi);

            return list;
        }

        public static void UpdateImageShapeSizeWithZoom(WatermarkInfo data)
        {
            if (data != null)
            {
                UpdateImageShapeSizeWithZoom(data.ShapeInfo);
            }
        }


        /// <summary>
        /// Only image shapes are resized, and other shapes pass through. When data is null, the
        /// null-conditional call skips evaluating data.ZoomFactor.
        /// </summary>
        public static void UpdateImageShapeSizeWithZoom(WatermarkShapeInfo data)
        {
            ShapeImage shapeImage = null;
            if (data != null)
                shapeImage = data.Shape as ShapeImage;

            shapeImage?.UpdateSizeWithImage(data.ZoomFactor);
        }

        /// <summary>
        /// A null source leaves the target untouched, and a null target makes the call a no-op.
        /// </summary>
        public static void CopyWatermark(WatermarkInfo watermarkFrom, WatermarkInfo watermarkTo)
        {
            if (watermarkFrom == null)
                return;

            watermarkTo?.CopyFrom(watermarkFrom);
        }

        public static void CopyWatermarks(WatermarkInfoGroup watermarkFrom, WatermarkInfoGroup watermarkTo)
        {
            if (watermarkFrom == null)
                return;

            watermarkTo?.CopyFrom(watermarkFrom);
        }

        public static WatermarkInfo CreateWatermark(IPicBox picBox, string name, IShape shape)
        {
            WatermarkInfo data = new WatermarkInfo();

            data.Name = name;
            data.IsEnabled = true;

            data.PositionInfo.PositionType = WatermarkPositionType.Anchor;
            // The anchor is computed from the caller's original shape, before it is cloned.
            WatermarkAnchorHelper.CalcPreferredAnchor(picBox, shape, data.PositionInfo.Anchor);

            // A clone of the shape passed in, watermarkShape, is the one assigned below.
            IShape watermarkShape = (IShape)shape.Clone();
            data.ShapeInfo.AssignShape(watermarkShape);

            data.ShapeInfo.Alpha = 255;

            UpdateImageShapeSizeWithZoom(data);

            return data;
        }

      
    }
}
