using System;

using System.Drawing.Drawing2D;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the information about the shape of an arrow head.
    /// </summary>
    public class ArrowHead : ICloneable
    {
        /// <summary>
        /// The default factors give a head 1x line thickness wide and 2x as long as the width
        /// ratio.
        /// </summary>
        public const int DefaultArrowHeadHeightFactor = 1;
        public const int DefaultArrowHeadWidthFactor = 2;

        private ArrowHeadType _type;
        private int _heightFactor;
        private int _widthFactor;


        public ArrowHeadType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int HeightFactor
        {
            get { return _heightFactor; }
            set { _heightFactor = value; }
        }

        public int WidthFactor
        {
            get { return _widthFactor; }
            set { _widthFactor = value; }
        }


        public ArrowHead()
        {
            _type = ArrowHeadType.None;
            _heightFactor = DefaultArrowHeadHeightFactor;
            _widthFactor = DefaultArrowHeadWidthFactor;
        }


        /// <summary>
        /// Make a copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Copy contents from another object.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(ArrowHead data)
        {
            if (data != null)
            {
                _type = data.Type;
                _heightFactor = data.HeightFactor;
                _widthFactor = data.WidthFactor;
            }
        }

        /// <summary>
        /// Calculate the arrow head size.
        /// </summary>
        /// <param name="lineThickness">Thickness of the line.</param>
        /// <param name="type">Type of the arrow head.</param>
        /// <param name="heightFactor">Height factor.</param>
        /// <param name="widthFactor">Width factor.</param>
        /// <param name="width">Width of arrow head.</param>
        /// <param name="length">Length of arrow head.</param>
        public static void CalcArrowHeadSize(float lineThickness, ArrowHeadType type, int heightFactor, int widthFactor, out float width, out float length)
        {
            if (heightFactor <= 1)
            {
                heightFactor = 1;
            }

            if (widthFactor <= 1)
            {
                widthFactor = 1;
            }

            width = lineThickness * heightFactor + 4;
            if (type >= ArrowHeadType.None && type <= ArrowHeadType.OpenArrow)
            {
                length = (float)(0.866 * width * widthFactor);
            }
            else
            {
                length = width;
            }
        }

        /// <summary>
        /// Calculate the arrow head size.
        /// </summary>
        /// <param name="scaleFactor">Scale factor.</param>
        /// <param name="lineThickness">Thickness of the line.</param>
        /// <param name="type">Type of the arrow head.</param>
        /// <param name="heightFactor">Height factor.</param>
        /// <param name="widthFactor">Width factor.</param>
        /// <param name="width">Width of arrow head.</param>
        /// <param name="length">Length of arrow head.</param>
        public static void CalcArrowHeadSize(float scaleFactor, float lineThickness, ArrowHeadType type, int heightFactor, int widthFactor, out float width, out float length)
        {
            if (heightFactor <= 1)
            {
                heightFactor = 1;
            }

            if (widthFactor <= 1)
            {
                widthFactor = 1;
            }

            width = (lineThickness * heightFactor + 4) * scaleFactor;
            if (type >= ArrowHeadType.None && type <= ArrowHeadType.OpenArrow)
            {
                length = (float)(0.866 * width * widthFactor);
            }
            else
            {
                length = width;
            }
        }
    }
}
