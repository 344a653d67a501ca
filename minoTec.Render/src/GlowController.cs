/*
 * Owns one controller for shape glows and one for text glows, and routes update, clear and draw
 * calls to them. Each Update method rebuilds its controller's glow when the shape supports it and
 * the glow settings are a soft glow, and clears it otherwise. A null shape changes nothing. Draw
 * calls are forwarded without checks.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    // 管理全局的软边（Glows）
    // =========
    // 注：文字的软边也由GlowController管理的原因：
    // 1、文字存储在shape里，而且“绘制文字”的代码也在shape里，但由于历史原因，无法把“绘制文字软边”放在shape里
    // 2、文字的软边跟着文本走，不单独拖动，而且理论上，文本的软边应该比文字本身更紧凑，可以让GlowController来管理

    public class GlowController : IDisposable
    {
        #region Construction/Destruction
        public GlowController()
        {
            _shapeGlowController = new ShapeGlowController(); 
            _txtGlowController = new TextGlowController();
        }

        ~GlowController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the explicit Dispose path disposes and nulls the two sub-controllers; the finalizer
        /// path just marks the object disposed. After disposal the other members would reach null
        /// fields, so they are usable only before Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                if (_shapeGlowController != null)
                {
                    _shapeGlowController.Dispose();
                    _shapeGlowController = null;
                }

                if (_txtGlowController != null)
                {
                    _txtGlowController.Dispose();
                    _txtGlowController = null;
                }
            }

            _disposed = true;
        }
        public void Clear()
        {
            _shapeGlowController.Clear();
            _txtGlowController.Clear();
        }
        /// <summary>
        /// Clears the shape glow controller only; text glows stay.
        /// </summary>
        public void ClearShapeShadow()
        {
            _shapeGlowController.Clear(); 
        }
        public void ClearTextShadow()
        {
            _txtGlowController.Clear(); 
        }
        #endregion

        #region Exposed Methods

        /// <summary>
        /// Text glow is updated before shape glow, and each part decides on its own whether to
        /// rebuild or clear.
        /// </summary>
        public void UpdateGlowResource(Shape shape)
        {
            UpdateTextGlowResource(shape);
            UpdateShapeGlowResource(shape);
        }
        public void UpdateShapeGlowResource(Shape shape)
        {
            if (shape != null)
            {
                // Support is checked on the shape object here, while the text glow path checks the
                // shape's type through SupportBlockText.
                if (ShapeTypeInfo.SupportGlow(shape) && UtilStyleSettings.IsSoftGlow(shape.StyleSettings.EffectSettings.GlowSettings))
                {
                    _shapeGlowController.UpdateGlow(shape);
                }
                else
                {
                    _shapeGlowController.Clear();
                }
            }
        }
        // 由于GlowController同时管理文本和Shape的Glow软边，Shape的Glow的绘制工作也交给它承担
        // 但为了逻辑比较清晰，写两个方法分别绘制文本软边和Shape软边

        public void DrawShapeGlow(Graphics g, Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            _shapeGlowController.DrawGlow(g, shape, imageSpaceConverter); 
        }

        // 文本软边
        // =========
        public void UpdateTextGlowResource(Shape shape)
        {
            if (shape != null)
            {
                if (ShapeTypeInfo.SupportBlockText(shape.Type) && UtilStyleSettings.IsSoftGlow(shape.StyleSettings.TextEffect.GlowSettings))
                {
                    _txtGlowController.UpdateGlow(shape, shape.StyleSettings); 
                }
                else
                {
                    _txtGlowController.Clear();
                }
            }
        }
        public void DrawTextGlow(Graphics g, Shape shape, StyleSettings styleSettings, IImageSpaceConverter imageSpaceConverter)
        {
            _txtGlowController.DrawGlow(g, shape, styleSettings, imageSpaceConverter); 
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Data
        private ShapeGlowController _shapeGlowController;
        private TextGlowController _txtGlowController;
        private bool _disposed;
        #endregion
    }
}
