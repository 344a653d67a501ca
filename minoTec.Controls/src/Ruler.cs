/*
 * A WinForms user control that draws rulers by delegating to a Controller built around one
 * RulerConfiguration object. The appearance properties read and write that configuration directly.
 * Range, current-value and unit calls forward to the controller, and the Paint handler gives the
 * controller the Graphics, the control's current size and its font. The constructor creates both
 * objects after InitializeComponent, and with ResizeRedraw and DoubleBuffered set, the control
 * repaints fully on every resize and draws through a back buffer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 提供标尺功能控件
    /// </summary>
    public class Ruler : UserControl
    {
        /// <summary>
        /// The same instance is handed to the Controller in InitMembers, so the setters below
        /// change what the controller draws, but the change appears only on the next repaint.
        /// </summary>
        private RulerConfiguration _configuration;  //标尺的基本设置(颜色，背景等)
        private Controller _controller;  //标尺的控制类

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 垂直标尺的宽度
        /// </summary>
        public int VerticalRulerWidth
        {
            get { return _configuration.VerticalRulerWidth; }
            // No Invalidate is called here or in the other appearance setters, so a new value
            // shows only when something else repaints the control.
            set { _configuration.VerticalRulerWidth = value; }
        }

        /// <summary>
        /// 水平标尺的高度
        /// </summary>
        public int HorinzontalRulerHeight
        {
            get { return _configuration.HorizontalRulerHeight; }
            set { _configuration.HorizontalRulerHeight = value; }
        }

        /// <summary>
        /// 标尺的前景色
        /// </summary>
        public Color RulerForeColor
        {
            get { return _configuration.RulerForeColor; }
            set { _configuration.RulerForeColor = value; }
        }

        /// <summary>
        /// 标尺的背景色
        /// </summary>
        public Color RulerBackColor
        {
            get { return _configuration.RulerBackColor; }
            set { _configuration.RulerBackColor = value; }
        }

        /// <summary>
        /// 标记线的高亮部分的颜色
        /// </summary>
        public Color HighLightColor
        {
            get { return _configuration.HighLightColor; }
            set { _configuration.HighLightColor = value; }
        }

        /// <summary>
        /// 标尺是否展示在绑定状态
        /// </summary>
        public bool HasDataSource
        {
            // Pure pass-through to the controller. The ruler keeps no copy of this value.
            get { return _controller.HasDataSource; }
            set { _controller.HasDataSource = value; }
        }

        public Ruler()
        {
            InitializeComponent();
            InitMembers();
            // The tick layout depends on the control's width and height, so the whole control must
            // be invalidated on every resize and not only the newly exposed strip.
            this.ResizeRedraw = true;
        }

        //初始化各种成员
        private void InitMembers()
        {
            _configuration = new RulerConfiguration();
            _controller = new Controller(_configuration);
        }

        /// <summary>
        /// 重绘图的处理
        /// </summary>
        private void Ruler_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Painting is skipped until the window handle exists.
                if (this.IsHandleCreated)
                {
                    System.Drawing.Size size = new System.Drawing.Size(this.Width, this.Height);
                    //绘制标尺
                    _controller.DrawRuler(e.Graphics, size, this.Font);	
                }
            }
            catch (Exception ex)
            {
                // Exceptions from drawing are logged and swallowed, so a failed paint leaves the
                // ruler blank instead of breaking the form's paint cycle.
                LogHelper.LogError(ex);
            }
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="picBox"></param>
        public void Init(IPicBox picBox)
        {
            _controller.Init(picBox);
        }

        /// <summary>
        /// 设置垂直方向的区间
        /// </summary>
        /// <param name="valueFrom">垂直方向上的起始值</param>
        /// <param name="valueTo">垂直方向上的终了值</param>
        public void SetRangeForVerticalRuler(double valueFrom, double valueTo)
        {
            // Like the horizontal setter, this does not invalidate the control, so a caller needs
            // a later repaint, for example through SetRulerCurrentValues, to see the new range.
            _controller.SetRangeForVerticalRuler(valueFrom, valueTo);
        }

        /// <summary>
        /// 设置水平方向的区间
        /// </summary>
        /// <param name="valueFrom">水平方向上的起始值</param>
        /// <param name="valueTo">水平方向上的终了值</param>
        public void SetRangeForHorizontalRuler(double valueFrom, double valueTo)
        {
            _controller.SetRangeForHorizontalRuler(valueFrom, valueTo);
        }

        /// <summary>
        /// 设置水平方向和垂直方向上的高亮点
        /// </summary>
        /// <param name="valueHRuler">水平方向上的高亮点的值</param>
        /// <param name="valueVRuler">垂直方向上的高亮点的值</param>
        public void SetRulerCurrentValues(double valueHRuler, double valueVRuler)
        {
            _controller.SetCurrentValueForRulers(valueHRuler, valueVRuler);
            // This is the only setter here that requests a repaint.
            this.Invalidate();
        }

        /// <summary>
        /// 设置标尺的显示单位
        /// </summary>
        public void SetDisplayUnit(DisplayUnit unit)
        {
            // The new unit is not drawn until the control repaints.
            _controller.DisplayUnit = unit;
        }

        /// <summary>
        /// 获取标尺的单位显示类型
        /// </summary>
        public void GetDisplayUnit(out DisplayUnit unit)
        {
            unit = _controller.DisplayUnit;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                _controller.Dispose();       //释放标尺的控制器
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件的初始化处理
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ruler));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "Ruler";
            this.Paint += new System.Windows.Forms.PaintEventHandler(Ruler_Paint);
            this.ResumeLayout(false);
        }
    }
}
