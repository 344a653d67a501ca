/*
 * Loads eight pointer bitmaps from resources, one normal and one highlighted image for each of
 * four directions. It draws whichever image matches the requested direction and highlight flag,
 * placing it so the image's tip lands on the given point. Width and Height come from the normal Up
 * image; SlidePointerController uses them to size its hit-test box, whereas DrawAt sizes its
 * rectangle from the bitmap it actually draws.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility.Properties;

namespace minoTec.Utility
{
    /// <summary>
    /// 滑块的游标指针 （对于控件来说，是指示有效值域中当前值所在位置的游标）.
    /// 
    /// 游标指针的由系列的参数进行定义：
    ///     1). 默认指针位图
    ///     2). 选中的指针位图
    ///     3). 指针的方向 (Left,Right,Up,Down)
    ///     4). 指针的大小.
    ///     
    ///     游标指针的工作
    ///     1). 根据当前的值计算出指针的绘制位置 (x,y) 
    ///     2). 是否被选中
    ///     3). 判断鼠标是否落在指针之上.
    ///     
    /// 滑块的工作有滑块环境 SliderEnv 负责, 它负责值域之间的映射.    
    /// </summary>
    public class SliderPointer
    {
        private int _wPointer;
        private int _hPointer;

        public int Width { get { return _wPointer; } }
        /// <summary>
        /// These report the normal Up image's size, regardless of the direction or highlight used
        /// when drawing.
        /// </summary>
        public int Height { get { return _hPointer; } }    

        // 默认图像
        private Bitmap _bmpPointerNormalUp;
        private Bitmap _bmpPointerNormalDown;
        private Bitmap _bmpPointerNormalLeft;
        private Bitmap _bmpPointerNormalRight;

        // 高亮显示
        private Bitmap _bmpPointerHighlightUp;
        private Bitmap _bmpPointerHighlightDown;
        private Bitmap _bmpPointerHighlightLeft;
        private Bitmap _bmpPointerHighlightRight;

        /// <summary>
        /// 默认初始化.
        /// </summary>
        public SliderPointer()
        {
            // 获取默认微缩图.
            _bmpPointerNormalUp = Resources.pointer_normal_up;
            _bmpPointerNormalDown = Resources.pointer_normal_down;
            _bmpPointerNormalLeft = Resources.pointer_normal_left;
            _bmpPointerNormalRight = Resources.pointer_normal_right;

            // 初始化高亮
            _bmpPointerHighlightUp = Resources.pointer_highlight_up;
            _bmpPointerHighlightDown = Resources.pointer_highlight_down;
            _bmpPointerHighlightLeft = Resources.pointer_highlight_left;
            _bmpPointerHighlightRight = Resources.pointer_highlight_right;

            // 计算大小.
            _wPointer = _bmpPointerNormalUp.Width;
            // The size is measured once in the constructor and is not updated afterward.
            _hPointer = _bmpPointerNormalUp.Height;
        }

        #region 界面处理

        /// <summary>
        /// 在指定的位置处绘制游标指针 - 其中 xTip, yTip 给出的指针的尖端坐标.
        /// 游标的基于尖端进行绘制.
        /// </summary>
        /// <param name="xTip"></param>
        /// <param name="yTip"></param>
        public void DrawAt(Graphics g, int xTip, int yTip, FourWayDirection direction, bool bHighLight)
        {
            // 在指定的位置绘制指针 - 尖端对准提供的坐标 x,y
            Bitmap bmp = GetPointerImage(direction,bHighLight);
            // These are the bitmap's width and height, not coordinates.
            int xPointer = bmp.Width;
            int yPointer = bmp.Height;
            Rectangle rectDraw;
            switch (direction)
            {
                case FourWayDirection.Left:
                    // 尖端朝左.
                    rectDraw = new Rectangle(xTip, yTip - yPointer / 2, xPointer, yPointer);
                    break;
                case FourWayDirection.Right:
                    // 尖端朝右 => 游标在 YTip 的左边
                    rectDraw = new Rectangle(xTip - xPointer, yTip - yPointer / 2, xPointer, yPointer);
                    break;
                case FourWayDirection.Down:
                    // 尖端朝下 => 游标在 YTip 的上边
                    rectDraw = new Rectangle(xTip - xPointer / 2, yTip - yPointer, xPointer, yPointer);
                    break;
                default:
                    // 尖端朝上 => 游标在 YTip 的下边
                    rectDraw = new Rectangle(xTip - xPointer / 2, yTip, xPointer, yPointer);
                    break;
            }
            UtilDrawing.DrawImage(g, bmp, rectDraw);
        }

        /// <summary>
        /// 根据给出的方向，获取相应的滑块游标位图.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="bHighLight"></param>
        /// <returns></returns>
        private Bitmap GetPointerImage(FourWayDirection direction, bool bHighLight)
        {
            Bitmap bmpRet = null;
            switch (direction)
            {
                case FourWayDirection.Left:
                    bmpRet = bHighLight ? _bmpPointerHighlightLeft : _bmpPointerNormalLeft;
                    break;
                case FourWayDirection.Right:
                    bmpRet = bHighLight ? _bmpPointerHighlightRight : _bmpPointerNormalRight;
                    break;
                case FourWayDirection.Down:
                    bmpRet = bHighLight ? _bmpPointerHighlightDown : _bmpPointerNormalDown;
                    break;
                // Any direction other than Left, Right or Down falls back to the Up images,
                // matching DrawAt's default branch.
                default:
                    bmpRet = bHighLight ? _bmpPointerHighlightUp : _bmpPointerNormalUp;
                    break;
            }

            return bmpRet;
        }

        #endregion

    }
}
