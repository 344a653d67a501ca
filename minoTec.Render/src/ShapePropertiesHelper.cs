/*
 * Moves shape properties in both directions between shapes and an ISettingBucket, and between
 * shapes and FormatPainterData. GetSettingBucketFromShape reads style, block text and
 * type-specific data into a new bucket keyed by DataSettingType. UpdateShapeWithSettings writes a
 * bucket back to the shape. Font, outline, fill and block text are copied through
 * ShapeDataSettingsHelper with the bucket's specified-property mask. Resources are then rebuilt.
 * The public effect helpers (wavy line, round corners, glow, shadow) read their entry only when
 * the bucket holds exactly one item, and each refreshes its own resource. The format painter pair
 * moves style and text formatting while the target keeps its own text.
 */
using System;
using System.Linq;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state apart from the shapes and
    /// buckets passed in.
    /// </summary>
    public class ShapePropertiesHelper
    {
        #region partial functions

        //Description:
        //  Fill the settings bucket with the shape data

        //Public interface:
        //  GetSettingBucketFromShape,
        //  UpdateShapeWithSettings,
        //  UpdateShapeWithFormatPainterData,
        //  GetFormatPainterDataFromShape

        public static ISettingBucket GetSettingBucketFromShape(IShape shape)
        {
            // A fresh bucket is built on every call, so a null shape yields an empty bucket rather
            // than null.
            ISettingBucket settings = new SettingBucket();
            if (shape == null)
            {
                return settings;
            }
            
            // Style data goes in first under the Font, Outline, Fill, TextEffect and Misc keys;
            // block text follows only for shapes that support it.
            SetStyleSettngs(settings, shape.StyleSettings);
            if( ShapeTraverseHelper.SupportBlockText( shape ) )
            {
                SetBlockText(settings, shape.BlockText);
            }
            // The shape's Type value is cast to ShapeType to pick the type-specific reader. Any
            // type not listed here contributes only style and block text.
            switch ((ShapeType)shape.Type)
            {
                    case ShapeType.LinearDimension:
                    SetLinearDimensionSettings(settings, shape as ShapeLinearDimension);
                    break;
                case ShapeType.LeaderLine:
                    SetLeaderLineSettings(settings, shape as ShapeLeaderLine);
                    break;
                case ShapeType.AngularDimension:
                    SetAngularDimensionSettings(settings, shape as ShapeAngularDimension);
                    break;
                case ShapeType.ScaleBar:
                    SetScaleBarSettings(settings, shape as ShapeScaleBar);
                    break;
                case ShapeType.RectangularPixelation:
                case ShapeType.OvalPixelation:
                case ShapeType.PolygonPixelation:
                    // The rectangular, oval and polygon variants are read through one interface,
                    // so a single setter serves all three; blur below works the same way.
                    SetPixelationSettings(settings, shape as IPixelationSettings);
                    break;
                case ShapeType.RectangularBlur:
                case ShapeType.OvalBlur:
                case ShapeType.PolygonBlur:
                    SetBlurSettings(settings, shape as IBlurSettings);
                    break;
                case ShapeType.RectangularHighlighter:
                    // Highlighters pass their HighlightSettings child, not the shape itself,
                    // because the reader copies only that object.
                    SetHighlighterSettings(settings, (shape as ShapeRectangularHighlighter).HighlightSettings);
                    break;
                case ShapeType.PolygonHighlighter:
                    SetHighlighterSettings(settings, (shape as ShapePolygonHighlighter).HighlightSettings);
                    break;
                case ShapeType.JaggedRectangle:
                    SetJaggedRectSettings(settings, shape as ShapeJaggedRectangle);
                    break;
                default:
                    break;
            }
            return settings;
        }

        /// <summary>
        /// The order matters. Style, effect and block text settings are applied first, the text
        /// auto-size check runs, and resources are rebuilt. After that type-specific data are
        /// copied, and effect resources are rebuilt last for every settings type.
        /// </summary>
        public static void UpdateShapeWithSettings(IShape shape, ISettingBucket settings)
        {
            // Either argument null leaves the shape untouched.
            if (shape == null || settings == null)
            {
                return;
            }

            // Font, outline and fill are copied only for the properties the bucket marks as
            // specified, while text effect and misc settings are copied whole.
            UpdateStyleSettings(settings, shape.StyleSettings);
            // Effect settings change only when bucket.Count is exactly 1, so a bucket holding
            // several entries leaves wavy line, round corners, glow and shadow as they were.
            UpdateShapeEffectSettings(shape, settings);
            if ( ShapeTraverseHelper.SupportBlockText( shape ) )
            {
                UpdateBlockText(settings, shape.BlockText);
            }
            // Auto-size runs after the font, fill and block text copies above, because the text
            // size depends on them.
            UtilShape.CheckSimpleShapeAutoSizeForText(shape);
            // The main resource is rebuilt before the type-specific copies. Angular dimension and
            // leader line branches call UpdateTransientData themselves after their own copy.
            shape.UpdateResource();
            // Same dispatch as in GetSettingBucketFromShape, so each type reads back the key its
            // reader wrote. A missing entry leaves that part of the shape unchanged.
            switch ((ShapeType)shape.Type)
            {
                case ShapeType.LinearDimension:
                    UpdateLinearDimensionSettings(settings, shape as ShapeLinearDimension);
                    break;
                case ShapeType.LeaderLine:
                    UpdateLeaderLineSettings(settings, shape as ShapeLeaderLine);
                    break;
                case ShapeType.AngularDimension:
                    UpdateAngularDimensionSettings(settings, shape as ShapeAngularDimension);
                    break;
                case ShapeType.ScaleBar:
                    UpdateScaleBarSettings(settings, shape as ShapeScaleBar);
                    break;
                case ShapeType.RectangularPixelation:
                case ShapeType.OvalPixelation:
                case ShapeType.PolygonPixelation:
                    UpdatePixelationSettings(settings, shape as IPixelationSettings);
                    break;
                case ShapeType.RectangularBlur:
                case ShapeType.OvalBlur:
                case ShapeType.PolygonBlur:
                    UpdateBlurSettings(settings, shape as IBlurSettings);
                    break;
                case ShapeType.RectangularHighlighter:
                    UpdateHighlighterSettings(settings, (shape as ShapeRectangularHighlighter).HighlightSettings);
                    break;
                case ShapeType.PolygonHighlighter:
                    UpdateHighlighterSettings(settings, (shape as ShapePolygonHighlighter).HighlightSettings);
                    break;
                case ShapeType.JaggedRectangle:
                    UpdateJaggedRect(settings, shape as ShapeJaggedRectangle);
                    break;
                default:
                    break;
            }
            // Runs for every shape type, including the default case, with ShapeSettingsType.All.
            shape.UpdateShapeEffectResource( ShapeSettingsType.All );
        }


        //Description:
        //  Update the properties of the shape with the format painter data
        public static void UpdateShapeWithFormatPainterData(IShape shape, FormatPainterData data)
        {
            if (shape == null || data == null)
            {
                return;
            }
            // The whole style, including effect settings, is copied with no specified-property
            // mask, unlike UpdateShapeWithSettings.
            shape.StyleSettings.CopyFrom(data.StyleSettings);
            // Should copy this property when applying painter data, otherwise, it will be reset
            string blockText = shape.BlockText.Text;
            // The text saved just above is written back after the copy, so only text formatting
            // moves from the painter data.
            shape.BlockText.CopyFrom(data.BlockText);
            shape.BlockText.Text = blockText;
            // Auto-size is checked after the font and block text copies, since the text size
            // depends on them.
            UtilShape.CheckSimpleShapeAutoSizeForText(shape);
            // Round corners, wavy line, general and effect resources are all rebuilt because
            // CopyFrom replaced the effect settings too.
            shape.UpdateRoundCornerPoints();
            shape.UpdateWavyLineResource();
            shape.UpdateResource();
            shape.UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        //Description:
        //  Get the painter data from the shape
        public static void GetFormatPainterDataFromShape(IShape shape, FormatPainterData data)
        {
            if (shape == null || data == null)
            {
                return;
            }
            // The target is reset before it is filled from the shape.
            data.Reset();
            data.StyleSettings.CopyFrom(shape.StyleSettings);
            data.BlockText.CopyFrom(shape.BlockText);
            // Text is cleared so painter data carries formatting only;
            // UpdateShapeWithFormatPainterData keeps the target's own text as well.
            data.BlockText.Text = string.Empty;
        }
        #endregion


        /// <summary>
        /// Applies wavy line, round corners, glow and shadow in that order. Each step does nothing
        /// when the bucket has no matching entry or holds more than one item.
        /// </summary>
        public static void UpdateShapeEffectSettings(IShape shape, ISettingBucket bucket)
        {
            UpdateShapeWavyLineSettings(shape, bucket);
            UpdateShapeRoundCornersSettings(shape, bucket);
            UpdateShapeGlowSettings(shape, bucket);
            UpdateShapeShadowSettings(shape, bucket);
        }

        /// <summary>
        /// The shadow resource is refreshed whenever shadow settings were found, even if
        /// SupportShadow rejects the shape and nothing was copied.
        /// </summary>
        public static void UpdateShapeShadowSettings(IShape shape, ISettingBucket bucket)
        {
            ShadowSettings settings = GetShadowSettingsFromBucket(bucket);
            if (settings != null)
            {
                UpdateShapeShadowSettings(shape, settings);
                shape.UpdateShadowResource();
            }
        }

        /// <summary>
        /// Returns data only for a single-item bucket: a bucket holding just a shadow entry gives
        /// it back, while one holding shadow plus fill (Count 2) gives null. The as cast also gives
        /// null when the stored object isn't ShadowSettings.
        /// </summary>
        public static ShadowSettings GetShadowSettingsFromBucket(ISettingBucket bucket)
        {
            if (bucket == null || bucket.Count != 1)
            {
                return null;
            }
            return bucket.GetDataSettings((int)DataSettingType.Shadow) as ShadowSettings;
        }
        /// <summary>
        /// Shapes whose type doesn't support shadow are skipped without notice, as are null
        /// arguments.
        /// </summary>
        public static void UpdateShapeShadowSettings(IShape shape, ShadowSettings settings)
        {
            if (settings != null && shape != null && ShapeTypeInfo.SupportShadow(shape))
            {
                shape.StyleSettings.EffectSettings.ShadowSettings.CopyFrom(settings);
            }
        }

        /// <summary>
        /// Same pattern as the shadow path: read from a single-item bucket, copy if supported, then
        /// refresh the glow resource.
        /// </summary>
        public static void UpdateShapeGlowSettings(IShape shape, ISettingBucket bucket)
        {
            GlowSettings settings = GetGlowSettingsFromBucket(bucket);
            if (settings != null)
            {
                UpdateShapeGlowSettings(shape, settings);
                shape.UpdateGlowResource();
            }
        }

        /// <summary>
        /// Same single-item rule as GetShadowSettingsFromBucket, for the Glow key.
        /// </summary>
        public static GlowSettings GetGlowSettingsFromBucket(ISettingBucket bucket)
        {
            if (bucket == null || bucket.Count != 1)
            {
                return null;
            }
            return bucket.GetDataSettings((int)DataSettingType.Glow) as GlowSettings;
        }

        /// <summary>
        /// Copies into the shape's own glow settings only when SupportGlow accepts the shape.
        /// </summary>
        public static void UpdateShapeGlowSettings(IShape shape, GlowSettings settings)
        {
            if (settings != null && shape != null && ShapeTypeInfo.SupportGlow(shape))
            {
                shape.StyleSettings.EffectSettings.GlowSettings.CopyFrom(settings);
            }
        }

        /// <summary>
        /// Same pattern for wavy lines; the wavy line resource is refreshed once settings are
        /// found.
        /// </summary>
        public static void UpdateShapeWavyLineSettings(IShape shape, ISettingBucket bucket)
        {
            WavyLineSettings settings = GetWavyLineSettingsFromBucket(bucket);
            if (settings != null)
            {
                UpdateShapeWavyLineSettings(shape, settings);
                shape.UpdateWavyLineResource();
            }
        }

        /// <summary>
        /// Same single-item rule, for the WavyLine key.
        /// </summary>
        public static WavyLineSettings GetWavyLineSettingsFromBucket(ISettingBucket bucket)
        {
            if (bucket == null || bucket.Count != 1)
            {
                return null;
            }
            return bucket.GetDataSettings((int)DataSettingType.WavyLine) as WavyLineSettings;
        }
        /// <summary>
        /// Copies only when SupportWavyLine accepts the shape; otherwise does nothing.
        /// </summary>
        public static void UpdateShapeWavyLineSettings(IShape shape, WavyLineSettings settings)
        {
            if (settings != null && shape != null && ShapeTypeInfo.SupportWavyLine(shape))
            {
                shape.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom(settings);
            }
        }

        /// <summary>
        /// Same single-item rule, for the RoundCornersEffect key.
        /// </summary>
        public static RoundCornersSettings GetRoundCornersSettingsFromBucket(ISettingBucket bucket)
        {
            if (bucket == null || bucket.Count != 1)
            {
                return null;
            }
            return bucket.GetDataSettings((int)DataSettingType.RoundCornersEffect) as RoundCornersSettings;
        }

        /// <summary>
        /// Unlike the shadow, glow and wavy line paths, corner points are recomputed only when the
        /// copy below reports success.
        /// </summary>
        public static void UpdateShapeRoundCornersSettings(IShape shape, ISettingBucket bucket)
        {
            RoundCornersSettings settings = GetRoundCornersSettingsFromBucket(bucket);
            if (settings != null && UpdateShapeRoundCornersSettings(shape, settings))
            {
                shape.UpdateRoundCornerPoints();
            }
        }

        /// <summary>
        /// Returns true only after copying into a supported shape, and false for null arguments or
        /// an unsupported type.
        /// </summary>
        public static bool UpdateShapeRoundCornersSettings(IShape shape, RoundCornersSettings settings)
        {
            if (!(settings != null && shape != null)
                || !ShapeTypeInfo.SupportRoundCorners(shape))
            {
                return false;
            }
            shape.StyleSettings.EffectSettings.RoundCorners.CopyFrom(settings);
            return true;
        }

        //FIS: hosdShape.cs SD070
        //FIS: shapeDataSettings.cpp SD010_1
        #region helper functions

        //Description:
        //  Get style settings from the ShapeData
        private static void SetStyleSettngs(ISettingBucket settings, StyleSettings data)
        {
            // A null style adds nothing, leaving the bucket without these five keys.
            if (data != null)
            {
                settings.SetDataSettings((int)DataSettingType.Font, data.FontSettings);
                settings.SetDataSettings((int)DataSettingType.Outline, data.LineSettings);
                settings.SetDataSettings((int)DataSettingType.Fill, data.FillSettings);
                settings.SetDataSettings((int)DataSettingType.TextEffect, data.TextEffect);
                settings.SetDataSettings((int)DataSettingType.Misc, data.MiscSettings);
            }
        }

        //Description:
        //  SetBlockText with Block text data

        private static void SetBlockText(ISettingBucket settings, BlockText data)
        {
            if (data != null)
            {
                // Block text is stored under the Text key, which UpdateBlockText reads back.
                settings.SetDataSettings((int)DataSettingType.Text, data);
            }
        }

        //Description:
        //  Get LinearDimensionSettings from ShapeLinearDimension shape

        private static void SetLinearDimensionSettings(ISettingBucket settings, ShapeLinearDimension shape)
        {
            if (shape != null)
            {
                // Witness line, label and text position are copied into a new
                // LinearDimensionSettings stored under one key.
                LinearDimensionSettings s = new LinearDimensionSettings();
                s.WitnessLine.CopyFrom(shape.WitnessLine);
                s.LineLabel.CopyFrom(shape.LineLabel);
                s.TextPosition.CopyFrom(shape.TextPosition);
                settings.SetDataSettings((int)DataSettingType.LinearDimension, s);
            }
        }
        //Description:
        //  Get ShapeDataLeaderLine from ShapeLeaderLine shape

        private static void SetLeaderLineSettings(ISettingBucket settings, ShapeLeaderLine shape)
        {
            if (shape != null)
            {
                // The shape's TextPositionInfo goes into the settings' TextPosition;
                // UpdateLeaderLineSettings maps it back the same way.
                LeaderLineSettings s = new LeaderLineSettings();
                s.Label.CopyFrom(shape.LineLabel);
                s.TextPosition.CopyFrom(shape.TextPositionInfo);
                s.AssociatedShape.CopyFrom(shape.AssociatedShape);
                settings.SetDataSettings((int)DataSettingType.LeaderLine, s);
            }
        }

        //Description:
        //  Get AngularDimensionSettings from ShapeAngularDimension shape

        private static void SetAngularDimensionSettings(ISettingBucket settings, ShapeAngularDimension shape)
        {
            if (shape != null)
            {
                // A new object is filled by CopyFrom before it is stored under the
                // AngularDimension key.
                AngularDimensionSettings s = new AngularDimensionSettings();
                s.CopyFrom(shape.AngularDimensionSettings);
                settings.SetDataSettings((int)DataSettingType.AngularDimension, s);
            }
        }

        //Description:
        //  Get ScaleBarSettings from ShapeScaleBar shape

        private static void SetScaleBarSettings(ISettingBucket settings, ShapeScaleBar shape)
        {
            if (shape != null)
            {
                // A new object is filled by CopyFrom before it is stored under the ScaleBar key.
                ScaleBarSettings s = new ScaleBarSettings();
                s.CopyFrom(shape.ScaleBarSettings);
                settings.SetDataSettings((int)DataSettingType.ScaleBar, s);
            }
        }


        // Pixelation and blur are from ShapeSimple
        //Description:
        //  Get Pixelation settings from the shape

        private static void SetPixelationSettings(ISettingBucket settings, IPixelationSettings shape)
        {
            if (settings != null && shape != null)
            {
                // Only cell size and the boundary constraint flag are carried over.
                PixelationSettings p = new PixelationSettings();
                p.CellSize = shape.CellSize;
                p.ConstrainCellsInBoundary = shape.ConstrainCellsInBoundary;

                settings.SetDataSettings((int)DataSettingType.Pixelation, p);
            }
        }

        //Description:
        //  Get blur settings from the shape

        private static void SetBlurSettings(ISettingBucket settings, IBlurSettings shape)
        {
            if (settings != null && shape != null)
            {
                // Blur carries a single value, BlurValue.
                BlurSettings p = new BlurSettings();
                p.BlurValue = shape.BlurValue;
                settings.SetDataSettings((int)DataSettingType.Blur, p);
            }
        }

        //Description:
        //  Get highlighter settings from the shape
        private static void SetHighlighterSettings(ISettingBucket settings, HighlightSettings data)
        {
            if (settings != null && data != null)
            {
                // The highlight settings go into a new HighlightSettings object before they are
                // stored.
                HighlightSettings h = new HighlightSettings();
                h.CopyFrom(data);
                settings.SetDataSettings((int)DataSettingType.Highlighter, h);
            }
        }

        //Description:
        //  Get jagged Rectangle Settings from shape

        private static void SetJaggedRectSettings(ISettingBucket settings, ShapeJaggedRectangle shape)
        {
            if (settings != null && shape != null)
            {
                // Jagged rectangle data goes into a new JaggedRectData object before it is stored.
                JaggedRectData h = new JaggedRectData();
                h.CopyFrom(shape.JaggedRectData);
                settings.SetDataSettings((int)DataSettingType.JaggedRect, h);
            }
        }








        //FIS: ShapeDataSettings.cpp SD020, SD025
        //Description:
        //  Update style settings

        private static void UpdateStyleSettings(ISettingBucket settings, StyleSettings data)
        {
            // A null style is skipped. Font, line and fill pass through mask-aware helpers; text
            // effect and misc take whatever the bucket holds for those keys.
            if (data != null)
            {
                UpdateFontSettings(settings, data.FontSettings);
                UpdateLineSettings(settings, data.LineSettings);
                UpdateFillSettings(settings, data.FillSettings);
                data.TextEffect.CopyFrom(settings.GetDataSettings((int)DataSettingType.TextEffect));
                data.MiscSettings.CopyFrom(settings.GetDataSettings((int)DataSettingType.Misc));
            }
        }

        //Description:
        //  Update font settings

        private static void UpdateFontSettings(ISettingBucket settings, FontSettings destSettings)
        {
            // The specified mask tells CopyFontSettings which font properties to take from the
            // bucket and which to leave on the shape.
            FontSettings font = (FontSettings)settings.GetDataSettings((int)DataSettingType.Font);
            ShapeElementaryPropertyType specified = settings.GetSpecifiedProperty((int)DataSettingType.Font);
            ShapeDataSettingsHelper.CopyFontSettings(font, destSettings, specified);
        }

        //Description:
        //  Update line settings

        private static void UpdateLineSettings(ISettingBucket settings, OutlineSettings destSettings)
        {
            // Same mask-driven copy as fonts, for outline settings.
            OutlineSettings line = (OutlineSettings)settings.GetDataSettings((int)DataSettingType.Outline);
            ShapeElementaryPropertyType specified = settings.GetSpecifiedProperty((int)DataSettingType.Outline);
            ShapeDataSettingsHelper.CopyLineSettings(line, destSettings, specified);
        }

        //Description:
        //  Update fill settings

        private static void UpdateFillSettings(ISettingBucket settings, FillSettings destSettings)
        {
            FillSettings fill = (FillSettings)settings.GetDataSettings((int)DataSettingType.Fill);
            // With no Fill entry the bucket is read as carrying an image fill, whose EmbeddedImage
            // is copied into the destination.
            if (fill == null)
            {
                // Image fill
                EmbeddedImage image = (EmbeddedImage)settings.GetDataSettings((int)DataSettingType.Image);
                destSettings.EmbeddedImage.CopyFrom(image);
            }
            else
            {
                // A fill entry is copied through its specified mask like font and outline.
                ShapeElementaryPropertyType specified = settings.GetSpecifiedProperty((int)DataSettingType.Fill);
                ShapeDataSettingsHelper.CopyFillSettings(fill, destSettings, specified);
            }
        }

        // Block text

        //Description:
        //  Update BlockText
        private static void UpdateBlockText(ISettingBucket settings, BlockText destSettings)
        {
            // Block text is copied through the Text key's specified mask, so unmarked text
            // properties stay as they are.
            BlockText text = (BlockText)settings.GetDataSettings((int)DataSettingType.Text);
            ShapeElementaryPropertyType specified = settings.GetSpecifiedProperty((int)DataSettingType.Text);
            ShapeDataSettingsHelper.CopyBlockText(text, destSettings, specified);
        }

        // Dimension shapes

        //Description:
        //  Update LinearDimensionSettings

        private static void UpdateLinearDimensionSettings(ISettingBucket settings, ShapeLinearDimension shape)
        {
            if (shape != null)
            {
                // A missing entry leaves the dimension unchanged; otherwise the three parts are
                // copied back in the order they were read.
                LinearDimensionSettings p = (LinearDimensionSettings)settings.GetDataSettings((int)DataSettingType.LinearDimension);
                if (p != null)
                {
                    shape.WitnessLine.CopyFrom(p.WitnessLine);
                    shape.LineLabel.CopyFrom(p.LineLabel);
                    shape.TextPosition.CopyFrom(p.TextPosition);
                }
            }
        }

        //Description:
        //  Update AngularDimensionSettings

        private static void UpdateAngularDimensionSettings(ISettingBucket settings, ShapeAngularDimension shape)
        {
            if (shape != null)
            {
                AngularDimensionSettings s = (AngularDimensionSettings)settings.GetDataSettings((int)DataSettingType.AngularDimension);
                if (s != null)
                {
                    // Transient data is refreshed right after the copy so derived state matches
                    // the new settings.
                    shape.AngularDimensionSettings.CopyFrom(s);
                    shape.UpdateTransientData();
                }
            }
        }

        //Description:
        //  Update LeaderLineSettings

        private static void UpdateLeaderLineSettings(ISettingBucket settings, ShapeLeaderLine shape)
        {
            if (shape != null)
            {
                LeaderLineSettings s = (LeaderLineSettings)settings.GetDataSettings((int)DataSettingType.LeaderLine);
                if (s != null)
                {
                    // Mirrors SetLeaderLineSettings: label, text position and associated shape are
                    // copied back, then transient data is refreshed.
                    shape.LineLabel.CopyFrom(s.Label);
                    shape.TextPositionInfo.CopyFrom(s.TextPosition);
                    shape.AssociatedShape.CopyFrom(s.AssociatedShape);
                    shape.UpdateTransientData();
                }
            }
        }

        //Description:
        //  Update ScaleBarSettings

        private static void UpdateScaleBarSettings(ISettingBucket settings, ShapeScaleBar shape)
        {
            if (shape != null)
            {
                ScaleBarSettings s = (ScaleBarSettings)settings.GetDataSettings((int)DataSettingType.ScaleBar);
                if (s != null)
                {
                    // The scale bar applies the settings through its own UpdateWithSettings rather
                    // than a plain CopyFrom.
                    shape.UpdateWithSettings(s);
                }
            }
        }

        private static void UpdatePixelationSettings(ISettingBucket settings, IPixelationSettings shape)
        {
            if (settings != null && shape != null)
            {
                PixelationSettings s = (PixelationSettings)settings.GetDataSettings((int)DataSettingType.Pixelation);
                if (s != null)
                {
                    // Only the two fields written by SetPixelationSettings are read back.
                    shape.CellSize = s.CellSize;
                    shape.ConstrainCellsInBoundary = s.ConstrainCellsInBoundary;
                }
            }
        }

        private static void UpdateBlurSettings(ISettingBucket settings, IBlurSettings shape)
        {
            if (settings != null && shape != null)
            {
                BlurSettings s = (BlurSettings)settings.GetDataSettings((int)DataSettingType.Blur);
                if (s != null)
                {
                    // Only BlurValue is copied back to the shape.
                    shape.BlurValue = s.BlurValue;
                }
            }
        }

        private static void UpdateHighlighterSettings(ISettingBucket settings, HighlightSettings data)
        {
            if (settings != null && data != null)
            {
                // The stored highlighter entry is copied straight into the shape's highlight
                // settings object.
                HighlightSettings h = (HighlightSettings)settings.GetDataSettings((int)DataSettingType.Highlighter);
                data.CopyFrom(h);
            }
        }

        private static void UpdateJaggedRect(ISettingBucket settings, ShapeJaggedRectangle shape)
        {
            if (settings != null && shape != null)
            {
                // A missing entry leaves the shape unchanged; otherwise the shape takes the data
                // through SetData.
                JaggedRectData h = (JaggedRectData)settings.GetDataSettings((int)DataSettingType.JaggedRect);
                if (h != null)
                {
                    shape.SetData(h);
                }
            }
        }
        #endregion

        #region inner class
        #endregion
    }
}
