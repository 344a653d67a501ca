/*
 * Reads and writes the size of a LineArrowHead's arrow shape through ShapeHelper. Both methods
 * return false when the arrowhead or its shape is null, leaving only the default out value.
 */
using minoTec.Interface;
using minoTec.Render;

using System.Drawing;

namespace minoTec.Controls {
    internal class LineArrowHeadHelper {
        public static bool GetShapeSize(LineArrowHead data, out SizeF sz) {
            bool r = false;
            sz = default(SizeF);
            
            if (data != null && data.ArrowShape != null) {
                sz = ShapeHelper.GetShapeSize(data.ArrowShape);
                r = true;
            }
            return r;
        }

        public static bool SetShapeSize(LineArrowHead data, SizeF sz) {
            if (data == null || data.ArrowShape == null)
                return false;

            // Each dimension is capped separately at 10,000,000. For example, 20,000,000 by 5
            // becomes 10,000,000 by 5, and smaller or negative values pass unchanged.
            if (sz.Width > 10000000f)
                sz.Width = 10000000f;

            if (sz.Height > 10000000f)
                sz.Height = 10000000f;

            ShapeHelper.SetShapeSize(data.ArrowShape, sz);

            return true;
        }        
    }
}
