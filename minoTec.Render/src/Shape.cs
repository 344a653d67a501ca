/*
 * Abstract base for drawable shapes that hold a style, block text, an extent rectangle and a
 * rotation. It owns a resource manager that caches the fill, text-fill and bullet images, plus
 * controllers that build and draw blurred shadow and glow. Each public Draw entry point checks
 * InRotation. When the shape is rotated, it saves the graphics state, moves the origin to the
 * view-space center, rotates, calls the matching "InTransformation" hook and restores the state;
 * otherwise it calls the plain hook. Derived classes override the empty hooks and reuse the
 * protected helpers, which fill a polygon or path by fill type, clip and draw block text, then
 * stroke the outline. Changing the style, the extent or copied data rebuilds image and effect
 * resources through UpdateImage and UpdateShapeEffectResource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	/// <summary>
	/// 图形的基类
	/// </summary>
	public abstract class Shape : IShape, ICloneable, IDisposable
	{
        #region Constructor & Destructor

        /// <summary>
        /// Every reference field except _picBox starts non-null here. _type keeps its initializer
        /// value of -1 unless a derived class assigns it.
        /// </summary>
        public Shape()
		{
			_styleSettings = new StyleSettings();
			_blockText = new BlockText();
			// A default RectangleF is zero-sized at the origin, so Size, Extent and BodyBox read
			// as empty until one of them is set.
			_rect = new RectangleF();
            _resManager = new ShapeResourcesManager();
            _roundConersManager = new RoundCornersManager();
            _shadowController = new ShadowController();
            _glowController = new GlowController();
		}

		/// <summary>
		/// The finalizer passes false, so only the disposed flag is set and no member objects are
		/// touched, since they may already have been finalized.
		/// </summary>
		~Shape()
		{
			Dispose(false);
		}

		/// <summary>
		/// The _disposed guard makes repeated calls no-ops. Only a true argument clears the
		/// resource manager and disposes the controllers. The controllers are also set to null, and
		/// most controller use below checks for null, so after disposal shadow and glow updates and
		/// drawing are skipped.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				// The manager is cleared but kept, so later calls that use _resManager still find
				// an object.
				_resManager.Clear();

                if (_shadowController != null)
                {
                    _shadowController.Dispose();
                    _shadowController = null;
                }

                if (_glowController != null)
                {
                    _glowController.Dispose();
                    _glowController = null;
                }
			}

			_disposed = true;
		}

		#endregion

        #region IShape Members

        public abstract IShape CloneWithoutEffectResources();

        #endregion

        #region Properties

        /// <summary>
        /// The setter stores the given object itself and then rebuilds images and effects.
        /// UpdateSettings instead copies into the existing object.
        /// </summary>
        public StyleSettings StyleSettings
		{
			get
            {
                return this._styleSettings;
            }
			set
			{ 
                this._styleSettings = value;
                this.UpdateImage();
			}
		}

		/// <summary>
		/// Unlike StyleSettings, assigning BlockText does not rebuild the bullet image, which
		/// UpdateImage builds from the block text's list settings.
		/// </summary>
		public BlockText BlockText
		{
			get { return _blockText; }
			set { _blockText = value; }
		}

		/// <summary>
		/// This only resizes _rect. Unlike the Extent and BodyBox setters, it does not refresh the
		/// shadow or glow resources.
		/// </summary>
		public virtual SizeF Size
		{
			get { return _rect.Size; }
			set { _rect.Size = value; }
		}

        /// <summary>
        /// The value is cast to ShapeType for the support checks in InRotation and UpdateSettings;
        /// it is -1 until a derived class sets _type.
        /// </summary>
        public int Type
        {
            get { return _type; }
        }

        /// <summary>
        /// In the base, Extent and BodyBox read and write the same _rect. Both setters refresh
        /// effect resources with the default type None, so the wavy-line resource is not rebuilt.
        /// </summary>
        public virtual RectangleF Extent
		{
			get { return _rect; }
			set
			{
				_rect = value;
                UpdateShapeEffectResource();
			}
		}

        /// <summary>
        /// 是否有实体区域(BodyBox)
        /// </summary>
        public virtual bool HasBodyBox
        {
            get { return true; }
        }

        /// <summary>
        /// 得到实体区域(BodyBox)
        /// </summary>
        public virtual RectangleF BodyBox
        {
            get { return this._rect; }
            set
            {
                this._rect = value;
                this.UpdateShapeEffectResource();
            }
        }

		public virtual double Rotation
		{
			get { return _rotation; }
			set 
			{ 
				// The raw value is stored first and then clamped in place, so the getter always
				// returns the clamped angle.
				_rotation = value;
                UtilValueRange.ClampAngle(ref _rotation);
			}
		}

        /// <summary>
        /// 是否被旋转
        /// </summary>
        public virtual bool InRotation
        {
            // This is true only when the shape type supports rotation and the angle is not zero
            // per UtilValue.IsZero. For example, 30 degrees on an unsupported type yields false,
            // and the Draw methods render it without any transform.
            get 
            {
                if (ShapeTypeInfo.SupportRotation((ShapeType)Type))
                {
                    return !UtilValue.IsZero(this._rotation);
                }
                else
                    return false;
            }
        }

        public virtual PointF Center
        {
            // The pivot comes from the virtual Extent, so a derived class that overrides Extent
            // also moves the rotation center used by PerformGraphicsTranformation.
            get { return UtilGraphic.CalcRectangleFCenter(this.Extent); }
        }

		/// <summary>
		/// 图形填充的图像的大小
		/// </summary>
		public Size FillImageSize
		{
			get 
			{
                Size s = new Size(0, 0);
                // When no fill image is cached, the null-conditional chain falls back to a 0x0
                // size.
                return _resManager.GetImage(ImageResourceType.ShapeFill)?.Size ?? s;
			}
		}

		/// <summary>
		/// 绑定PicBox对象
		/// </summary>
		public virtual IPicBox PicBox
		{
			get { return this._picBox; }
			set { this._picBox = value; }
		}

        /// <summary>
        /// 是否存在圆角
        /// </summary>
        public virtual bool HasRoundCorners
        {
            // The checks run in order: a wavy outline disables corners, then a radius of zero or
            // less does, then type support decides. For example, radius 5 with wavy line on gives
            // false.
            get
            { 
                // 设置波浪形轮廓,则不存在圆角
                if (this._styleSettings.EffectSettings.WavyLineSettings.UseWavyLine)
                {
                    return false;
                }

                // 半径小于等于0
                if (this._styleSettings.EffectSettings.RoundCorners.Radius <= 0.0)
                {
                    return false;
                }

                // 不支持圆角
                return ShapeTypeInfo.SupportRoundCorners(this);
            }
        }

        protected virtual bool IsBlurShadow
        {
            // Any blur level above zero marks the shape shadow as blurred; level 0 means a plain
            // offset shadow.
            get { return (_styleSettings.EffectSettings.ShadowSettings.BlurLevel > 0); }
        }

		#endregion

		#region Draw

		/// <summary>
		/// The finally block restores the saved state even if a hook throws, so the translate and
		/// rotate never leak into later drawing. The rotated hook draws relative to the shape
		/// center rather than to the page.
		/// </summary>
		public virtual void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
            if (this.InRotation)
            {
                GraphicsState state = g.Save();
                try
                {
                    PerformGraphicsTranformation(g, imageSpaceConverter);
                    DrawShapeInTransformation(g, imageSpaceConverter);                    
                }
                finally
                {
					g.Restore(state);
                }
            }
            else
                DrawShape(g, imageSpaceConverter);
		}

		/// <summary>
		/// Same flow as Draw, but the body is painted by the supplied drawer; the rotated hook here
		/// is DrawShapeWithTransformation.
		/// </summary>
		public virtual void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
            if (this.InRotation)
            {
                GraphicsState state = g.Save();
                try
                {
                    PerformGraphicsTranformation(g, imageSpaceConverter);
                    DrawShapeWithTransformation(g, imageSpaceConverter, bodyDrawer);
                }
                finally
                {
                    g.Restore(state);
                }
            }
            else
				DrawShape(g, imageSpaceConverter, bodyDrawer);
		}

		/// <summary>
		/// indexFromBottom is passed unchanged to the hooks, and both hooks are empty in the base,
		/// so a shape that does not override them draws nothing here.
		/// </summary>
		public virtual void DrawWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter, 
			int indexFromBottom)
		{
            if (this.InRotation)
            {
                GraphicsState state = g.Save();
                try
                {
                    PerformGraphicsTranformation(g, imageSpaceConverter);
                    DrawShapeWithStyleLayerInTransformation(g, imageSpaceConverter, indexFromBottom);
                }
                finally
                {
                    g.Restore(state);
                }
            }
            else
			    DrawShapeWithStyleLayer(g, imageSpaceConverter, indexFromBottom);
		}

		protected virtual void DrawShapeWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom)
		{
		}

        protected virtual void DrawShapeWithStyleLayerInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom)
        { 
        }

        public virtual void DrawShadowAndGlow(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Returns early when neither effect is needed. Shadow need depends on settings and
            // type alone, while glow also counts as unneeded once _glowController is null, for
            // example after Dispose.
            if (!this.IsNecessaryToDrawShadow() && (!this.IsNecessaryToDrawGlow() || _glowController == null))
            {
                return;
            }

            if (this.InRotation)
            {
                GraphicsState state = g.Save();
                try
                {
                    PerformGraphicsTranformation(g, imageSpaceConverter);
                    DrawShapeShadowAndGlowInTransformation(g, imageSpaceConverter);
                }
                finally
                {
                    g.Restore(state);
                }
            }
            else
                DrawShapeShadowAndGlow(g, imageSpaceConverter);
        }

        /// <summary>
        /// Empty in the base, so only derived classes decide how shadow and glow combine with their
        /// geometry.
        /// </summary>
        protected virtual void DrawShapeShadowAndGlow(Graphics g, IImageSpaceConverter imageSpaceConverter)
        { 
        }

        protected virtual void DrawShapeShadowAndGlowInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        { 
        }

		#endregion

        #region Transform

		/// <summary>
		/// 进行平移
		/// </summary>
		public virtual void TranslateShape(float xDelta, float yDelta)
		{
		}

        /// <summary>
        /// The base translate and flip methods are no-ops, so a shape that does not override them
        /// ignores moves and flips.
        /// </summary>
        public virtual void TranslateMainBody(double xDelta, double yDelta)
        { 
        }

		public virtual void FlipShape(FlipResult flip)
		{
		}

        #endregion

		#region Update

		/// <summary>
		/// 修改填充的图像的二进制数据
		/// </summary>
		public void UpdateImageData(string name, byte[] buf)
		{
			// The file name and raw bytes go into the embedded-image settings. UpdateImage then
			// rebuilds the fill, text-fill and bullet images and the effect resources, so the next
			// draw uses the new picture.
			_styleSettings.FillSettings.EmbeddedImage.FileName = name;
			_styleSettings.FillSettings.EmbeddedImage.ImageData = buf;

			UpdateImage();
		}

		/// <summary>
		/// 提供对样式的修改
		/// </summary>
        public void UpdateSettings(StyleSettings settings)
		{
			// A null argument is ignored. The image comparison runs before CopyFrom, because after
			// the copy the current and new fill settings would match. Only a changed fill image on
			// a type that supports images triggers a rebuild; other copied changes, such as shadow
			// settings, rebuild nothing here.
			if (settings != null)
			{
				// 填充设置是否改变
				bool fillImageChanged = ShapeTypeInfo.SupportImage((ShapeType)this._type) 
					&& ShapeHelper.IsFillImageDifferent(this._styleSettings.FillSettings, settings.FillSettings);

				// The values are copied into the existing StyleSettings object, so code holding
				// that reference sees the new values.
				_styleSettings.CopyFrom(settings);

				if (fillImageChanged)
				{
					UpdateImage();
				}
			}
        }

        /// <summary>
        /// 如果更新填充或文本的颜色资源，这里需要重载
        /// </summary>
        public virtual void UpdateResource()
        {
            // UpdateImage ends with an effect refresh of its own; the explicit call that follows
            // also runs with the default type None.
            UpdateImage();
            UpdateShapeEffectResource();
        }

        public virtual void UpdateShadowResource()
        {
            // The controller receives this shape so it can read its geometry and settings; after
            // Dispose the controller is null and the call is skipped.
            if (_shadowController != null)
            {
                _shadowController.UpdateShadowResource(this);
            }
        }

        public virtual void UpdateWavyLineResource()
        {
        }

        public virtual void UpdateRoundCornerPoints()
        {
        }

        public virtual void UpdateGlowResource()
        {
            if (_glowController != null)
            {
                _glowController.UpdateGlowResource(this);
            }
        }

        /// <summary>
        /// Only the WavyLine type rebuilds the wavy-line resource, and that runs before the shadow
        /// and glow refresh. Every call refreshes shadow and glow whatever the type.
        /// </summary>
        public virtual void UpdateShapeEffectResource(ShapeSettingsType type = ShapeSettingsType.None)
        {
            // 调用波浪形轮廓的资源更新
            if (type == ShapeSettingsType.WavyLine)
            {
                UpdateWavyLineResource();
            }

            UpdateShadowResource();
            UpdateGlowResource();
        }

        public virtual void UpdateFilterResource()
        {
        }

        /// <summary>
        /// Unlike Dispose, this empties the caches but keeps the manager and controllers, so
        /// UpdateResource can rebuild everything later. It also resets both line arrows.
        /// </summary>
        public virtual void ReleaseResources()
        {
            _resManager.Clear();

            // 清除阴影
            if (_shadowController != null)
            {
                _shadowController.Clear();
            }

            // 清除外发光
            if (_glowController != null)
            {
                _glowController.Clear();
            }

            this._styleSettings.LineSettings.StartArrow.Reset();
            this._styleSettings.LineSettings.EndArrow.Reset();
        }

        #endregion

        #region 测量

        /// <summary>
        /// The base reports no length (null) and zero area, so callers must handle both for shapes
        /// that do not override these methods.
        /// </summary>
        public virtual LengthMeasurement CalcLength()
        {
            return null;
        }

        public virtual double CalcArea()
        {
            return 0;
        }

        #endregion

        #region Clone & CopyFrom

        public abstract object Clone();

		public virtual Image GetFillImage()
		{
			// Returns whatever the manager holds, which may be null when no fill image is built;
			// FillImageSize guards against that case.
			return this._resManager.GetImage(ImageResourceType.ShapeFill);
		}

        /// <summary>
        /// A null source is ignored. Rotation is written to the field directly, so ClampAngle is
        /// not applied here. The extent and type are not copied, only rotation, style and block
        /// text.
        /// </summary>
        public void CopyCommonDataFrom(IShape shape)
        {
            if (shape == null)
                return;

            this._rotation = shape.Rotation;
            this._styleSettings.CopyFrom(shape.StyleSettings);
            // The block text is copied before the image refresh, so the bullet image is built from
            // the copied list settings, as in CopyCommonDataWithoutEffectFrom.
            this._blockText.CopyFrom(shape.BlockText);
            this.UpdateImage();
        }

        /// <summary>
        /// After the copy, ClearEffect strips the effect settings and only image resources are
        /// rebuilt. The shadow and glow resources are left as they were.
        /// </summary>
        public void CopyCommonDataWithoutEffectFrom(IShape shape)
        {
            if (shape == null)
                return;

            this._rotation = shape.Rotation;
            this._styleSettings.CopyFrom(shape.StyleSettings);
            UtilStyleSettings.ClearEffect(this._styleSettings);
            this._blockText.CopyFrom(shape.BlockText);
            this.UpdateImageWithoutEffects();
        }
		
        #endregion

        #region Operations

        protected virtual void UpdateImage()
        {
            // The three image resources are rebuilt from current settings in order (shape fill,
            // text fill, bullet list), and then the effect resources are refreshed.
            _resManager.UpdateImage(ImageResourceType.ShapeFill, this._styleSettings.FillSettings);

            _resManager.UpdateImage(ImageResourceType.TextFill, this._styleSettings.TextEffect.TextFill);

            _resManager.UpdateImage(ImageResourceType.BulletImage, this._blockText.TextListSettings.BulletedListSettings);

            this.UpdateShapeEffectResource();
        }

        protected virtual void UpdateImageWithoutEffects()
        {
            // Same image rebuild as UpdateImage, without the effect refresh that follows it there.
            _resManager.UpdateImage(ImageResourceType.ShapeFill, this._styleSettings.FillSettings);

            _resManager.UpdateImage(ImageResourceType.TextFill, this._styleSettings.TextEffect.TextFill);

            _resManager.UpdateImage(ImageResourceType.BulletImage, this._blockText.TextListSettings.BulletedListSettings);
        }

        /// <summary>
        /// 对图形内容进行Clip操作
        /// </summary>
        public virtual GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // The base content clip is the rectangle itself; a derived class can return its own
            // outline instead.
            GraphicsPath objGP = new GraphicsPath();
            objGP.AddRectangle(r);
            return objGP;
        }

        #endregion

        #region Internal Draw
        
        protected virtual void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
        }

        protected virtual void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
        }

		protected virtual void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, 
			IShapeBodyDrawer bodyDrawer)
		{
		}

        protected virtual void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        { 
        }

        #endregion

        /// <summary>
        /// 通过多边形填充图像
        /// </summary>
        /// <param name="pts">多边形的点</param>
        protected virtual void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            // The content is drawn inside the scope of a clip setter built from the polygon path.
            // For Stretch, the image is drawn into the polygon's extents from CalcExtents2 and
            // trimmed by the clip; a missing drawer skips it. For Tile, a texture brush scaled by
            // the zoom factor fills the polygon. Other image fill types draw nothing.
            using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(pts)))
            {
                switch (this._styleSettings.FillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        RectangleF bound = UtilGraphic.CalcExtents2(pts);
                        ImageDrawer imageDrawer = this._resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                        imageDrawer?.Draw(g,
                            bound,
                            this._styleSettings.FillSettings.EmbeddedImage.Alpha,
                            this._styleSettings.FillSettings.EmbeddedImage.StretchSettings,
                            imageSpaceConverter.ZoomFactor);
                        break;
                    case ImageFillType.Tile:
                        using (Brush brush = DrawHelper.CreateTextureBrush(this._resManager.GetImage(ImageResourceType.ShapeFill),
                            this._styleSettings.FillSettings.EmbeddedImage.TileSettings,
                            imageSpaceConverter.ZoomFactor))
                        {
                            DrawHelper.FillPolygonWithBrush(g, brush, pts);
                        }
                        break;
                }
            }
        }

        protected virtual void FillCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            // Without a bound PicBox nothing is drawn. Otherwise that box's current image is drawn
            // over the polygon extents, clipped to the polygon, using the current-image fill
            // settings.
            if (_picBox != null)
            {
                using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(pts)))
                {
                    RectangleF bound = UtilGraphic.CalcExtents2(pts);
                    FillWithCurImageHelper.DrawImage(g, _picBox.GetImage(),
                        imageSpaceConverter,
                        bound,
                        this._styleSettings.FillSettings.FillWithCurrentImageSettings);
                }
            }
        }

		protected virtual void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, 
			GraphicsPath objGP, RectangleF r)
		{
			// This is the path form of the polygon image fill. The caller's rectangle is the
			// target for both stretch and tile, and the path clip shapes the result.
			using (new AutoClipRegionSetter(g, objGP, false))
			{
                switch (this._styleSettings.FillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        ImageDrawer imageDrawer = this._resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                        imageDrawer?.Draw(g,
                            r,
                            this._styleSettings.FillSettings.EmbeddedImage.Alpha,
                            this._styleSettings.FillSettings.EmbeddedImage.StretchSettings,
                            imageSpaceConverter.ZoomFactor);
                        break;
                    case ImageFillType.Tile:
                        using (Brush brush = DrawHelper.CreateTextureBrush(this._resManager.GetImage(ImageResourceType.ShapeFill),
                            this._styleSettings.FillSettings.EmbeddedImage.TileSettings,
                            imageSpaceConverter.ZoomFactor))
                        {
                            DrawHelper.FillRectangleWithBrush(g, brush, r);
                        }
                        break;
                }
            }
		}

        protected virtual void FillCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            GraphicsPath objGP, RectangleF r)
        {
            if (_picBox != null)
            {
                using (new AutoClipRegionSetter(g, objGP, false))
                {
                    FillWithCurImageHelper.DrawImage(g, _picBox.GetImage(),
                        imageSpaceConverter,
                        r,
                        this._styleSettings.FillSettings.FillWithCurrentImageSettings);
                }
            }
        }

        /// <summary>
        /// 绘制文本蒙板
        /// </summary>
        public virtual void DrawTextMask(Graphics g, IImageSpaceConverter imageSpaceConverter,
            ShapeMaskType maskType)
        {
            // The style is derived for the given mask type. The text box starts from _rect, is
            // converted to view coordinates and is then shrunk by the block-text margin. The
            // string path is outlined first and then filled, so the fill sits on top of the
            // outline.
            StyleSettings settings = UtilStyleSettings.CreateStyleSettingsForTextEffect(this._styleSettings, maskType);

            RectangleF bodyBox = this._rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref bodyBox);
            // The margin is applied after the conversion because UpdateRectangleWithMargin also
            // converts the margin to view coordinates, so both values share one space.
            UpdateRectangleWithMargin(ref bodyBox, imageSpaceConverter);

            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, settings.FontSettings))
            {
                using (GraphicsPath textPath = DrawHelper.CreateStringPath(
                    this._blockText.Text, fnt,
                    this._blockText.RightToLeft, this._blockText.HorizontalAlign, this._blockText.VerticalAlign, bodyBox))
                {
                    ShapeHelper.DrawPathWithSimpleColor(g, textPath, imageSpaceConverter, settings.TextEffect.TextOutline);
                    FillTextBody(g, imageSpaceConverter, textPath, settings.TextEffect);
                }
            }
        }

        /// <summary>
        /// 绘制文本蒙板
        /// </summary>
        public virtual void DrawTextMask(Graphics g, IImageSpaceConverter imageSpaceConverter, StyleSettings styleSettings,
            ShapeMaskType maskType)
        {
            // Same steps as the overload above, but the mask style is derived from the caller's
            // settings instead of the shape's own.
            StyleSettings settings = UtilStyleSettings.CreateStyleSettingsForTextEffect(styleSettings, maskType);

            RectangleF bodyBox = this._rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref bodyBox);
            UpdateRectangleWithMargin(ref bodyBox, imageSpaceConverter);

            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, settings.FontSettings))
            {
                using (GraphicsPath textPath = DrawHelper.CreateStringPath(
                    this._blockText.Text, fnt,
                    this._blockText.RightToLeft, this._blockText.HorizontalAlign, this._blockText.VerticalAlign, bodyBox))
                {
                    ShapeHelper.DrawPathWithSimpleColor(g, textPath, imageSpaceConverter, settings.TextEffect.TextOutline);
                    FillTextBody(g, imageSpaceConverter, textPath, settings.TextEffect);
                }
            }
        }

        /// <summary>
        /// 绘制形状的蒙板
        /// </summary>
        public virtual void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter,
            ShapeMaskType maskType)
        {
        }

        /// <summary>
        /// 画Blur阴影
        /// </summary>
        protected virtual void DrawBlurContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (_shadowController != null)
            {
                // No IsNecessaryToDrawShadow check is made here, unlike DrawContentGlow, so
                // callers decide whether a shadow is due.
                _shadowController.DrawShapeShadow(g, this, imageSpaceConverter);
            }
        }

        /// <summary>
        /// 绘制Blur外发光
        /// </summary>
        protected virtual void DrawContentGlow(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (this.IsNecessaryToDrawGlow() && _glowController != null)
            {
                _glowController.DrawShapeGlow(g, this, imageSpaceConverter);
            }
        }

        protected virtual void DrawPolygonContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, List<PointF> pts)
        {
            // Null points draw nothing. The order is fill, then block text, then outline, so the
            // outline stays on top of the text. Color and Gradient share one brush whose bounds
            // are r, and a null brush skips the fill. Any other fill type leaves the body empty
            // but still draws the text and outline.
            if (pts == null)
            {
                return;
            }

            PointF[] ps = pts.ToArray();

            switch (_styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings, r))
                    {
                        if (brush != null)
                        {
                            g.FillPolygon(brush, ps);
                        }
                    }
                    break;
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, ps);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, ps);
                    break;
            }

            DrawTextBlock(g, imageSpaceConverter, ps);
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, this._styleSettings.LineSettings, ps);            
        }

        /// <summary>
        /// The fill type, brush and outline come from the given settings. The Image and
        /// CurrentImage branches call helpers that read the shape's own fill settings and cached
        /// resources.
        /// </summary>
        protected virtual void DrawPolygonContent(Graphics g, IImageSpaceConverter imageSpaceConverter, 
            StyleSettings styleSettings, RectangleF r, List<PointF> pts)
        {
            if (pts == null)
            {
                return;
            }

            PointF[] ps = pts.ToArray();

            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        if (brush != null)
                        {
                            g.FillPolygon(brush, ps);
                        }
                    }
                    break;
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, ps);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, ps);
                    break;
            }

            DrawTextBlock(g, imageSpaceConverter, ps);
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, ps);
        }

        protected virtual void DrawPolygonContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
			List<PointF> pts, IShapeBodyDrawer bodyDrawer)
		{
			// The drawer paints the whole body inside the polygon clip, and the outline uses the
			// drawer's own line settings. No block text is drawn on this path.
			if (pts != null)
			{
				PointF[] ps = pts.ToArray();

				using (new AutoClipRegionSetter(g, DrawHelper.CreatePolygonPath(ps)))
				{
					bodyDrawer.DrawBody(g, imageSpaceConverter);
				}

				ShapeHelper.DrawPolygon(g, imageSpaceConverter, bodyDrawer.LineSettings, ps);
			}
		}

        protected virtual void DrawGraphicsPathContent(Graphics g, IImageSpaceConverter imageSpaceConverter, GraphicsPath objGP, 
			RectangleF r, StyleSettings styleSettings)
		{
			// The switch reads the fill type from the styleSettings argument, which also builds
			// the brush.
			switch (styleSettings.FillSettings.FillType)
			{
				case FillType.Color:
					// 图形填充
				case FillType.Gradient:
					// 创建笔刷
					using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
					{
						if (br != null)
						{
							// 填充Path
							g.FillPath(br, objGP);
						}
					}
					break;
				case FillType.Image:
					FillImageContent(g, imageSpaceConverter, objGP, r);
					break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, objGP, r);
                    break;
			}            

			DrawTextBlock(g, imageSpaceConverter, r, objGP);
			// r serves as the brush bounds, the image target and the text box. The outline points
			// come from ConstructOutlinePathPoints, which is null in the base.
			List<PointF> outlinePathPoints = ConstructOutlinePathPoints(r, styleSettings.LineSettings);
            ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, objGP, outlinePathPoints, true);
		}

		protected virtual void DrawGraphicsPathContent(Graphics g, IImageSpaceConverter imageSpaceConverter, 
			GraphicsPath objGP, IShapeBodyDrawer bodyDrawer)
		{
			// The body drawer paints inside the path clip, and the outline is drawn with null
			// outline points and the drawer's line settings.
			using (new AutoClipRegionSetter(g, objGP, false))
			{
				bodyDrawer.DrawBody(g, imageSpaceConverter);
			}            

			ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, 
				bodyDrawer.LineSettings, objGP, null, true);
		}

        /// <summary>
        /// 绘制SolidShadow阴影
        /// </summary>
        protected virtual void DrawPolygonContentSolidShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, List<PointF> pts)
        {
            // Null points draw nothing. Colors come from a style derived for a solid shadow; the
            // polygon is filled with that brush and outlined, with no image fill or text.
            if (pts == null)
            {
                return;
            }

            PointF[] ps = pts.ToArray();

            StyleSettings settings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            using (Brush br = DrawHelper.CreateBrush(settings.FillSettings, r))
            {
                if (br != null)
                {
                    g.FillPolygon(br, ps);
                }
            }

            ShapeHelper.DrawPolygon(g, imageSpaceConverter, settings.LineSettings, ps);
        }        

        /// <summary>
        /// The base returns null, so DrawPathWithStyle receives no extra outline points unless a
        /// derived class supplies them.
        /// </summary>
        protected virtual List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
		{
			return null;
		}

		/// <summary>
		/// The view-space center becomes the origin, and the rotation in degrees is applied after
		/// the translate. GDI+ prepends transforms by default, so the shape turns about that
		/// center. Example: center (100,50) and rotation 30 put a point drawn at (10,0) near
		/// (108.66,55).
		/// </summary>
		protected void PerformGraphicsTranformation(Graphics graphics, IImageSpaceConverter imageSpaceConverter)
		{
            PointF ptCenter = this.Center;
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

			graphics.TranslateTransform(ptCenter.X, ptCenter.Y);
            graphics.RotateTransform((float)this._rotation);
		}

        /// <summary>
        /// The center is a by-value copy in image coordinates; it is converted locally, so the
        /// caller's point is not changed.
        /// </summary>
        protected void PerformGraphicsTranformation(Graphics graphics, 
            IImageSpaceConverter imageSpaceConverter, PointF ptCenter, double rotation)
        {
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

            graphics.TranslateTransform(ptCenter.X, ptCenter.Y);
            graphics.RotateTransform((float)rotation);
        }

		protected virtual void UpdateRectangleWithMargin(ref RectangleF r, IImageSpaceConverter imageSpaceConverter)
		{
			// The margin is copied first so that converting it to view coordinates does not change
			// the margin stored in the block text.
			Margin margin = new Margin();
			margin.CopyFrom(this._blockText.Margin);

			CoordHelper.ConvertMargin2ViewCoord(imageSpaceConverter, ref margin);
			ShapeHelper.ShrinkRectangle(ref r, margin);
		}        

		protected GraphicsPath CreateGraphicsPathForContent(PointF[] pts)
		{
			GraphicsPath objGP = new GraphicsPath();
			objGP.AddPolygon(pts);
			return objGP;
		}

		/// <summary>
		/// Text is drawn only when the type supports block text and the text is non-blank after
		/// trimming; for example, "   " returns false.
		/// </summary>
		protected bool IsNecessaryToDrawBlockText()
		{
			// 不支持块文本
			if (!ShapeTraverseHelper.SupportBlockText(this))
			{
				return false;
			}

			if (_blockText == null || _blockText.Text.Trim().Length <= 0)
			{
				return false;
			}

			return true;
		}

		protected virtual void DrawBlockText(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
			// The high-quality settings are applied to g and are not reset here, so they stay in
			// effect for later drawing on the same Graphics.
			UtilDrawing.SetHighQualityForGraphics(g);

			if (this._styleSettings.TextEffect.UseTextEffect)
			{
				DrawBlockTextWithTextEffect(g, imageSpaceConverter, r);
			}
			else
			{
				DrawBlockTextWithSimpleFont(g, imageSpaceConverter, r);
			}
		}

        protected virtual void DrawBlockText(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            StyleSettings styleSettings)
        {
            UtilDrawing.SetHighQualityForGraphics(g);

            if (styleSettings.TextEffect.UseTextEffect)
            {
                DrawBlockTextWithTextEffect(g, imageSpaceConverter, r, styleSettings);
            }
            else
            {
                DrawBlockTextWithSimpleFont(g, imageSpaceConverter, r, styleSettings);
            }
        }

		/// <summary>
		/// At least two points are required. The text is clipped to the polygon and then
		/// intersected with the margin-shrunk bounding box, so it stays inside both. The previous
		/// clip is restored in finally.
		/// </summary>
		protected virtual void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
		{
			if (!IsNecessaryToDrawBlockText() || pts == null || pts.Length <= 1)
			{
				return;
			}

			using (GraphicsPath bodyPath = new GraphicsPath())
			{
				// This holds the clip that was active before, so the finally block can put it
				// back.
				Region gRegion = g.Clip;
				try
				{
					bodyPath.AddPolygon(pts);
					g.SetClip(bodyPath);

					RectangleF r = UtilGraphic.CalcExtents(pts);
					UpdateRectangleWithMargin(ref r, imageSpaceConverter);
					g.SetClip(r, CombineMode.Intersect);

					DrawBlockText(g, imageSpaceConverter, r);
				}
				finally
				{
					g.Clip = gRegion;
				}
			}
		}

		/// <summary>
		/// The path forms the first clip. rect is a copy, so shrinking it by the margin leaves the
		/// caller's r unchanged.
		/// </summary>
		protected virtual void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
			GraphicsPath graphicsPath)
		{
			if (!IsNecessaryToDrawBlockText())
			{
				return;
			}

			Region gRegion = g.Clip;
			try
			{
				g.SetClip(graphicsPath);

				RectangleF rect = r;
				UpdateRectangleWithMargin(ref rect, imageSpaceConverter);
				g.SetClip(rect, CombineMode.Intersect);

				DrawBlockText(g, imageSpaceConverter, rect);
			}
			finally
			{
				g.Clip = gRegion;
			}
		}

		protected void DrawBlockTextWithSimpleFont(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
            // Uses the shape's own style settings.
            DrawBlockTextWithSimpleFont(g, imageSpaceConverter, r, this._styleSettings);
		}

        protected void DrawBlockTextWithSimpleFont(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            StyleSettings styleSettings)
        {
            // The color and font come from the given settings, while the text, alignment, spacing,
            // indent and list settings come from the block text. The resource manager holding the
            // bullet image built in UpdateImage is passed along.
            Color clr = UtilGeneralConversion.SimpleColorToColor(styleSettings.FontSettings.Color);
            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, styleSettings.FontSettings))
            {
                ShapeHelper.DrawString(g, imageSpaceConverter, this._blockText.Text, clr, fnt, r,
                    this._blockText.RightToLeft,
                    this._blockText.HorizontalAlign,
                    this._blockText.VerticalAlign, this._blockText.LineSpacing,
                    this._blockText.FirstLineIndent,
                    this._blockText.TextListSettings, this._resManager);
            }
        }

		protected void DrawBlockTextWithTextEffect(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
            // Uses the shape's own style settings.
            DrawBlockTextWithTextEffect(g, imageSpaceConverter, r, this._styleSettings);
        }

        protected void DrawBlockTextWithTextEffect(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            StyleSettings styleSettings)
        {
            // Glow is drawn first, then shadow, then the outline and fill of the text path, so
            // both effects sit under the text. The path uses the same alignment inputs as
            // DrawTextMask.
            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, styleSettings.FontSettings))
            {
                DrawTextGlow(g, imageSpaceConverter, r, fnt, styleSettings);
                DrawTextShadow(g, imageSpaceConverter, r, fnt, styleSettings);
                using (GraphicsPath path = DrawHelper.CreateStringPath(this._blockText.Text, fnt,
                    this._blockText.RightToLeft, this._blockText.HorizontalAlign, this._blockText.VerticalAlign, r))
                {
                    ShapeHelper.DrawPathWithSimpleColor(g, path, imageSpaceConverter, styleSettings.TextEffect.TextOutline);
                    FillTextBody(g, imageSpaceConverter, path, styleSettings.TextEffect);
                }
            }
        }

        protected void FillTextBody(Graphics g, IImageSpaceConverter imageSpaceConverter, GraphicsPath pathText, TextEffectSettings settings)
		{
			// Color and Gradient fill the path directly. Image intersects the clip with the text
			// path, fills the path bounds with the image and then restores the old clip. None and
			// any other fill type draw nothing.
			switch (settings.TextFill.FillType)
			{
				case FillType.Color:
					// 图形填充
				case FillType.Gradient:
					ShapeHelper.FillPath(g, pathText, settings.TextFill);
					break;
				case FillType.Image:
					Region oldRegion = g.Clip;
					g.SetClip(pathText, CombineMode.Intersect);
					RectangleF bodyBox = pathText.GetBounds();
					FillTextWithImage(g, imageSpaceConverter, settings.TextFill, bodyBox);
					g.Clip = oldRegion;
					break;
				case FillType.None:
					break;
			}
		}

        protected void FillTextWithImage(Graphics g, IImageSpaceConverter imageSpaceConverter, FillSettings settings, RectangleF r)
		{
            // Uses the cached text-fill resource, not the shape fill. Stretch scales the image
            // into r, and a missing drawer skips it. Tile fills r with a zoom-scaled texture
            // brush. Other fill types draw nothing.
            switch (settings.EmbeddedImage.ImageFillType)
			{
                case ImageFillType.Stretch:
			        ImageDrawer imageDrawer = this._resManager.GetImageDrawer(ImageResourceType.TextFill);
			        imageDrawer?.Draw(g,
                        r,
						settings.EmbeddedImage.Alpha,
                        settings.EmbeddedImage.StretchSettings,
						imageSpaceConverter.ZoomFactor);
					break;
                case ImageFillType.Tile:
					using (Brush brush = DrawHelper.CreateTextureBrush(this._resManager.GetImage(ImageResourceType.TextFill),
                        settings.EmbeddedImage.TileSettings,
						imageSpaceConverter.ZoomFactor))
					{
						DrawHelper.FillRectangleWithBrush(g, brush, r);
					}
					break;
			}
		}

        protected void DrawTextShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, Font fnt, StyleSettings styleSettings)
        {
            bool isUseShadow = styleSettings.TextEffect.ShadowSettings.UseShadow;
            bool isBlur = (styleSettings.TextEffect.ShadowSettings.BlurLevel > 0);

            // An enabled shadow with blur above zero goes to the controller. With blur at zero, or
            // with the controller gone after Dispose, ShadowDrawer draws a plain offset shadow of
            // the text instead.
            if (isUseShadow)
            {
                if (isBlur && _shadowController != null)
                {
                    _shadowController.DrawTextShadow(g, this, styleSettings, imageSpaceConverter);
                }
                else
                {
                    ShadowDrawer.DrawTextShadow(g, imageSpaceConverter, fnt, this._blockText.Text,
                        styleSettings.TextEffect.TextOutline,
                        styleSettings.TextEffect.ShadowSettings,
                        this._blockText.RightToLeft, this._blockText.HorizontalAlign,
                        this._blockText.VerticalAlign, r);
                }
            }
        }

        protected void DrawTextGlow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, Font fnt, StyleSettings styleSettings)
        {
            bool isUseGlow = styleSettings.TextEffect.GlowSettings.UseGlow;
            bool isBlur = (styleSettings.TextEffect.GlowSettings.BlurLevel > 0);

            // Text glow is drawn only when it is enabled, blurred and the controller exists; an
            // enabled glow with blur 0 draws nothing.
            if (isUseGlow && isBlur)
            {
                if (_glowController != null)
                {
                    _glowController.DrawTextGlow(g, this, styleSettings, imageSpaceConverter);
                }
            }
        }

        protected virtual bool IsNecessaryToDrawShadow()
        {
            // A shadow is needed only when enabled in the effect settings and supported by the
            // shape type; this does not check the controller.
            if (!this._styleSettings.EffectSettings.ShadowSettings.UseShadow)
            {
                return false;
            }

            if (!ShapeTypeInfo.SupportShadow(this))
            {
                return false;
            }

            return true;
        }

        protected virtual void DrawShadow()
        { 
        }

        protected virtual void CalcShadowOffsetInViewCooord(IImageSpaceConverter imageSpaceConverter, out double xOffset, out double yOffset)
        {
            // The offset is derived from the shadow settings and the current zoom factor, so it
            // scales with the view.
            ShadowDrawer.CalcShadowOffset(this._styleSettings.EffectSettings.ShadowSettings, imageSpaceConverter.ZoomFactor, out xOffset, out yOffset);
        }

        protected virtual bool IsNecessaryToDrawGlow()
        {
            // Glow needs both the effect-settings flag and type support; the controller is checked
            // separately by callers.
            if (!this._styleSettings.EffectSettings.GlowSettings.UseGlow)
            {
                return false;
            }

            if (!ShapeTypeInfo.SupportGlow(this))
            {
                return false;
            }

            return true;
        }

		#region 保护变量

		protected bool _disposed;

		/// <summary>
		/// This is the settings object shared with callers through the StyleSettings property; the
		/// setter replaces it, and UpdateSettings copies into it.
		/// </summary>
		protected StyleSettings _styleSettings;

		protected BlockText _blockText;

		/// <summary>
		/// This backs Size, Extent and BodyBox in the base, and Center derives the rotation pivot
		/// from it through Extent.
		/// </summary>
		protected RectangleF _rect;

		protected double _rotation;

		/// <summary>
		/// This is the image source for the CurrentImage fill type; when it is null, those fills
		/// draw nothing.
		/// </summary>
		protected IPicBox _picBox;

        protected ShapeResourcesManager _resManager;

        /// <summary>
        /// This is set to null by Dispose(true), which is why the methods that use it check for
        /// null first.
        /// </summary>
        protected ShadowController _shadowController;

        protected GlowController _glowController;

        /// <summary>
        /// The value -1 is kept until a derived class assigns a real type; Type casts it to
        /// ShapeType for support checks.
        /// </summary>
        protected int _type = -1;

        protected RoundCornersManager _roundConersManager;
		#endregion

		#region IDisposable 成员

		public void Dispose()
		{
			// Managed cleanup runs once, and the finalizer is suppressed because there is nothing
			// left for it to do.
			Dispose(true);
			// 告诉垃圾收集器，该对象已经不再需要被调用析构函数。
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
