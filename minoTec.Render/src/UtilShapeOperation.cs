/*
 * Geometry operations on shapes that do not draw anything: rotated polygon points and body-box
 * corners, rotation of a shape about an outside point, and a rectangle mapping helper. Each
 * rotation uses a SimpleTransformer set up with an angle and the shape's center, or a point the
 * caller gives. It builds on UtilShape for body-box lookup.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    //UtilShapeOperation mainly provide shape's operation that are not related to draw.
    //It uses UtilShape's methods mainly.
    public class UtilShapeOperation
    {
        //PointHandleDrawer, UShapeOperation and also shape drawing all need to calculate rotated points.
        //use this function instead.
        static public List<PointF> RotatePolygonPoints(ShapePolygon shape)
        {
            if (shape == null)
            {
                return null;
            }
            // The points are cloned, so rotating them leaves the shape's stored data unchanged.
            List<PointF> pts = UtilData.ClonePoints(shape.GetData());
            if (shape.InRotation)
            {
                PointF ptCenter = shape.Center;
                SimpleTransformer t = new SimpleTransformer();
                t.Init(shape.Rotation, ptCenter.X, ptCenter.Y);
                t.TransformPoints(pts);
            }
            return pts;
        }

        //move to point editors' rotate function.
        static public void RotatePoints(List<PointF> pts, double rotation, PointF ptCenter)
        {
            // Transforms the caller's list in place. No copy is made.
            SimpleTransformer t = new SimpleTransformer();
            t.Init(rotation, ptCenter.X, ptCenter.Y);
            t.TransformPoints(pts);
        }

        //return the four corners in the shape BodyBox.
        static public List<PointF> RotateShapeBodyBox(IShape shape)
        {
            // The corners come from the unrotated body box, or the Extent when the shape has none,
            // and are rotated about shape.Center when the shape is rotated.
            List<PointF> pts = UtilGraphic.GetCorners(UtilShape.GetShapeOriginalBodyBox(shape));
            if (shape.InRotation)
            {
                PointF ptCenter = shape.Center;
                SimpleTransformer t = new SimpleTransformer();
                t.Init(shape.Rotation, ptCenter.X, ptCenter.Y);
                t.TransformPoints(pts);
            }
            return pts;
        }

        static public void RotateShapeAroundPoint(IShape shape, PointF pt, double roation)
        {
            if (shape != null)
            {
                // Adds the angle to the shape's own rotation, then moves the shape so its center
                // orbits pt by the same angle. With center (10,0), pt (0,0) and 180 degrees, the
                // center goes to (-10,0) and the shape translates by (-20,0).
                shape.Rotation += roation;
                PointF ptCenter = shape.Center;
                double radian = UnitConverter.Degree2Radian(roation);
                UtilGraphic.RotatePoint(pt, ref ptCenter, radian);
                float dx = ptCenter.X - shape.Center.X;
                float dy = ptCenter.Y - shape.Center.Y;
                shape.TranslateShape(dx, dy);
            }
        }

        //only for shape has angle.
        static public void ResizeShapeToBox(IShape shape, RectangleF r, double rotation)
        {
        }

        /// <summary>
        /// Scales rOrg2's offset from rOrg and its size by the ratio rOrg/rNew, then places the
        /// result at rNew's origin. A zero-width or zero-height rNew collapses that dimension to
        /// zero at rNew's origin.
        /// </summary>
        private static RectangleF ResizeWithRectangle(RectangleF rOrg, RectangleF rNew, RectangleF rOrg2)
        {
            float x = (rNew.Width > 0) ? (rOrg.Width / rNew.Width * (rOrg2.X - rOrg.X) + rNew.X) : rNew.X;
            float y = (rNew.Height > 0) ? (rOrg.Height / rNew.Height * (rOrg2.Y - rOrg.Y) + rNew.Y) : rNew.Y;
            float w = (rNew.Width > 0) ? rOrg.Width / rNew.Width * rOrg2.Width : 0;
            float h = (rNew.Height > 0) ? rOrg.Height / rNew.Height * rOrg2.Height : 0;
            return new RectangleF(x, y, w, h);
        }
    }
}
