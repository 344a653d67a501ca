using System;
using System.Drawing;
using minoTec.Curve;
using minoTec.Interface;

namespace minoTec.Render
{

	/// <summary>
	/// Shadow controller
	/// </summary>
    public class ShadowController : IDisposable
    {
        
		
		/// <summary>
		/// Shape shadow controller
		/// </summary>
        private  ShapeSoftShadowController _shapeShadowController;
		

		/// <summary>
		/// Text shadow controller
		/// </summary>
        private TextSoftShadowController _txtShadowController;
		

		/// <summary>
		/// Disposal flag
		/// </summary>
        private bool _disposed;

        /// <summary>
        /// Constructor
        /// </summary>
        public ShadowController()
        {
            _shapeShadowController=new ShapeSoftShadowController();
            _txtShadowController = new TextSoftShadowController();
        }

        /// <summary>
        /// The finalizer passes false so it does not touch the inner controllers, which may already
        /// have been finalized.
        /// </summary>
        ~ShadowController()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            // Inner controllers are disposed only on an explicit Dispose call.
            if (disposing)
            {
                if(_shapeShadowController != null)
                {
                    _shapeShadowController.Dispose();
                    _shapeShadowController = null;
                }

                if (_txtShadowController != null)
                {
                    _txtShadowController.Dispose();
                    _txtShadowController = null;
                }

            }
            // Set even on the finalizer path so a repeat call does nothing.
            this._disposed = true;
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            // After Dispose the inner controllers are null, so clearing or drawing then throws.
            _shapeShadowController.Clear();
            _txtShadowController.Clear();
        }

        /// <summary>
        /// Clear shape shadow
        /// </summary>
        public void ClearShapeShadow()
        {
            _shapeShadowController.Clear();
        }

        /// <summary>
        /// Clear text shadow
        /// </summary>
        public void ClearTextShadow()
        {
            _txtShadowController.Clear();
        }

        /// <summary>
        /// Update shapes and text shadow
        /// </summary>
        /// <param name="shape"></param>
        public void UpdateShadowResource(Shape shape)
        {
            //update text shadow resource
            UpdateTextShadowResource(shape);

            //update shape shadow resource
            UpdateShapeShadowResource(shape);
        }

        /// <summary>
        /// Update shape shadow resource
        /// </summary>
        /// <param name="shape"></param>
        public void UpdateShapeShadowResource(Shape shape)
        {

            // A null shape leaves any existing shadow resource unchanged.
            if (shape != null)
            {

                // Only soft shadows on shapes that support shadows build a resource; any other
                // shadow clears the cached one.
                if (ShapeTypeInfo.SupportShadow(shape) && UtilStyleSettings.IsSoftShadow(shape.StyleSettings.EffectSettings.ShadowSettings))
                {
                    _shapeShadowController.UpdateShadow(shape);
                }
                else
                {
                    _shapeShadowController.Clear();
                }
            }
        }
        
        /// <summary>
        /// Draw shape shadow
        /// </summary>
        /// <param name="g"></param>
        /// <param name="shape"></param>
        /// <param name="imageSpaceConverter"></param>
        public void DrawShapeShadow(Graphics g, Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            // Draws whatever resource the last update built, so UpdateShapeShadowResource must run
            // first after a shape changes.
            _shapeShadowController.DrawShadow(g, shape, imageSpaceConverter);            
        }

        /// <summary>
        /// Update text shadow resource
        /// </summary>
        /// <param name="shape"></param>
        public void UpdateTextShadowResource(Shape shape)
        {
            if (shape != null)
            {

                // Text shadow applies only to shape types with block text and a soft text shadow;
                // otherwise the cache is cleared.
                if (ShapeTypeInfo.SupportBlockText(shape.Type) && UtilStyleSettings.IsSoftShadow(shape.StyleSettings.TextEffect.ShadowSettings))
                {
                    _txtShadowController.UpdateShadow(shape, shape.StyleSettings);
                }
                else
                {
                    _txtShadowController.Clear();
                }
            }
        }
        
        /// <summary>
        /// Draw text shadow
        /// </summary>
        /// <param name="g"></param>
        /// <param name="shape"></param>
        /// <param name="styleSettings"></param>
        /// <param name="imageSpaceConverter"></param>
        public void DrawTextShadow(Graphics g, Shape shape,StyleSettings styleSettings, IImageSpaceConverter imageSpaceConverter)
        {
            _txtShadowController.DrawShadow(g, shape, styleSettings, imageSpaceConverter);
        }

        /// <summary>
        /// Draw text shadow at center
        /// </summary>
        /// <param name="g"></param>
        /// <param name="shape"></param>
        /// <param name="textEffect"></param>
        /// <param name="imageSpaceConverter"></param>
        /// <param name="ptCenter"></param>
        public void DrawLineLabelTextShadow(Graphics g, Shape shape, TextEffectSettings textEffect, IImageSpaceConverter imageSpaceConverter, PointF ptCenter)
        {
            // Draws the text shadow centred on the given point rather than at the shape's text
            // block position.
            _txtShadowController.DrawShadowAtCenter(g, shape, textEffect, imageSpaceConverter, ptCenter);
        }

        #region  Implemenation of IDisposable interface
        
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose has already run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
