using System.Drawing;
using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Shape drawn over the image; Dispose and ReleaseResources free the buffers used for effects.
    /// </summary>
    public interface IShape : ICloneable, IDisposable
    {
        //   尺寸信息 Size and other metric information
        SizeF Size { get; set; }
        RectangleF Extent { get; set; }
        bool HasBodyBox { get; }
        /// <summary>
        /// Only meaningful when HasBodyBox is true.
        /// </summary>
        RectangleF BodyBox { get; set; }

        // 所有形状都要显示的视觉特征 Visual attributes to be displayed for all shapes, including
        // styles for shape body and text
        StyleSettings StyleSettings { get; set; }
        BlockText BlockText { get; set; }

        // 所有形状都具有的特征 Common features of all shapes
        int Type { get; }
        /// <summary>
        /// Rotation is applied about Center.
        /// </summary>
        double Rotation { get; set; }
        bool InRotation { get; }
        PointF Center { get; }



        /// <summary>
        /// Size of the image used to fill the shape body.
        /// </summary>
        Size FillImageSize { get; }

        IPicBox PicBox { get; set; }

        bool HasRoundCorners { get; }

        // 显示和操作功能 Functions of displaying and operating shapes
        void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter);
        /// <summary>
        /// The drawer supplies the body, letting the same shape draw through different path
        /// drawers.
        /// </summary>
        void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer);

        // draw shadow after shape body is filled (3 extra transparency image buffers for shadow, 
        // groove transparency, and glow transparency), then draw groove within
        // shape body and outside glow image boundary. (if groove is draw under shape body,
        // it will not be visible when fill is on.) requires extra transparency image buffers, 
        // which is quite long lasting ( e.g., up to 3 seconds for a full image size on
        // an old machine of high resolution and small image to observe)
        void DrawShadowAndGlow(Graphics g, IImageSpaceConverter imageSpaceConverter);
        /// <summary>
        /// Draws a single style layer, counted from the bottom.
        /// </summary>
        void DrawWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom);


        /// <summary>
        /// reserved but not used yet, i.e., xDelta and yDelta is assumed to be 0
        /// </summary>
        void TranslateShape(float xDelta, float yDelta);
        /// <summary>
        /// Moves only the main body, not attached parts such as callout pointers.
        /// </summary>
        void TranslateMainBody(double xDelta, double yDelta);

        // flip shape with respect to center pt of the bounding box
        void FlipShape(FlipResult flip);

        // update image speicified by the fileNameOrKey   
        //  if shaodw image refers to the Image Data, then update shadow resource
        void UpdateImageData(string name, byte[] buf);

        // update from shape properties
        void UpdateSettings(StyleSettings settings);

        // regenerate resources after shape is changed or re-paired
        void UpdateResource();

        // update shadow resource
        void UpdateShadowResource();

        // update glow resource
        void UpdateGlowResource();

        // update wavy line resource
        void UpdateWavyLineResource();

        /// <summary>
        /// Updates only the effect resource for the given settings type; None is the default.
        /// </summary>
        void UpdateShapeEffectResource(ShapeSettingsType type = ShapeSettingsType.None);

        void UpdateFilterResource();

        void UpdateRoundCornerPoints();

        void ReleaseResources();

        Image GetFillImage();

        /// <summary>
        /// Leaves out shadow, glow and other effect buffers so the copy is cheaper.
        /// </summary>
        IShape CloneWithoutEffectResources();

        /// <summary>
        /// Length and area use the document scale when one is defined.
        /// </summary>
        LengthMeasurement CalcLength();
        double CalcArea();
    }
}
