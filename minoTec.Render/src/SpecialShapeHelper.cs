using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Special shapes change the image under them (pixelation, blur, highlighter) or carry a whole
    /// picture (image). While such a shape is created, dragged, previewed or copied into a group
    /// preview, a plain stand-in of the same geometry is drawn instead, so the image effect is not
    /// recomputed and the picture is not copied on every move.
    /// </summary>
    public static class SpecialShapeHelper
    {
        /// <summary>
        /// True for pixelation, blur and highlighter shapes and for image shapes.
        /// </summary>
        public static bool IsSpecialShape(IShape shape)
        {
            return shape is IPixelationSettings || shape is IBlurSettings
                || shape is IImageRegionModifier || shape is ShapeImage;
        }

        /// <summary>
        /// A new oval, polygon or rectangle with the shape's geometry and rotation, outlined and
        /// filled in the special-shape colours. The caller owns it and disposes it.
        /// </summary>
        public static IShape CreateDummyShape(IShape shape)
        {
            if (shape == null)
            {
                return null;
            }

            IShape dummy;
            if (shape is ShapeLine line)
            {
                ShapePolygon polygon = new ShapePolygon();
                polygon.Points = new List<PointF>(line.Points);
                dummy = polygon;
            }
            else
            {
                dummy = (shape is ShapeOval) ? new ShapeOval() : new ShapeRectangle();
                dummy.BodyBox = shape.BodyBox;
            }
            dummy.Rotation = shape.Rotation;
            dummy.PicBox = shape.PicBox;

            StyleSettings ss = dummy.StyleSettings;
            ss.FillSettings.FillType = FillType.Color;
            ss.FillSettings.Color = SimpleColor.FromDotNetColor(Constants.SpecialShapeDefaultFillColor);
            ss.LineSettings.Color = SimpleColor.FromDotNetColor(Constants.SpecialShapeDefaultLineColor);
            return dummy;
        }

        /// <summary>
        /// Draws the stand-in of a special shape, e.g. while it is being created.
        /// </summary>
        public static void DrawSpecialShape(Graphics g, IShape shape, IImageSpaceConverter imageSpaceConverter)
        {
            using (IShape dummy = CreateDummyShape(shape))
            {
                dummy?.Draw(g, imageSpaceConverter);
            }
        }
    }
}
