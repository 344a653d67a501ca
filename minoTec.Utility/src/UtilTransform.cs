using System.Drawing;

namespace minoTec.Utility
{
    public class UtilTransform
    {
        /// <summary>
        /// Rotate a point by specified angle.
        /// </summary>
        public static void RotatePoint(double rotation, PointF ptCenter, ref double x, ref double y)
        {
            PointF pt = new PointF((float)x, (float)y);

            SimpleTransformer sTransformer = new SimpleTransformer();

            // We come from original frame
            // We will map the coordinates into a new rotated frame.
            sTransformer.Init(-rotation, ptCenter.X, ptCenter.Y);
            sTransformer.TransformPointAroundCenter(ref pt);

            // Values pass through float, so double inputs lose precision.
            x = (double)(pt.X + ptCenter.X);
            y = (double)(pt.Y + ptCenter.Y);
        }

        /// <summary>
        /// Rotate a point by specified angle.
        /// </summary>
        public static void RotatePoint(double rotation, PointF ptCenter, ref float x, ref float y)
        {
            PointF pt = new PointF(x, y);

            SimpleTransformer sTransformer = new SimpleTransformer();

            // We come from original frame
            // We will map the coordinates into a new rotated frame.
            sTransformer.Init(-rotation, ptCenter.X, ptCenter.Y);
            sTransformer.TransformPointAroundCenter(ref pt);

            x = (pt.X + ptCenter.X);
            y = (pt.Y + ptCenter.Y);
        }

        /// <summary>
        /// Project a displacement onto a rotated object
        /// </summary>
        public static void ProjectOffsetOnRotatedObject(double rotation, ref double offsetX, ref double offsetY)
        {
            SimpleTransformer sTransformer = new SimpleTransformer();

            // We come from original frame. projecting the unit vectors onto a rotated frame
            sTransformer.Init(-rotation, 0, 0);
            sTransformer.TransformPoint(ref offsetX, ref offsetY);
        }
    }
}
