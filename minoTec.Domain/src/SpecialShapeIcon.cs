/*
 * Supplies toolbar or list icons for the pixelation and blur shape types. A single lazily created
 * instance maps those six shape types to bitmaps loaded once from the resources. Any other shape
 * type, and a null shape, gives null. The same `Bitmap` instance is returned to every caller.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// 获得图形对应的图标
    /// </summary>
    internal class SpecialShapeIcon : IShapeIconProvider
    {
        /// <summary>
        /// Lock object for `GetInstance`, so concurrent first calls create only one instance.
        /// </summary>
        private static object s_syncObject = new object();

        private Dictionary<ShapeType, Bitmap> _vBitmaps;

        #region Singleton

        /// <summary>
        /// Created on the first `GetInstance` call.
        /// </summary>
        private static SpecialShapeIcon _instance = null;

        public static SpecialShapeIcon GetInstance()
        {
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new SpecialShapeIcon();
                }
            }

            return _instance;
        }

        #endregion

        /// <summary>
        /// Private constructor, so instances come only from `GetInstance`. Each resource bitmap is
        /// read once here.
        /// </summary>
        private SpecialShapeIcon()
        {
            _vBitmaps = new Dictionary<ShapeType, Bitmap>();

            // 仅添加针对特殊形状的图标，其他图标默认使用ShapeIcon类
            _vBitmaps.Add(ShapeType.RectangularPixelation, Resources.PixelationRect);
            _vBitmaps.Add(ShapeType.OvalPixelation, Resources.PixelationOval);
            _vBitmaps.Add(ShapeType.PolygonPixelation, Resources.PixelationPolygon);
            _vBitmaps.Add(ShapeType.RectangularBlur, Resources.BlurRectangle);
            _vBitmaps.Add(ShapeType.OvalBlur, Resources.BlurOval);
            _vBitmaps.Add(ShapeType.PolygonBlur, Resources.BlurPolygon);
        }

        /// <summary>
        /// Returns null for a shape type that is not in the table.
        /// </summary>
        public Bitmap GetBitmap(ShapeType type)
        {
            Bitmap bmp = null;
            if (_vBitmaps.ContainsKey(type))
            {
                bmp = _vBitmaps[type];
            }

            return bmp;
        }

        #region IShapeIconProvider Members

        public Bitmap GetIconForShape(IShape shape)
        {
            if (shape == null)
            {
                return null;
            }

            Bitmap result = null;
            // The shape's `Type` value is cast to `ShapeType` to look it up in the table.
            ShapeType shapeType = (ShapeType)shape.Type;
            if (_vBitmaps.ContainsKey(shapeType))
            {
                result = _vBitmaps[shapeType];
            }

            return result;
        }

        #endregion
    }
}
