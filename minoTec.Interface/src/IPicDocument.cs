using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Enumerates the document's shapes; layer-specific members below act on the active layer only.
    /// </summary>
    public interface IPicDocument: IEnumerable<IShape>
    {
        /// <summary>
        /// Format version of the document, kept with it when saved.
        /// </summary>
        string Version { get; set; }
        WatermarkInfoGroup Watermarks { get; }
        IImageDisplaySettings ImageSettings { get; set; }
        ImageBasicMetaData BasicMetaData { get; set; }

        /// <summary>
        /// orientation info deduced from the Exif orientation tag if any
        /// </summary>
        ExifImageOrientation ImageOrientation { get; }
        bool HasGPSData { get; }

        /// <summary>
        /// Settable, so watermark presence can be switched without editing the watermark group.
        /// </summary>
        bool HasWatermark { get; set; }

        int ActiveLayerShapeCount { get; }
        List<IShape> ActiveLayerShapes { get; }

        ExportImageSettings ExportImageSettings { get; set; }

        /// <summary>
        /// Counter for the next number stamp; IncreaseNextNumberStampValue advances it after a
        /// stamp is placed.
        /// </summary>
        NumberStampCounter NextNumberStampValue { get; set; }
        string NextNumberStampStringValue { get; }
        /// <summary>
        /// Next letter for a letter stamp, advanced by IncreaseNextLetterStampValue.
        /// </summary>
        char NextLetterStampValue { get; set; }

        /// <summary>
        /// Bounding rectangle of all shapes in image coordinates.
        /// </summary>
        System.Drawing.RectangleF ShapesExtent { get; }

        bool ShapesVisible { get; }

        // get the ratio between physical image size and pixel size
        ImageLengthScaleInfo ScaleInfo { get; }
        
        // whether scale setting is defined. scale is required for many image operations
        bool HasDefinedScale { get; }
        ImageGridOverlay GridOverlay { get; }

        /// <summary>
        /// When false, ImageCopyRegion has no meaning and should not be used.
        /// </summary>
        bool HasImageCopyRegionDefined { get; }
        System.Drawing.Rectangle ImageCopyRegion { get; }

        /// <summary>
        /// Set force to redraw even when the document would otherwise skip drawing.
        /// </summary>
        void Draw(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, bool force = false);

        /// <summary>
        /// Draws the other layers first so the active layer's shapes appear above them.
        /// </summary>
        void DrawWithActiveLayerTopMost(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter);

        /// <summary>
        /// this function adds a shape to current active layer of the image document
        /// </summary>
        bool AddShape(IShape shape);
        /// <summary>
        /// Inserts at a z-order position instead of appending; the bool reports success.
        /// </summary>
        bool AddShapeAt(IShape shape, int index);

        void AddShapes(List<IShape> shapes);

        /// <summary>
        /// this function deletes a shape from any layer of the iamge document
        /// </summary>
        bool DeleteShape(IShape shape);

        /// <summary>
        /// Removes every shape whose Type matches; true when at least one was removed.
        /// </summary>
        bool DeleteShapesByType(int shapeType);

        /// <summary>
        /// this function gets the index of a shape
        /// </summary>
        /// <returns>the index if the specified shape is found, otherwise -1</returns>
        int GetShapeIndex(IShape shape);


        /// <summary>
        /// Moves a shape to a new z-order index; false when the shape or index is not accepted.
        /// </summary>
        bool SetShapeIndex(IShape shape, int index);

        bool BringShape2Front(IShape shape);

        bool SendShape2Back(IShape shape);

        /// <summary>
        /// after shape is loaded from a file, its resources should be restorted, including:
        ///  1. shape background filling (solid, gradient, hatch, image)
        ///  2. style data filter settings
        ///  3. text font, colors
        /// the problem is that, resources are not serializable (though the solid, gradient, hatch and
        /// other types which contain image resources can be serialized in the environment of .NET Framework 4.0),
        /// therefore, the description of resources are serialized to file and at restoration, we need to recreate
        /// the resources from the serialized resource description
        /// </summary>
        void UpdateFilterResourceForShapes();


        /// <summary>
        /// Clear, ClearLayers and RemoveWatermark are separate, so each removes only its own part
        /// of the document.
        /// </summary>
        void Clear();

        void RemoveWatermark();

        void ClearLayers();

        void InitWithExportImageSettings(CommonExportImageSettings defaultExportImageSettings);

        void UpdateImageCopyRegion(System.Drawing.Rectangle region);

        /// <summary>
        /// Returns active layer shapes in normal drawing order rather than the stored order.
        /// </summary>
        List<IShape> GetActiveLayerShapesInNormalOrder();

        IShape GetShapeByIndex(int index);

        /// <summary>
        /// Links the document to a viewer; shapes need the picture box for coordinate and image
        /// work.
        /// </summary>
        void SetPictureBox(IPicBox picBox);

        /// <summary>
        /// set all shapes to be locked, this is usually the case when multiple shapes are
        /// strictly tight as a single combined image region, since much information in Image
        /// document and its shapes are not serializable, a good way is to copy a group of shapes
        /// in a temporary image document, modify the combined effect of the shapes, and then paste
        /// the modified shapes back to the original image document.
        /// anyway, this is a hack to make sure the copied shapes are not deleted before okay operation
        /// </summary>
        void SetActiveLayerLockedShapes(List<IShape> shapes);

        List<IShape> GetActiveLayerLockedShapes();

        List<IShape> GetShapesByType(int shapeType);

        bool HasShapeType(int shapeType);

        /// <summary>
        /// SetWatermarks takes a whole group, while AssignWatermarks takes a plain list of items.
        /// </summary>
        void SetWatermarks(WatermarkInfoGroup watermarks);

        void AssignWatermarks(List<WatermarkInfo> watermarks);

        /// <summary>
        /// The substituter replaces text variables in the watermark text before it is applied.
        /// </summary>
        void SetWatermark(WatermarkInfoGroup watermark, IWatermarkTextSubstituter textSubstituter);
        void IncreaseNextNumberStampValue();
        /// <summary>
        /// Faster form of IncreaseNextNumberStampValue for advancing the stamp counter.
        /// </summary>
        void FastIncreaseNextNumberStampValue();
        void IncreaseNextLetterStampValue();
        /// <summary>
        /// A defined scale lets lengths and areas be converted from pixels to physical units.
        /// </summary>
        void UpdateWithScaleInfo(ImageLengthScaleInfo data);

        void UpdateWithGridOverlay(ImageGridOverlay data);
    }
}
