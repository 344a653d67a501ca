/*
 * Packs a single style or shape-specific settings object into a ShapeDataSettings container, and
 * later applies such a container to a live shape or to a ShapeProperties object. Each
 * CreateShapeDataSettings overload copies its argument into a new instance and wraps it in one
 * ShapeDataSettingItem, tagged with the ShapeSettingsType that matches its class.
 * ConfigShapeWithSettings walks the items, switches on the tag, casts Data back to the concrete
 * type and hands it to a private ConfigShape overload. Font, Outline, Fill and Text items also
 * pass their SpecifiedProperty to the public Copy* helpers, so one item can change a single
 * elementary property. ConfigShapeProperties applies a smaller set of tags as whole-object copies,
 * and leader-line data can be read back from a shape into a LeaderLineSettings.
 */
using System.Diagnostics.CodeAnalysis;

using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Stateless static helpers with no fields. The tag chosen by each factory overload is the
    /// contract that both apply methods rely on when they cast Data back to a concrete type.
    /// </summary>
    public class ShapeDataSettingsHelper
    {
        /// <summary>
        /// Every factory overload below follows the same three steps: copy the argument into a
        /// fresh instance, wrap it in one item with the matching tag, and return a container that
        /// holds exactly that one item.
        /// </summary>
        public static ShapeDataSettings CreateShapeDataSettings(FontSettings settings)
        {
            // The container receives its own instance filled by CopyFrom, not the caller's
            // reference, so the caller can keep editing or reusing its settings object after the
            // call.
            FontSettings fontSettings = new FontSettings();
            fontSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // The tag must match the cast done in ConfigShapeWithSettings and
            // ConfigShapeProperties. An item tagged Font whose Data is not a FontSettings would
            // fail with InvalidCastException when it is applied.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Font, fontSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(TextEffectSettings settings)
        {
            TextEffectSettings effectSettings = new TextEffectSettings();
            effectSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // TextEffect items are applied without a SpecifiedProperty, so the whole
            // TextEffectSettings is always copied onto the shape.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.TextEffect, effectSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(OutlineSettings settings)
        {
            OutlineSettings outlineSettings = new OutlineSettings();
            outlineSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // OutlineSettings is tagged as ShapeSettingsType.Outline; ConfigShapeWithSettings casts
            // Line items back to OutlineSettings.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Outline, outlineSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(FillSettings settings)
        {
            FillSettings fillSettings = new FillSettings();
            fillSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Fill, fillSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(LinearDimensionSettings settings)
        {
            LinearDimensionSettings dimensionSettings = new LinearDimensionSettings();
            dimensionSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // LinearDimension items are honoured only by ConfigShapeWithSettings, which casts the
            // target shape to ShapeLinearDimension. ConfigShapeProperties has no case for this tag
            // and skips it.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.LinearDimension, dimensionSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(AngularDimensionSettings settings)
        {
            AngularDimensionSettings dimensionSettings = new AngularDimensionSettings();
            dimensionSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // AngularDimension items are applied only to a ShapeAngularDimension target and are
            // skipped by ConfigShapeProperties.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.AngularDimension, dimensionSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(LeaderLineSettings settings)
        {
            LeaderLineSettings lineSettings = new LeaderLineSettings();
            lineSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // LeaderLine items are applied only to a ShapeLeaderLine target. ConfigShapeProperties
            // skips them.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.LeaderLine, lineSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(ScaleBarSettings settings)
        {
            ScaleBarSettings barSettings = new ScaleBarSettings();
            barSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // ScaleBar items need a ShapeScaleBar target, and ConfigShapeProperties skips them.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.ScaleBar, barSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(BlockText settings)
        {
            BlockText blockText = new BlockText();
            blockText.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // BlockText is tagged Text. This is one of the four tags whose SpecifiedProperty is
            // honoured, so a single item can update, for example, only the alignment.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Text, blockText);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(PixelationSettings settings)
        {
            PixelationSettings pixelationSettings = new PixelationSettings();
            pixelationSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // Pixelation items affect only shapes that implement IPixelationSettings.
            // ConfigShapeProperties ignores them.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Pixelation, pixelationSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(BlurSettings settings)
        {
            BlurSettings blurSettings = new BlurSettings();
            blurSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // Blur items affect only shapes that implement IBlurSettings. ConfigShapeProperties
            // ignores them.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Blur, blurSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(HighlightSettings settings)
        {
            HighlightSettings highlightSettings = new HighlightSettings();
            highlightSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Highlight, highlightSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(ShadowSettings settings)
        {
            ShadowSettings shadowSettings = new ShadowSettings();
            shadowSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Shadow, shadowSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(GlowSettings settings)
        {
            GlowSettings glowSettings = new GlowSettings();
            glowSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Glow, glowSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(WavyLineSettings settings)
        {
            WavyLineSettings lineSettings = new WavyLineSettings();
            lineSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.WavyLine, lineSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(JaggedRectData settings)
        {
            JaggedRectData rectData = new JaggedRectData();
            rectData.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // JaggedRect items reach only ShapeJaggedRectangle shapes, including those inside
            // groups. ConfigShapeProperties ignores them.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.JaggedRect, rectData);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(RoundCornersSettings settings)
        {
            RoundCornersSettings cornersSettings = new RoundCornersSettings();
            cornersSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.RoundCorners, cornersSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        public static ShapeDataSettings CreateShapeDataSettings(EmbeddedImage settings)
        {
            EmbeddedImage imageSettings = new EmbeddedImage();
            imageSettings.CopyFrom(settings);

            ShapeDataSettings shapeDataSettings = new ShapeDataSettings();
            // Image items are applied to a shape only if ShapeTypeInfo.SupportImage accepts its
            // Type. ConfigShapeProperties copies them into the fill's EmbeddedImage without that
            // check.
            ShapeDataSettingItem dataSettingItem = new ShapeDataSettingItem(ShapeSettingsType.Image, imageSettings);
            shapeDataSettings.AddItem(dataSettingItem);

            return shapeDataSettings;
        }

        /// <summary>
        /// Public entry point for a single leader line without building a container. Both argument
        /// types match the private ConfigShape(ShapeLeaderLine, LeaderLineSettings) overload
        /// exactly. That overload copies the label, the text position and the associated shape,
        /// then refreshes the transient data.
        /// </summary>
        public static void ConfigShapeLeaderLine(ShapeLeaderLine shape, LeaderLineSettings settings)
        {
            ConfigShape(shape, settings);
        }

        /// <summary>
        /// The reverse of the leader-line ConfigShape: it copies the label, the text position and
        /// the associated shape from the shape into the settings. settings must already hold
        /// non-null Label, TextPosition and AssociatedShape objects, because the data is copied
        /// into them. No other member of settings is written, and nothing on the shape is
        /// refreshed.
        /// </summary>
        public static void GetShapeLeaderLineData(ShapeLeaderLine shape, LeaderLineSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            settings.Label.CopyFrom(shape.LineLabel);
            settings.TextPosition.CopyFrom(shape.TextPositionInfo);
            settings.AssociatedShape.CopyFrom(shape.AssociatedShape);
        }

        /// <summary>
        /// Returns null when shape is not a ShapeLeaderLine. This includes a null shape, because
        /// the as operator yields null for it. Otherwise it returns a new LeaderLineSettings filled
        /// from the shape.
        /// </summary>
        public static LeaderLineSettings TryGetShapeLeaderLineData(IShape shape)
        {
            LeaderLineSettings settings = null;
            ShapeLeaderLine leaderLine = shape as ShapeLeaderLine;
            if (leaderLine != null)
            {
                settings = new LeaderLineSettings();
                GetShapeLeaderLineData(leaderLine, settings);
            }

            return settings;
        }

        /// <summary>
        /// Items are applied in the order held by settings.Items, so a later item with the same tag
        /// overwrites what an earlier one wrote. For the LinearDimension, AngularDimension,
        /// LeaderLine and ScaleBar tags the shape must be of the matching concrete class, because a
        /// direct cast is used and any other class throws InvalidCastException.
        /// </summary>
        public static void ConfigShapeWithSettings(IShape shape, ShapeDataSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            foreach (ShapeDataSettingItem settingsItem in settings.Items)
            {
                switch (settingsItem.SettingsType)
                {
                    case ShapeSettingsType.Font:
                        // Font, Outline, Fill and Text pass the item's SpecifiedProperty on. For
                        // example, an item whose SpecifiedProperty is FontSize changes only the
                        // shape's font size and leaves its name, color and style untouched.
                        ConfigShape(shape, (FontSettings)settingsItem.Data, settingsItem.SpecifiedProperty);
                        break;
                    case ShapeSettingsType.Outline:
                        ConfigShape(shape, (OutlineSettings)settingsItem.Data, settingsItem.SpecifiedProperty);
                        break;
                    case ShapeSettingsType.Fill:
                        ConfigShape(shape, (FillSettings)settingsItem.Data, settingsItem.SpecifiedProperty);
                        break;
                    case ShapeSettingsType.LinearDimension:
                        // Direct cast: the caller must pair dimension, leader-line and scale-bar
                        // items with a shape of that class.
                        ConfigShape((ShapeLinearDimension)shape, (LinearDimensionSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.AngularDimension:
                        ConfigShape((ShapeAngularDimension)shape, (AngularDimensionSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.LeaderLine:
                        ConfigShape((ShapeLeaderLine)shape, (LeaderLineSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.ScaleBar:
                        ConfigShape((ShapeScaleBar)shape, (ScaleBarSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Text:
                        ConfigShape(shape, (BlockText)settingsItem.Data, settingsItem.SpecifiedProperty);
                        break;
                    case ShapeSettingsType.TextEffect:
                        // From this case onward no SpecifiedProperty is passed, so each of these
                        // settings objects is applied whole.
                        ConfigShape(shape, (TextEffectSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Pixelation:
                        ConfigShape(shape, (PixelationSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Blur:
                        ConfigShape(shape, (BlurSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Shadow:
                        ConfigShape(shape, (ShadowSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Glow:
                        ConfigShape(shape, (GlowSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.WavyLine:
                        ConfigShape(shape, (WavyLineSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.JaggedRect:
                        ConfigShape(shape, (JaggedRectData)settingsItem.Data);
                        break;
                    case ShapeSettingsType.RoundCorners:
                        ConfigShape(shape, (RoundCornersSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Image:
                        ConfigShape(shape, (EmbeddedImage)settingsItem.Data);
                        break;
                    // Tags that have no case are skipped silently, with no error.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes into the shape's existing FontSettings object in place, through CopyFontSettings.
        /// Unlike fill changes, it is not followed by UpdateResource.
        /// </summary>
        private static void ConfigShape(
            IShape shape, FontSettings settings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            FontSettings fontSettings = shape.StyleSettings.FontSettings;
            CopyFontSettings(settings, fontSettings, specifiedProperty);
        }

        private static void ConfigShape(
            IShape shape, OutlineSettings settings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (shape == null || settings == null)
            {
                return;
            }
            // The shape's own OutlineSettings object is modified in place. The shape does not
            // receive a new object.
            OutlineSettings lineSettings = shape.StyleSettings.LineSettings;
            CopyLineSettings(settings, lineSettings, specifiedProperty);
        }

        private static void ConfigShape(
            IShape shape, FillSettings settings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (shape == null || settings == null)
            {
                return;
            }
            FillSettings fillSettings = shape.StyleSettings.FillSettings;

            CopyFillSettings(settings, fillSettings, specifiedProperty);

            // Fill, TextEffect and EmbeddedImage changes are followed by UpdateResource. Font,
            // Outline and Text changes are not.
            shape.UpdateResource();
        }

        /// <summary>
        /// Copies only WitnessLine, LineLabel and TextPosition. Any other data in
        /// LinearDimensionSettings is not applied to the shape.
        /// </summary>
        private static void ConfigShape(ShapeLinearDimension shape, LinearDimensionSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            shape.WitnessLine.CopyFrom(settings.WitnessLine);
            shape.LineLabel.CopyFrom(settings.LineLabel);
            shape.TextPosition.CopyFrom(settings.TextPosition);
        }

        private static void ConfigShape(ShapeAngularDimension shape, AngularDimensionSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            // Unlike the linear case, the whole AngularDimensionSettings is copied into the
            // shape's own settings object.
            shape.AngularDimensionSettings.CopyFrom(settings);
        }

        private static void ConfigShape(ShapeLeaderLine shape, LeaderLineSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            shape.LineLabel.CopyFrom(settings.Label);
            shape.TextPositionInfo.CopyFrom(settings.TextPosition);
            shape.AssociatedShape.CopyFrom(settings.AssociatedShape);

            // Runs after all three copies, so the transient data is rebuilt from the new label,
            // position and associated shape.
            shape.UpdateTransientData();
        }

        private static void ConfigShape(ShapeScaleBar shape, ScaleBarSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            shape.ScaleBarSettings.CopyFrom(settings);
        }

        private static void ConfigShape(
            IShape shape, BlockText settings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            // The shape's own BlockText is modified in place according to specifiedProperty.
            BlockText blockText = shape.BlockText;
            CopyBlockText(settings, blockText, specifiedProperty);
        }

        private static void ConfigShape(IShape shape, TextEffectSettings settings)
        {
            if (shape == null || settings == null)
            {
                return;
            }

            shape.StyleSettings.TextEffect.CopyFrom(settings);

            shape.UpdateResource();
        }

        private static void ConfigShape(IShape shape, PixelationSettings settings)
        {
            // The as cast also covers a null shape. Shapes that do not implement
            // IPixelationSettings are ignored silently.
            IPixelationSettings pixelationSettings = shape as IPixelationSettings;
            if (pixelationSettings == null || settings == null)
            {
                return;
            }

            // Only these two values are transferred, one by one, instead of through CopyFrom.
            pixelationSettings.CellSize = settings.CellSize;
            pixelationSettings.ConstrainCellsInBoundary = settings.ConstrainCellsInBoundary;
        }

        private static void ConfigShape(IShape shape, BlurSettings settings)
        {
            IBlurSettings blurSettings = shape as IBlurSettings;
            if (blurSettings == null || settings == null)
            {
                return;
            }

            // Only BlurValue is applied.
            blurSettings.BlurValue = settings.BlurValue;
        }

        private static void ConfigShape(IShape shape, ShadowSettings settings)
        {
            // The support check runs on the shape itself first. For a group, the group must pass,
            // and then each child is checked again in its own recursive call.
            if (shape == null || settings == null || !ShapeTypeInfo.SupportShadow(shape))
            {
                return;
            }

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (shapeGroup != null)
            {
                // A group stores no shadow of its own. The settings are pushed into every child,
                // and nested groups are walked recursively.
                foreach (ChildShapeInfo childInfo in shapeGroup)
                {
                    ConfigShape(childInfo.Shape, settings);
                }
            }
            else
            {
                // Copied into the shape's existing ShadowSettings object rather than replacing it.
                shape.StyleSettings.EffectSettings.ShadowSettings.CopyFrom(settings);
            }
        }

        private static void ConfigShape(IShape shape, GlowSettings settings)
        {
            // Same pattern as shadow: SupportGlow must accept the shape, and for groups it must
            // also accept each child.
            if (shape == null || settings == null || !ShapeTypeInfo.SupportGlow(shape))
            {
                return;
            }

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (shapeGroup != null)
            {
                foreach (ChildShapeInfo childInfo in shapeGroup)
                {
                    ConfigShape(childInfo.Shape, settings);
                }
            }
            else
            {
                shape.StyleSettings.EffectSettings.GlowSettings.CopyFrom(settings);
            }
        }

        private static void ConfigShape(IShape shape, WavyLineSettings settings)
        {
            // Same pattern again, gated by SupportWavyLine at every level of a group.
            if (shape == null || settings == null || !ShapeTypeInfo.SupportWavyLine(shape))
            {
                return;
            }

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (shapeGroup != null)
            {
                foreach (ChildShapeInfo childInfo in shapeGroup)
                {
                    ConfigShape(childInfo.Shape, settings);
                }
            }
            else
            {
                shape.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom(settings);
            }
        }

        private static void ConfigShape(IShape shape, JaggedRectData settings)
        {
            // No support check here. Inside a group, only the ShapeJaggedRectangle children are
            // changed, and other children are skipped.
            if (shape == null || settings == null)
            {
                return;
            }

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (shapeGroup != null)
            {
                foreach (ChildShapeInfo childInfo in shapeGroup)
                {
                    ConfigShape(childInfo.Shape, settings);
                }
            }
            else
            {
                ShapeJaggedRectangle jaggedRect = shape as ShapeJaggedRectangle;
                if (jaggedRect != null)
                {
                    // The data goes through SetData on the rectangle rather than CopyFrom on a
                    // settings object.
                    jaggedRect.SetData(settings);
                }
            }
        }

        private static void ConfigShape(IShape shape, RoundCornersSettings settings)
        {
            // No support check: every non-group shape, including each non-group child of a group,
            // receives the round-corner settings.
            if (shape == null || settings == null)
            {
                return;
            }

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (shapeGroup != null)
            {
                foreach (ChildShapeInfo childInfo in shapeGroup)
                {
                    ConfigShape(childInfo.Shape, settings);
                }
            }
            else
            {
                shape.StyleSettings.EffectSettings.RoundCorners.CopyFrom(settings);
                // Must follow the copy, so that the corner points are recomputed from the new
                // RoundCorners values.
                shape.UpdateRoundCornerPoints();
            }
        }

        private static void ConfigShape(IShape shape, EmbeddedImage settings)
        {
            // The image check uses shape.Type, not the shape. A group must pass it before its
            // children are visited, and each child must pass it again.
            if (shape == null || settings == null || !ShapeTypeInfo.SupportImage(shape.Type))
            {
                return;
            }

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (shapeGroup != null)
            {
                foreach (ChildShapeInfo childInfo in shapeGroup)
                {
                    ConfigShape(childInfo.Shape, settings);
                }
            }
            else
            {
                // The image is written into the fill's EmbeddedImage, and the resource is
                // refreshed after that.
                shape.StyleSettings.FillSettings.EmbeddedImage.CopyFrom(settings);
                shape.UpdateResource();
            }
        }

        /// <summary>
        /// Applies a container to a ShapeProperties object. Every case is a whole-object CopyFrom,
        /// and SpecifiedProperty is never read. There is no group recursion and no ShapeTypeInfo
        /// support check. The LinearDimension, AngularDimension, LeaderLine, ScaleBar, Pixelation,
        /// Blur and JaggedRect tags fall through to default and are skipped.
        /// </summary>
        public static void ConfigShapeProperties(ShapeProperties properties, ShapeDataSettings settings)
        {
            if (properties == null || settings == null)
            {
                return;
            }

            foreach (ShapeDataSettingItem settingsItem in settings.Items)
            {
                switch (settingsItem.SettingsType)
                {
                    case ShapeSettingsType.Font:
                        // An item built to change only FontSize still copies the entire
                        // FontSettings here, because SpecifiedProperty is not consulted.
                        properties.StyleSettings.FontSettings.CopyFrom((FontSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Outline:
                        properties.StyleSettings.LineSettings.CopyFrom((OutlineSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Fill:
                        properties.StyleSettings.FillSettings.CopyFrom((FillSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Text:
                        properties.BlockText.CopyFrom((BlockText)settingsItem.Data);
                        break;
                    case ShapeSettingsType.TextEffect:
                        properties.StyleSettings.TextEffect.CopyFrom((TextEffectSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Shadow:
                        properties.StyleSettings.EffectSettings.ShadowSettings.CopyFrom((ShadowSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Glow:
                        properties.StyleSettings.EffectSettings.GlowSettings.CopyFrom((GlowSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.WavyLine:
                        properties.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom((WavyLineSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.RoundCorners:
                        properties.StyleSettings.EffectSettings.RoundCorners.CopyFrom((RoundCornersSettings)settingsItem.Data);
                        break;
                    case ShapeSettingsType.Image:
                        // Targets the EmbeddedImage inside FillSettings, the same place the
                        // shape-side Image overload writes to.
                        properties.StyleSettings.FillSettings.EmbeddedImage.CopyFrom((EmbeddedImage)settingsItem.Data);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// specifiedProperty selects a single font field to copy. Any other value, including All
        /// and values that belong to lines, fills or text, copies everything through CopyFrom. For
        /// example, FontSize assigns only Size, and Name, Color and FontStyle keep their old
        /// values.
        /// </summary>
        public static void CopyFontSettings(FontSettings srcSettings, FontSettings destSettings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (srcSettings == null || destSettings == null)
            {
                return;
            }

            switch (specifiedProperty)
            {
                case ShapeElementaryPropertyType.FontColor:
                    // Color is copied into the destination's own Color object rather than having
                    // its reference replaced.
                    destSettings.Color.CopyFrom(srcSettings.Color);
                    break;
                case ShapeElementaryPropertyType.FontName:
                    destSettings.Name = srcSettings.Name;
                    break;
                case ShapeElementaryPropertyType.FontSize:
                    destSettings.Size = srcSettings.Size;
                    break;
                case ShapeElementaryPropertyType.FontStyle:
                    destSettings.FontStyle = srcSettings.FontStyle;
                    break;
                default:
                    destSettings.CopyFrom(srcSettings);
                    break;
            }
        }

        /// <summary>
        /// LineColor and DashPattern also copy OutlineType along with their value. LineStyle copies
        /// LineStyle, OutlineType and Thickness together. For example, DashPattern sets OutlineType
        /// and DashPattern and leaves Color, Thickness and both arrows unchanged. Values this
        /// switch does not list copy the whole settings object.
        /// </summary>
        public static void CopyLineSettings(OutlineSettings srcSettings, OutlineSettings destSettings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (srcSettings == null || destSettings == null)
            {
                return;
            }

            switch (specifiedProperty)
            {
                case ShapeElementaryPropertyType.LineColor:
                    destSettings.OutlineType = srcSettings.OutlineType;
                    destSettings.Color.CopyFrom(srcSettings.Color);
                    break;
                case ShapeElementaryPropertyType.DashPattern:
                    destSettings.OutlineType = srcSettings.OutlineType;
                    destSettings.DashPattern = srcSettings.DashPattern;
                    break;
                case ShapeElementaryPropertyType.LineThickness:
                    destSettings.Thickness = srcSettings.Thickness;
                    break;
                case ShapeElementaryPropertyType.StartArrow:
                    destSettings.StartArrow.CopyFrom(srcSettings.StartArrow);
                    break;
                case ShapeElementaryPropertyType.EndArrow:
                    destSettings.EndArrow.CopyFrom(srcSettings.EndArrow);
                    break;
                // StartEndArrow is simply the StartArrow and EndArrow cases combined.
                case ShapeElementaryPropertyType.StartEndArrow:
                    destSettings.StartArrow.CopyFrom(srcSettings.StartArrow);
                    destSettings.EndArrow.CopyFrom(srcSettings.EndArrow);
                    break;
                case ShapeElementaryPropertyType.LineStyle:
                    destSettings.LineStyle.CopyFrom(srcSettings.LineStyle);
                    destSettings.OutlineType = srcSettings.OutlineType;
                    destSettings.Thickness = srcSettings.Thickness;
                    break;
                default:
                    destSettings.CopyFrom(srcSettings);
                    break;
            }
        }

        /// <summary>
        /// FillColor copies FillType and Color, and Image copies FillType and EmbeddedImage.
        /// FillType is carried along in both cases. Every other value, including All, copies the
        /// whole FillSettings.
        /// </summary>
        public static void CopyFillSettings(FillSettings srcSettings, FillSettings destSettings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (srcSettings == null || destSettings == null)
            {
                return;
            }

            switch (specifiedProperty)
            {
                case ShapeElementaryPropertyType.FillColor:
                    destSettings.FillType = srcSettings.FillType;
                    destSettings.Color.CopyFrom(srcSettings.Color);
                    break;
                case ShapeElementaryPropertyType.Image:
                    destSettings.FillType = srcSettings.FillType;
                    destSettings.EmbeddedImage.CopyFrom(srcSettings.EmbeddedImage);
                    break;
                default:
                    destSettings.CopyFrom(srcSettings);
                    break;
            }
        }

        /// <summary>
        /// Each case copies one paragraph or text property. Values the switch does not list,
        /// including All, copy the whole BlockText.
        /// </summary>
        public static void CopyBlockText(BlockText srcSettings, BlockText destSettings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.All)
        {
            if (srcSettings == null || destSettings == null)
            {
                return;
            }

            switch (specifiedProperty)
            {
                case ShapeElementaryPropertyType.Text:
                    destSettings.Text = srcSettings.Text;
                    break;
                case ShapeElementaryPropertyType.Margin:
                    destSettings.Margin.CopyFrom(srcSettings.Margin);
                    break;
                case ShapeElementaryPropertyType.HorizontalAlign:
                    destSettings.HorizontalAlign = srcSettings.HorizontalAlign;
                    break;
                case ShapeElementaryPropertyType.VerticalAlign:
                    destSettings.VerticalAlign = srcSettings.VerticalAlign;
                    break;
                case ShapeElementaryPropertyType.LineSpacing:
                    destSettings.LineSpacing.CopyFrom(srcSettings.LineSpacing);
                    break;
                case ShapeElementaryPropertyType.FirstLineIndent:
                    destSettings.FirstLineIndent.CopyFrom(srcSettings.FirstLineIndent);
                    break;
                case ShapeElementaryPropertyType.ParagraphNumberingIndent:
                    // ParagraphNumberingIndent and ParagraphBullet both copy the complete
                    // TextListSettings, so either value also brings along the other's list data.
                    destSettings.TextListSettings.CopyFrom(srcSettings.TextListSettings);
                    break;
                case ShapeElementaryPropertyType.ParagraphBullet:
                    destSettings.TextListSettings.CopyFrom(srcSettings.TextListSettings);
                    break;
                default:
                    destSettings.CopyFrom(srcSettings);
                    break;
            }
        }
    }
}
