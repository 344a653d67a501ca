/*
 * A ColorPanel preset that, after the base constructor binds the Windows Forms panel, puts a
 * single row of ten fixed RGB colors into the base's _colorMatrix.
 */
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// 标准颜色盘。
    /// </summary>
    public class StandardColorPanel : ColorPanel
    {
        /// <summary>
        /// 指定使用的 Win Forms 控件。
        /// </summary>
        /// <param name="panel"></param>
        public StandardColorPanel(Panel panel)
            : base(panel)
        {
            // The matrix has dimensions [1,10], meaning one row of ten columns, in the order
            // listed.
            _colorMatrix = new Color[,]
                {
					{
                        C(178,14,18), C(234,22,30),  C(254,186,10), 
                        C(255,255,0), C(150,214,66), C(26,170,66), 
                        C(2,178,238), C(0,114,188),  C(47,54,153), 
                        C(111,49,152)
                        }
			    };
        }
    }    
}
