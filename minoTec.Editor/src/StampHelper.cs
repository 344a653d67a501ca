/*
 * Builds and updates the shapes used as stamps. A StampSettings object holds a template shape:
 * CheckStampShape creates it when missing, CreateShapeFromData picks its type and
 * UpdateShapeBodyBox sizes it around the origin. The Generate methods clone that template, set its
 * block text to a number or letter and center the copy on a point. The Create...At methods instead
 * build a fresh shape from the settings and refresh its resources.
 */
using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// 图章操作辅助操作
    /// </summary>
    public  class StampHelper
    {
        #region 公共方法

        /// <summary>
        /// 检查图章中的图形对象
        /// 如果对象不存在则创建一个新的
        /// </summary>
        /// <param name="data">图章属性数据</param>
        public static void CheckStampShape(StampSettings data)
        {
            if (data != null)
            {
                // The shape is built and its properties are configured only when none exists. The
                // effect resources below are refreshed on every call.
                if (data.Shape == null)
                {
                    data.Shape = CreateShapeFromData(data);
                    ShapeHelper.ConfigShapeProperties(data.Shape, data.ShapeProperties);
                }

                data.Shape.UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }

        /// <summary>
        /// 创建一个默认的图章图形对象
        /// </summary>
        /// <param name="width">总宽度</param>
        /// <param name="height">总高度</param>
        /// <param name="rotation">旋转角度</param>
        /// <returns>图形对象</returns>
        public static IShape CreateDefaultStampShape(double width, double height, double rotation)
        {
            ShapeOval shape = new ShapeOval();
            UpdateShapeBodyBox(shape, width, height);
            shape.Rotation = rotation;

            return shape;
        }

        /// <summary>
        /// 创建一个默认的图章图形对象
        /// </summary>
        /// <returns>图形对象</returns>
        public static IShape CreateDefaultStampShape()
        {
            // The default stamp is 36 by 36 with no rotation, centered on the origin.
            return CreateDefaultStampShape(36, 36, 0);
        }

        /// <summary>
        /// 根据配置数据创建图形对象
        /// </summary>
        /// <param name="data">图章专项属性数据</param>
        /// <returns>图形对象</returns>
        public static IShape CreateShapeFromData(StampSettings data)
        {
            IShape shape = null;

            if (data == null)
            {
                return null;
            }

            switch (data.ShapeType)
            {
                // Both rectangle kinds use ShapeRectangle, and SetRoundCorner then sets the
                // corners from the stamp type.
                case StampShapeType.Rectangle:
                case StampShapeType.RoundRectangle:
                    shape = new ShapeRectangle();
                    SetRoundCorner(shape, data.ShapeType);
                    break;
                case StampShapeType.Diamond:
                    shape = new ShapeDiamond();
                    break;
                case StampShapeType.Circle:
                    shape = new ShapeOval();
                    break;
                default:
                    // Other types clone the current template so a custom shape keeps its form, or
                    // fall back to an oval when there is no template.
                    shape = (data.Shape == null ? new ShapeOval() : data.Shape.Clone() as IShape);
                    break;
            }

            // The size and rotation from the settings are applied to every result, including a
            // cloned template.
            UpdateShapeBodyBox(shape, data.Width, data.Height);
            shape.Rotation = data.Rotation;

            return shape;
        }

        /// <summary>
        /// 在指定点创建一个数字图章图形对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        /// <param name="numberValue">块文本内容</param>
        /// <param name="x">图形中心点x坐标</param>
        /// <param name="y">图形中心点y坐标</param>
        /// <returns>图形对象</returns>
        public static IShape CreateNumberStampShapeAt(NumberStampSettings data, string numberValue, float x, float y)
        {
            IShape shape = CreateShapeFromData(data);

            // Null settings give a null shape, which is returned unchanged.
            if (shape != null)
            {
                // Properties and text are set before the resources are rebuilt, and the shape is
                // centered last.
                ShapeHelper.ConfigShapeProperties(shape, data.ShapeProperties);
                shape.BlockText.Text = numberValue;
                shape.UpdateResource();
                shape.UpdateShapeEffectResource(ShapeSettingsType.All);
                UtilShape.CenterShapeAt(shape, x, y);
            }

            return shape;
        }

        /// <summary>
        /// 在指定点创建一个字母图章图形对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        /// <param name="charValue">块文本内容</param>
        /// <param name="x">图形中心点x坐标</param>
        /// <param name="y">图形中心点y坐标</param>
        /// <returns></returns>
        public static IShape CreateLetterStampShapeAt(LetterStampSettings data, char charValue, float x, float y)
        {
            IShape shape = CreateShapeFromData(data);

            if (shape != null)
            {
                ShapeHelper.ConfigShapeProperties(shape, data.ShapeProperties);
                shape.BlockText.Text = charValue.ToString();
                shape.UpdateResource();
                shape.UpdateShapeEffectResource(ShapeSettingsType.All);
                UtilShape.CenterShapeAt(shape, x, y);
            }

            return shape;
        }

        /// <summary>
        /// 更新图章图形对象的大小尺寸
        /// </summary>
        /// <param name="shape">图形对象</param>
        /// <param name="width">总宽度</param>
        /// <param name="height">总高度</param>
        public static void UpdateShapeBodyBox(IShape shape, double width, double height)
        {
            // The shape is first moved so its current center lands on the origin, where
            // CalcBodyBox centers the new box, and is then given that box. A shape centered at
            // (100, 50) is moved by (-100, -50) before it is resized.
            RectangleF rBox = CalcBodyBox(width, height);
            RectangleF rCurrentBodyBox = UtilShape.CalcShapeBodyBox(shape);
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rBox);
            PointF ptCurrentCenter = UtilGraphic.CalcRectangleFCenter(rCurrentBodyBox);
            shape.TranslateShape(ptCenter.X - ptCurrentCenter.X, ptCenter.Y - ptCurrentCenter.Y);
            ShapeDataUpdater.UpdateShapeWithBodyBox(shape, rBox);
        }
        #endregion

        #region 支持操作盖章的方法

        /// <summary>
        /// 根据配置数据创建号数编号的图形对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        /// <param name="numberValue">号数编号</param>
        /// <returns>图形对象</returns>
        public static IShape GenerateNumberStampShape(StampSettings data, int numberValue)
        {
            if (data == null || data.Shape == null)
            {
                return null;
            }

            // Only the clone's text is set, and resources are not refreshed here, unlike in the
            // Create...At methods.
            IShape shape = data.Shape.Clone() as IShape;
            string strNumber = UtilConverter.ToString(numberValue);
            shape.BlockText.Text = strNumber;

            return shape;
        }

        /// <summary>
        /// 在指定点创建一个号数编号的图章图形对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        /// <param name="numberValue">号数编号</param>
        /// <param name="x">图形中心点x坐标</param>
        /// <param name="y">图形中心点y坐标</param>
        /// <returns></returns>
        public static IShape GenerateNumberStampShapeAt(StampSettings data, int numberValue, double x, double y)
        {
            IShape shape = GenerateNumberStampShape(data, numberValue);
            // The clone is centered on the point after its text is set.
            ShapeHelper.CenterShapeAt(shape, (float)x, (float)y);

            return shape;
        }

        /// <summary>
        /// 根据配置数据创建字母编号的图章图形对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        /// <param name="letter">字母编号</param>
        /// <returns></returns>
        public static IShape GenerateLetterStampShape(StampSettings data, char letter)
        {
            if (data == null || data.Shape == null)
            {
                return null;
            }

            // Only the clone's text is set, to the single letter.
            IShape shape = data.Shape.Clone() as IShape;
            string strNumber = letter.ToString();
            shape.BlockText.Text = strNumber;

            return shape;
        }

        /// <summary>
        /// 在指定点创建一个字母编号的图章图形对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        /// <param name="letter">字母编号</param>
        /// <param name="x">图形中心点x坐标</param>
        /// <param name="y">图形中心点y坐标</param>
        /// <returns></returns>
        public static IShape GenerateLetterStampShapeAt(StampSettings data, char letter, double x, double y)
        {
            IShape shape = GenerateLetterStampShape(data, letter);
            ShapeHelper.CenterShapeAt(shape, (float)x, (float)y);

            return shape;
        }
        #endregion

        #region 支持修改属性的方法

        /// <summary>
        /// 使用属性数据更新图章图形对象和相关对象
        /// </summary>
        /// <param name="data">图章属性数据</param>
        public static void UpdateShapeWithProperties(StampSettings data)
        {
            if (data != null)
            {
                // This only fills in a missing template and refreshes its effect resources; an
                // existing template is kept as it is.
                CheckStampShape(data);
            }
        }

        /// <summary>
        /// 根据类型设置圆角矩形图形的是否变圆角
        /// </summary>
        /// <param name="shape">图形对象</param>
        /// <param name="stampShapeType">图章类型</param>
        public static void SetRoundCorner(IShape shape, StampShapeType stampShapeType)
        {
            ShapeRectangle shapeRect = shape as ShapeRectangle;
            // Only rectangles whose Type is ShapeType.Rectangle are changed. Other types are left as they are.
            if (shapeRect != null && shapeRect.Type == (int)ShapeType.Rectangle)
            {
                switch (stampShapeType)
                {
                    case StampShapeType.Rectangle:
                        shapeRect.IsRounded = false;
                        break;
                    case StampShapeType.RoundRectangle:
                        shapeRect.IsRounded = true;
                        // A rounded rectangle gets the default corner radius. Stamp types other
                        // than the two rectangle kinds change nothing.
                        shapeRect.RoundCornerRadius = Constants.DefaultCornerRadius;
                        break;
                }
            }
        }

        /// <summary>
        /// 根据宽高计算外框矩形
        /// </summary>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <returns>外框矩形</returns>
        private static RectangleF CalcBodyBox(double width, double height)
        {
            // A width of 40 and a height of 20 give the box (-20, -10, 40, 20), centered on the
            // origin.
            double halfWidth = width / 2;
            double halfHeight = height / 2;
            return new RectangleF((float)(0 - halfWidth), (float)(0 - halfHeight), (float)width, (float)height);
        }
        #endregion
    }
}
