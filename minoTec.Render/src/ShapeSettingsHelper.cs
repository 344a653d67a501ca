/*
 * Reads, copies, merges and writes back style setting buckets for shapes and shape groups. The Get
 * methods either copy a shape's full bucket or build per-effect buckets (shadow, glow, wavy line,
 * round corners), collected into ISettingBucketMap keyed by shape. Snapshot maps pair with the
 * UpdateShapes/UpdateShapeGroupSetting overloads, which look a bucket up per shape and apply it
 * through ShapePropertiesHelper. ConstructOldSettings trims a snapshot down to the data types in a
 * new bucket. The ShapeDataSettings overloads apply one setting to many shapes and refresh each
 * simple shape's resources, choosing group-level or per-child work from the group's GroupRendering
 * misc setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;
using minoTec.Render;

namespace minoTec.Render
{
    /// <summary>
    /// Stateless static helpers; every method works only on its arguments and the shapes reachable
    /// from them, so calls can be made in any order.
    /// </summary>
    public class ShapeSettingsHelper
    {
        /// <summary>
        /// Returns null for a null shape, otherwise a fresh SettingBucket filled by CopyFrom from
        /// the bucket ShapePropertiesHelper reads off the shape, so callers get their own bucket
        /// object rather than the one that helper returned.
        /// </summary>
        public static ISettingBucket GetSettingsForSimpleShape(IShape shape)
        {
            if (null == shape)
            {
                return null;
            }

            ISettingBucket srcBucket = ShapePropertiesHelper.GetSettingBucketFromShape(shape);
            SettingBucket newBucket = new SettingBucket();
            newBucket.CopyFrom(srcBucket);

            return newBucket;
        }

        // Get Shape's Original data.
        // Store shape and its bucket settings.
        public static ISettingBucketMap GetSettingsForShapeGroup(ShapeGroup shape)
        {
            // For a null group the method returns null instead of an empty map, so callers must
            // check the result.
            ISettingBucketMap originalData = null;

            if (null == shape)
            {
                return null;
            }

            // Old data structure.
            originalData = new SettingBucketMap();

            // Add SourceGroup shape style settings.
            // Such as rotation angle, dash style ...
            ISettingBucket tmpGroupBucket = ShapeSettingsHelper.GetSettingsForSimpleShape(shape);
            // The group's own entry goes in before its children, which is the group-then-children
            // order GetSettingsForShape relies on.
            originalData.Add(shape, tmpGroupBucket);

            // Only direct children are visited; a nested group child gets one entry from
            // GetSettingsForSimpleShape and its own children are not added.
            foreach (ChildShapeInfo childShapeInfo in shape)
            {
                ISettingBucket tmpBucket = ShapeSettingsHelper.GetSettingsForSimpleShape(childShapeInfo.Shape);
                originalData.Add(childShapeInfo.Shape, tmpBucket);
            }

            return originalData;
        }

        // Get Shape's Original data.
        // Store shapes and their setting bucket.
        public static ISettingBucketMap GetSettingsForShapes(List<IShape> shapes)
        {
            // A null list gives null, but a list holding only null shapes gives an empty map.
            if (null == shapes)
            {
                return null;
            }

            // Old data structure.
            ISettingBucketMap originalData = new SettingBucketMap();

            
            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                // Groups are expanded through GetSettingsForShapeGroup and its map merged in, so
                // one group in the list adds one entry for itself plus one per direct child.
                if (shape is ShapeGroup)
                {
                    ISettingBucketMap tmpData = GetSettingsForShapeGroup(shape as ShapeGroup);
                    originalData.Add(tmpData);
                }
                else
                {
                    ISettingBucket tmpBucket = ShapeSettingsHelper.GetSettingsForSimpleShape(shape);
                    originalData.Add(shape, tmpBucket);
                }            
            }

            return originalData;
        }


        // Get Shape's Original data.
        // For ShapeGroup, It's group first, then children.
        public static ISettingBucketMap GetSettingsForShape(IShape shape)
        {
            // Single-shape form of GetSettingsForShapes: a group adds itself and its direct
            // children, any other shape adds one entry.
            if (null == shape)
            {
                return null;
            }
            // Old data structure.
            ISettingBucketMap originalData = new SettingBucketMap();
            
            if (shape is ShapeGroup)
            {
                ISettingBucketMap tmpData = GetSettingsForShapeGroup(shape as ShapeGroup);
                originalData.Add(tmpData);
            }
            else
            {
                ISettingBucket tmpBucket = ShapeSettingsHelper.GetSettingsForSimpleShape(shape);
                originalData.Add(shape, tmpBucket);
            }

            return originalData;
        }

        /// <summary>
        /// 作用：
        /// 1. 抛弃非形状组的shape
        /// 2. 根据形状组，判断是否支持支持填充还是轮廓，初始化基本样式。
        /// </summary>
        /// <param name="shapes">图形</param>
        /// <returns>配置</returns>
        public static ISettingBucketMap GetBasicSettingsForGroupShapes(List<IShape> shapes)
        {
            // Each shape is tried as a group; a shape that passes neither SupportFillForShapeGroup
            // nor IsLineShape gets no entry in the returned map.
            if (null == shapes)
            {
                return null;
            }

            ISettingBucketMap bucketMap = new SettingBucketMap();

            foreach (IShape shape in shapes)
            {
                ShapeGroup group = shape as ShapeGroup;

                // Fill support is checked first, so a group that both supports fill and counts as
                // a line shape gets the full basic bucket, not the outline-only one.
                if (ShapeTypeInfo.SupportFillForShapeGroup(group) == true)
                {
                    // The bucket is built from the shape's own StyleSettings and BlockText, not
                    // from its children.
                    ISettingBucket bucket = GetBasicBucketSettings(shape.StyleSettings, shape.BlockText);
                    bucketMap.Add(shape, bucket);
                }
                else if (ShapeTypeInfo.IsLineShape(group) == true)
                {
                    ISettingBucket bucket = GetOutlineBucketSettings(shape.StyleSettings.LineSettings);
                    bucketMap.Add(shape, bucket);
                }
            }

            return bucketMap;
        }

        /// <summary>
        /// 作用：
        /// 1. 提取ShapeStyleSettings和BlockText中的配置到SettingBucket中 
        /// </summary>
        /// <param name="settings">ShapeStyleSettings</param>
        /// <param name="blockText">BlockText</param>
        /// <returns>SettingBucket</returns>
        public static ISettingBucket GetBasicBucketSettings(StyleSettings settings, BlockText blockText)
        {
            // Each non-null part is stored under its DataSettingType key; with null settings only
            // Text can be set, and with both arguments null the bucket is returned empty.
            ISettingBucket bucket = new SettingBucket();

            if (null != settings)
            {
                // The same objects held by settings are stored, with no copy made here, so later
                // edits to the bucket's entries act on the shape's style objects.
                bucket.SetDataSettings((int)DataSettingType.Font, settings.FontSettings);
                bucket.SetDataSettings((int)DataSettingType.Outline, settings.LineSettings);
                bucket.SetDataSettings((int)DataSettingType.Fill, settings.FillSettings);
                bucket.SetDataSettings((int)DataSettingType.TextEffect, settings.TextEffect);
                bucket.SetDataSettings((int)DataSettingType.Misc, settings.MiscSettings);
            }

            if (null != blockText)
            {
                bucket.SetDataSettings((int)DataSettingType.Text, blockText);
            }

            return bucket;
        }

        public static ISettingBucket GetOutlineBucketSettings(OutlineSettings settings)
        {
            // Builds a bucket with a single Outline entry, or an empty bucket when settings is
            // null.
            ISettingBucket bucket = new SettingBucket();

            if (null != settings)
            {
                bucket.SetDataSettings((int)DataSettingType.Outline, settings);
            }

            return bucket;
        }

        /// <summary>
        /// Trims bucketOld so it keeps only the data types that bucketNew also holds, keeping the
        /// old values. Example: old {Fill, Outline, Font}, new {Fill, Outline} leaves old as {Fill,
        /// Outline} with its original values. An empty old bucket is instead replaced through the
        /// ref parameter by a Clone of bucketNew.
        /// </summary>
        public static void UpdateOriginalBucket(ISettingBucket bucketNew, ref ISettingBucket bucketOld)
        {
            if (bucketOld.Count <= 0)
            {
                bucketOld = (ISettingBucket)bucketNew.Clone();
                return;
            }

            // Keys to drop are collected first and removed in a second loop, so bucketOld is not
            // changed while it is being enumerated.
            List<int> removeItems = new List<int>();
            foreach (DataSettingsItem dataSettingsItem in bucketOld)
            {
                // Null items in the old bucket are skipped and therefore kept.
                if (null == dataSettingsItem)
                {
                    continue;
                }

                if (!bucketNew.ContainDataSettings(dataSettingsItem.DataType))
                {
                    removeItems.Add(dataSettingsItem.DataType);
                }
            }

            foreach (int item in removeItems)
            {
                bucketOld.RemoveDataSettings(item);
            }
        }

        /// <summary>
        /// Builds the settings to restore before bucketNew is applied: the snapshot is copied and
        /// each stored bucket is trimmed by UpdateOriginalBucket to the data types bucketNew
        /// carries. A null bucketNew gives null.
        /// </summary>
        public static ISettingBucketMap ConstructOldSettings(ISettingBucketMap originalShapesData, ISettingBucket bucketNew)
        {
            if (null == bucketNew)
            {
                return null;
            }

            SettingBucketMap serializeBucketMap = new SettingBucketMap();
            serializeBucketMap.CopyFrom(originalShapesData);

            // A null Data dictionary after the copy also gives null rather than an empty map.
            Dictionary<IShape, ISettingBucket> data = serializeBucketMap.Data;
            if (null == data)
            {
                return null;
            }

            foreach (KeyValuePair<IShape, ISettingBucket> item in data)
            {
                ISettingBucket bucketOld = item.Value;
                // The ref result is written to a local, so the empty-bucket case of
                // UpdateOriginalBucket does not change the entry in the map; only the removals
                // done on non-empty buckets show up there.
                UpdateOriginalBucket(bucketNew, ref bucketOld);
            }

            return serializeBucketMap;
        }

        /// <summary>
        /// 合并图形相应的属性
        /// </summary>
        /// <param name="vShapes">图形集合</param>
        /// <param name="bucket">结果集</param>
        public static void GetUnionSettingsForhapes(List<IShape> vShapes, ISettingBucket bucket)
        {
            // The target is cleared before the null check, so a null list leaves the caller's
            // bucket empty.
            bucket.Clear();

            if (null == vShapes)
            {
                return;
            }

            // Merging is first-wins per data type: for shapes X with {Fill, Outline} and Y with
            // {Fill, Font}, the result is Fill and Outline from X and Font from Y.
            foreach (IShape shape in vShapes)
            {
                if (shape is ShapeGroup)
                {
                    ShapeGroup group = shape as ShapeGroup;

                    // For a group, its direct children are merged before the group itself, and the
                    // group only adds its Misc settings, and only when no earlier shape or child
                    // already supplied Misc.
                    foreach (ChildShapeInfo childShapeInfo in group)
                    {
                        UnionSettingBucket(GetSettingsForSimpleShape(childShapeInfo.Shape), bucket);
                    }

                    UnionSettingBucketForGroupMiscSettings(group, bucket);
                }
                else
                {
                    UnionSettingBucket(GetSettingsForSimpleShape(shape), bucket);
                }
            }
        }

        // 合并图形属性，目前仅仅用于多个图形的基本图形属性的合并。
        public static ISettingBucket GetUnionSettingsForShapes(List<IShape> vShapes)
        {
            // Convenience wrapper that gives GetUnionSettingsForhapes a new bucket and returns it,
            // empty when vShapes is null.
            ISettingBucket bucket = new SettingBucket();

            GetUnionSettingsForhapes(vShapes, bucket);

            return bucket;
        }

        // 获取组合图形中填充和轮廓属性
        public static ISettingBucket GetGroupSettings(List<IShape> vShapes)
        {
            ISettingBucket bucket = new SettingBucket();
            // Holds the group whose settings are copied: the first group that supports fill, or
            // else the last group seen in the list.
            ShapeGroup shapeGroup = null;

            if (null != vShapes)
            {
                foreach (IShape shape in vShapes)
                {
                    ShapeGroup group = shape as ShapeGroup;

                    if (null != group)
                    {
                        shapeGroup = group;

                        // Example: for groups [A no fill, B fill, C fill] the loop stops at B; for
                        // [A no fill, B no fill] it ends with B. Non-group shapes never change the
                        // choice.
                        if (ShapeTypeInfo.SupportFillForShapeGroup(group) == true)
                        {
                            break;
                        }
                    }
                }
            }

            if (null != shapeGroup)
            {
                // When no group is found the returned bucket stays empty.
                ISettingBucket bucketTmp = ShapePropertiesHelper.GetSettingBucketFromShape(shapeGroup);
                bucket.CopyFrom(bucketTmp);
            }

            return bucket;
        }

        /// <summary>
        /// Writes a snapshot map back: simple shapes get their own bucket looked up by shape,
        /// groups are handed to UpdateShapeGroupSetting for themselves and their direct children.
        /// </summary>
        public static void UpdateShapesSettings(List<IShape> shapes, ISettingBucketMap settings)
        {
            ISettingBucket tmpBucket = null;

            if (null == shapes || null == settings)
            {
                return;
            }

            foreach (IShape shape in shapes)
            {
                if (shape is ShapeGroup)
                {
                    UpdateShapeGroupSetting(shape as ShapeGroup, settings);
                }
                else
                {
                    tmpBucket = settings.GetSettingBucket(shape);
                    ShapePropertiesHelper.UpdateShapeWithSettings(shape, tmpBucket);
                }
            }
        }

        /// <summary>
        /// The group is updated before its direct children, the same order in which
        /// GetSettingsForShapeGroup recorded them.
        /// </summary>
        public static void UpdateShapeGroupSetting(ShapeGroup shape, ISettingBucketMap settings)
        {
            ISettingBucket tmpBucket = null;

            if (null == shape || null == settings)
            {
                return;
            }

            // Update ShapeGroup itself.
            tmpBucket = settings.GetSettingBucket(shape);
            ShapePropertiesHelper.UpdateShapeWithSettings(shape, tmpBucket);

            // Update ShapeGroup child.
            foreach (ChildShapeInfo childShapeInfo in shape)
            {
                tmpBucket = settings.GetSettingBucket(childShapeInfo.Shape);
                ShapePropertiesHelper.UpdateShapeWithSettings(childShapeInfo.Shape, tmpBucket);
            }
        }

        /// <summary>
        /// Applies one bucket either to the group object only or to each direct child only, never
        /// to both.
        /// </summary>
        public static void UpdateShapeGroupSetting(ShapeGroup shape, ISettingBucket setting, bool bGroupLevel)
        {
            if (null == shape || null == setting)
            {
                return;
            }

            if (bGroupLevel)
            {
                // Update ShapeGroup itself.
                ShapePropertiesHelper.UpdateShapeWithSettings(shape, setting);
            }
            else
            {
                // Update ShapeGroup child.
                foreach (ChildShapeInfo childShapeInfo in shape)
                {
                    ShapePropertiesHelper.UpdateShapeWithSettings(childShapeInfo.Shape, setting);
                }
            }
        }

        // 这个函数必须在之前就处理过，所以不需要再处理group level的问题了。
        // 也就是说，必须保证在setting之前，miscsettings已经被设置了。而且，group的设置方式，并不是通过diaog统一设置的，是直接设置的。
        // 也就是UpdateShapeGroupRendering
        // 这个函数仅仅会针对图形组。
        public static void UpdateShapeGroupMiscSettings(ShapeGroup shape, ShapeMiscSettings setting)
        {
            // Only copies into the group's existing MiscSettings; no resource refresh is done
            // here.
            if (null != shape && null != setting)
            {
                shape.StyleSettings.MiscSettings.CopyFrom(setting);
            }
        }

        // Update stored shapes with given settings.
        public static void UpdateShapesSettings(List<IShape> shapes, ISettingBucket setting)
        {
            // Each shape is routed through UpdateShapeSettings, so group handling follows the
            // bucket's IsGroupLevel flag.
            if (null == shapes || null == setting)
            {
                return;
            }

            foreach (IShape shape in shapes)
            {
                UpdateShapeSettings(shape, setting);
            }
        }

        // For a ShapeGroup, the bucket's IsGroupLevel decides whether the group itself or its children are updated.
        public static void UpdateShapeSettings(IShape shape, ISettingBucket setting)
        {
            if (null == shape || null == setting)
            {
                return;
            }

            if (shape is ShapeGroup)
            {
                // The level comes from the bucket rather than from the group's own GroupRendering
                // setting.
                bool bGroupLevel = setting.IsGroupLevel;
                UpdateShapeGroupSetting(shape as ShapeGroup, setting, bGroupLevel);
            }
            else
            {
                ShapePropertiesHelper.UpdateShapeWithSettings(shape, setting);
            }
        }

        // if bGroupLevel is true, then we only handle setting for ShapeGroup Object.
        public static void UpdateShapeSettings(IShape shape, ISettingBucket setting, bool bGroupLevel)
        {
            if (null == shape || null == setting)
            {
                return;
            }

            // Same as the two-argument form, but the caller chooses the level; the flag has no
            // effect on simple shapes.
            if (shape is ShapeGroup)
            {
                UpdateShapeGroupSetting(shape as ShapeGroup, setting, bGroupLevel);
            }
            else
            {
                ShapePropertiesHelper.UpdateShapeWithSettings(shape, setting);
            }
        }

        // Update given shape with ShapeDataSettings.
        // if the shape is shape group, we will handle the shape group child recursively.
        public static void UpdateShapeSettings(IShape shape, ShapeDataSettings setting)
        {
            // Each shape that ShapeTraverse.ProcessShape passes to the callback goes through
            // UpdateSimpleShapeSettings, which drops null shapes and settings, so this overload
            // has no null checks of its own.
            ShapeTraverse.ProcessShape(shape, (IShape simpleShape) =>
            {
                UpdateSimpleShapeSettings(simpleShape, setting);
            });
        }

        // if bGroupLevel is true, then we only handle setting for ShapeGroup Object.
        public static void UpdateShapeSettings(IShape shape, ShapeDataSettings setting, bool bGroupLevel)
        {
            if (null == shape || null == setting)
            {
                return;
            }

            // At group level the setting is applied to the group object directly, without the
            // auto-size check or resource refresh that UpdateSimpleShapeSettings does for simple
            // shapes.
            if (shape is ShapeGroup && bGroupLevel)
            {
                ShapeDataSettingsHelper.ConfigShapeWithSettings(shape, setting);
            }
            else
            {
                ShapeTraverse.ProcessShape(shape, (IShape simpleShape) =>
                {
                    UpdateSimpleShapeSettings(simpleShape, setting);
                });
            }
        }

        // Update stored shapes with given settings.
        public static void UpdateShapesSettings(List<IShape> shapes, ShapeDataSettings setting)
        {
            // Unlike the bucket overload, the level is decided per shape from its own
            // GroupRendering setting through ShouldUpdateOnGroupLevel.
            if (null == shapes || null == setting)
            {
                return;
            }

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                bool bGroupLevel = ShouldUpdateOnGroupLevel(shape);
                UpdateShapeSettings(shape, setting, bGroupLevel);
            }
        }

        /// <summary>
        /// One level for every shape in the list; null entries are skipped.
        /// </summary>
        public static void UpdateShapesSettings(List<IShape> shapes, ShapeDataSettings setting, bool bGroupLevel)
        {
            if (null == shapes || null == setting)
            {
                return;
            }

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                UpdateShapeSettings(shape, setting, bGroupLevel);
            }
        }

        /// <summary>
        /// True only for groups whose misc GroupRendering is Yes; simple shapes always give false.
        /// </summary>
        public static bool ShouldUpdateOnGroupLevel(IShape shape)
        {
            if (shape is ShapeGroup)
            {
                return (shape.StyleSettings.MiscSettings.GroupRendering == GroupRenderingType.Yes);
            }

            return false;
        }

        /// <summary>
        /// Recurses through nested groups so only simple shapes are recoloured; groups themselves
        /// keep their fill settings.
        /// </summary>
        public static void SetShapeFillColor(IShape shape, Color cr)
        {
            if (null == shape)
            {
                return;
            }

            if (shape is ShapeGroup)
            {
                ShapeGroup group = shape as ShapeGroup;

                foreach (ChildShapeInfo childShape in group)
                {
                    SetShapeFillColor(childShape.Shape, cr);
                }
            }
            else
            {
                // FillType is set to Color before the color itself, and UpdateShapeEffectResource
                // with All is called afterwards so the rendered resources follow the new fill.
                shape.StyleSettings.FillSettings.FillType = FillType.Color;
                shape.StyleSettings.FillSettings.Color.SetColor(cr);
                shape.UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }

        /// <summary>
        /// Outline counterpart of SetShapeFillColor: recursion through groups, OutlineType set to
        /// Color, then the color, then a full effect resource refresh.
        /// </summary>
        public static void SetShapeOutlineColor(IShape shape, Color cr)
        {
            if (null == shape)
            {
                return;
            }

            if (shape is ShapeGroup)
            {
                ShapeGroup group = shape as ShapeGroup;

                foreach (ChildShapeInfo childShape in group)
                {
                    SetShapeOutlineColor(childShape.Shape, cr);
                }
            }
            else
            {
                shape.StyleSettings.LineSettings.OutlineType = OutlineType.Color;
                shape.StyleSettings.LineSettings.Color.SetColor(cr);
                shape.UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }



        /// <summary>
        /// Depth-first search for the first simple shape that supports shadow; its settings are
        /// copied into a new ShadowSettings. Groups are entered whatever their own support, and
        /// null means no supporting shape was found.
        /// </summary>
        public static ShadowSettings GetShadowSettingsFromShape(IShape shape)
        {
            if (null == shape)
            {
                return null;
            }

            ShadowSettings shadowSettings = null;

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (null == shapeGroup)
            {
                if (ShapeTypeInfo.SupportShadow(shape))
                {
                    shadowSettings = new ShadowSettings();
                    shadowSettings.CopyFrom(shape.StyleSettings.EffectSettings.ShadowSettings);
                }
            }
            else
            {
                foreach (ChildShapeInfo childShape in shapeGroup)
                {
                    shadowSettings = GetShadowSettingsFromShape(childShape.Shape);
                    if (null != shadowSettings)
                    {
                        break;
                    }
                }
            }

            return shadowSettings;
        }

        /// <summary>
        /// Null for null shapes, groups and shapes without shadow support; otherwise a one-entry
        /// bucket built by GetShadowButcket.
        /// </summary>
        public static ISettingBucket GetShadowBucketForSimpleShape(IShape shape)
        {
            if (null == shape || shape is ShapeGroup
                || !ShapeTypeInfo.SupportShadow(shape))
            {
                return null;
            }

            return GetShadowButcket(shape.StyleSettings.EffectSettings.ShadowSettings);
        }

        /// <summary>
        /// Unlike the Get*SettingsFromShape search, the group itself must pass SupportShadow; a
        /// failing group, including a nested one, gives null and adds no entries.
        /// </summary>
        public static ISettingBucketMap GetShadowBucketMapForShapeGroup(ShapeGroup shape)
        {
            ISettingBucketMap bucketMap = null;
            if (null == shape || !ShapeTypeInfo.SupportShadow(shape))
            {
                return null;
            }

            bucketMap = new SettingBucketMap();
            foreach (ChildShapeInfo childShape in shape)
            {
                IShape tmpChild = childShape.Shape;

                if (tmpChild is ShapeGroup)
                {
                    // Nested groups are flattened: their child entries are merged into this map
                    // with no entry for the nested group itself.
                    ISettingBucketMap tmpBucketMap = GetShadowBucketMapForShapeGroup(tmpChild as ShapeGroup);

                    if (null != tmpBucketMap)
                    {
                        bucketMap.Add(tmpBucketMap);
                    }
                }
                else
                {
                    ISettingBucket tmpBucket = GetShadowBucketForSimpleShape(tmpChild);

                    if (null != tmpBucket)
                    {
                        bucketMap.Add(tmpChild, tmpBucket);
                    }
                }
            }

            return bucketMap;
        }

        /// <summary>
        /// Wraps a new ShadowSettings filled by CopyFrom from data into a bucket under the Shadow
        /// key; null data gives null.
        /// </summary>
        public static ISettingBucket GetShadowButcket(ShadowSettings data)
        {
            if (null == data)
            {
                return null;
            }

            ShadowSettings shadowSettings = new ShadowSettings();
            shadowSettings.CopyFrom(data);

            SettingBucket bucket = new SettingBucket();
            bucket.SetDataSettings((int)DataSettingType.Shadow, shadowSettings);

            return bucket;
        }

        // Store shapes and their setting bucket.
        // 第一层是Group的shape，第二层往下就是Group的子节点
        public static ISettingBucketMap GetShadowBucketMapForShapes(List<IShape> shapes)
        {
            if (null == shapes)
            {
                return null;
            }

            // The map is named size but holds shadow buckets keyed by shape.
            ISettingBucketMap size = new SettingBucketMap();

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                ISettingBucket tmpBucket = null;

                if (shape is ShapeGroup)
                {
                    // A group's map is merged as returned, including when
                    // GetShadowBucketMapForShapeGroup gives null for a group without shadow
                    // support.
                    ISettingBucketMap tmpMap = GetShadowBucketMapForShapeGroup(shape as ShapeGroup);
                    size.Add(tmpMap);
                }
                else
                {
                    tmpBucket = GetShadowBucketForSimpleShape(shape);

                    if (null != tmpBucket)
                    {
                        size.Add(shape, tmpBucket);
                    }
                }
            }

            return size;
        }

        public static ISettingBucketMap GetShadowSettingsForShapes(List<IShape> shapes)
        {
            // Unlike the other list methods, a null list yields an empty map rather than null.
            ISettingBucketMap bucketMap = new SettingBucketMap();

            if (null == shapes)
            {
                return bucketMap;
            }

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                ShapeGroup shapeGroup = shape as ShapeGroup;
                if (null == shapeGroup)
                {
                    // Every simple shape is added through AddShapeShadowData without a
                    // SupportShadow check, and group children are flattened recursively.
                    AddShapeShadowData(bucketMap, shape);
                }
                else
                {
                    foreach (ChildShapeInfo childShape in shapeGroup)
                    {
                        AddShapeShadowData(bucketMap, childShape.Shape);
                    }
                }
            }

            return bucketMap;
        }

        public static ShadowSettings GetFirstShadowSettingsForShapes(List<IShape> shapes)
        {
            ShadowSettings shadowSettings = null;

            // A null or empty list returns null; otherwise the first shape in list order that
            // yields shadow settings wins.
            if (null == shapes || shapes.Count <= 0)
            {
                return null;
            }

            foreach (IShape shape in shapes)
            {
                shadowSettings = GetShadowSettingsFromShape(shape);
                if (null != shadowSettings)
                {
                    break;
                }
            }

            return shadowSettings;
        }

        /// <summary>
        /// Glow version of GetShadowSettingsFromShape: depth-first, first simple shape passing
        /// SupportGlow, copied into a new GlowSettings.
        /// </summary>
        public static GlowSettings GetGlowSettingsFromShape(IShape shape)
        {
            if (null == shape)
            {
                return null;
            }

            GlowSettings glowSettings = null;

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (null == shapeGroup)
            {
                if (ShapeTypeInfo.SupportGlow(shape))
                {
                    glowSettings = new GlowSettings();
                    glowSettings.CopyFrom(shape.StyleSettings.EffectSettings.GlowSettings);
                }
            }
            else
            {
                foreach (ChildShapeInfo childShape in shapeGroup)
                {
                    glowSettings = GetGlowSettingsFromShape(childShape.Shape);
                    if (null != glowSettings)
                    {
                        break;
                    }
                }
            }

            return glowSettings;
        }

        /// <summary>
        /// Null for null shapes, groups and shapes without glow support; otherwise a one-entry Glow
        /// bucket.
        /// </summary>
        public static ISettingBucket GetGlowBucketForSimpleShape(IShape shape)
        {
            if (null == shape || shape is ShapeGroup
                || !ShapeTypeInfo.SupportGlow(shape))
            {
                return null;
            }

            return GetGlowButcket(shape.StyleSettings.EffectSettings.GlowSettings);
        }

        /// <summary>
        /// The group must pass SupportGlow itself; nested groups are flattened and those that fail
        /// the check contribute nothing.
        /// </summary>
        public static ISettingBucketMap GetGlowBucketMapForShapeGroup(ShapeGroup shape)
        {
            ISettingBucketMap bucketMap = null;
            if (null == shape || !ShapeTypeInfo.SupportGlow(shape))
            {
                return null;
            }

            bucketMap = new SettingBucketMap();
            foreach (ChildShapeInfo childShape in shape)
            {
                IShape tmpChild = childShape.Shape;

                if (tmpChild is ShapeGroup)
                {
                    ISettingBucketMap tmpBucketMap = GetGlowBucketMapForShapeGroup(tmpChild as ShapeGroup);

                    if (null != tmpBucketMap)
                    {
                        bucketMap.Add(tmpBucketMap);
                    }
                }
                else
                {
                    ISettingBucket tmpBucket = GetGlowBucketForSimpleShape(tmpChild);

                    if (null != tmpBucket)
                    {
                        bucketMap.Add(tmpChild, tmpBucket);
                    }
                }
            }

            return bucketMap;
        }

        /// <summary>
        /// Wraps a new GlowSettings filled by CopyFrom from data into a bucket under the Glow key;
        /// null data gives null.
        /// </summary>
        public static ISettingBucket GetGlowButcket(GlowSettings data)
        {
            if (null == data)
            {
                return null;
            }

            GlowSettings glowSettings = new GlowSettings();
            glowSettings.CopyFrom(data);

            SettingBucket bucket = new SettingBucket();
            bucket.SetDataSettings((int)DataSettingType.Glow, glowSettings);

            return bucket;
        }

        // Store shapes and their setting bucket.
        // 第一层是Group的shape，第二层往下就是Group的子节点
        public static ISettingBucketMap GetGlowBucketMapForShapes(List<IShape> shapes)
        {
            if (null == shapes)
            {
                return null;
            }

            // Holds glow buckets keyed by shape; groups contribute their flattened child entries,
            // simple shapes one entry when supported.
            ISettingBucketMap size = new SettingBucketMap();

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                ISettingBucket tmpBucket = null;

                if (shape is ShapeGroup)
                {
                    ISettingBucketMap tmpMap = GetGlowBucketMapForShapeGroup(shape as ShapeGroup);
                    size.Add(tmpMap);
                }
                else
                {
                    tmpBucket = GetGlowBucketForSimpleShape(shape);

                    if (null != tmpBucket)
                    {
                        size.Add(shape, tmpBucket);
                    }
                }
            }

            return size;
        }

        /// <summary>
        /// Null or empty list gives null; the first shape in list order that yields glow settings
        /// wins.
        /// </summary>
        public static GlowSettings GetFirstGlowSettingsForShapes(List<IShape> shapes)
        {
            GlowSettings glowSettings = null;

            if (null == shapes || shapes.Count <= 0)
            {
                return null;
            }

            foreach (IShape shape in shapes)
            {
                glowSettings = GetGlowSettingsFromShape(shape);
                if (null != glowSettings)
                {
                    break;
                }
            }

            return glowSettings;
        }

        /// <summary>
        /// Wavy-line version of the depth-first search: first simple shape passing SupportWavyLine,
        /// copied into a new WavyLineSettings.
        /// </summary>
        public static WavyLineSettings GetWavyLineSettingsFromShape(IShape shape)
        {
            if (null == shape)
            {
                return null;
            }

            WavyLineSettings wavyLineSettings = null;

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (null == shapeGroup)
            {
                if (ShapeTypeInfo.SupportWavyLine(shape))
                {
                    wavyLineSettings = new WavyLineSettings();
                    wavyLineSettings.CopyFrom(shape.StyleSettings.EffectSettings.WavyLineSettings);
                }
            }
            else
            {
                foreach (ChildShapeInfo childShape in shapeGroup)
                {
                    wavyLineSettings = GetWavyLineSettingsFromShape(childShape.Shape);
                    if (null != wavyLineSettings)
                    {
                        break;
                    }
                }
            }

            return wavyLineSettings;
        }

        public static ISettingBucketMap GetWavyLineBucketMapForShapes(List<IShape> shapes)
        {
            if (null == shapes)
            {
                return null;
            }

            // Holds wavy-line buckets keyed by shape; simple shapes without support add nothing.
            ISettingBucketMap size = new SettingBucketMap();

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                ISettingBucket tmpBucket = null;

                if (shape is ShapeGroup)
                {
                    ISettingBucketMap tmpMap = GetWavyLineBucketMapForShapeGroup(shape as ShapeGroup);
                    size.Add(tmpMap);
                }
                else
                {
                    tmpBucket = GetWavyLineBucketForSimpleShape(shape);

                    if (null != tmpBucket)
                    {
                        size.Add(shape, tmpBucket);
                    }
                }
            }

            return size;
        }

        /// <summary>
        /// The group must pass SupportWavyLine itself; nested groups are flattened and failing ones
        /// add no entries.
        /// </summary>
        public static ISettingBucketMap GetWavyLineBucketMapForShapeGroup(ShapeGroup shape)
        {
            ISettingBucketMap bucketMap = null;
            if (null == shape || !ShapeTypeInfo.SupportWavyLine(shape))
            {
                return null;
            }

            bucketMap = new SettingBucketMap();
            foreach (ChildShapeInfo childShape in shape)
            {
                IShape tmpChild = childShape.Shape;

                if (tmpChild is ShapeGroup)
                {
                    ISettingBucketMap tmpBucketMap = GetWavyLineBucketMapForShapeGroup(tmpChild as ShapeGroup);

                    if (null != tmpBucketMap)
                    {
                        bucketMap.Add(tmpBucketMap);
                    }
                }
                else
                {
                    ISettingBucket tmpBucket = GetWavyLineBucketForSimpleShape(tmpChild);

                    if (null != tmpBucket)
                    {
                        bucketMap.Add(tmpChild, tmpBucket);
                    }
                }
            }

            return bucketMap;
        }

        /// <summary>
        /// Null for null shapes, groups and unsupported shapes; otherwise a one-entry WavyLine
        /// bucket.
        /// </summary>
        public static ISettingBucket GetWavyLineBucketForSimpleShape(IShape shape)
        {
            if (null == shape || shape is ShapeGroup
                || !ShapeTypeInfo.SupportWavyLine(shape))
            {
                return null;
            }

            return GetWavyLineButcket(shape.StyleSettings.EffectSettings.WavyLineSettings);
        }

        /// <summary>
        /// Wraps a new WavyLineSettings filled by CopyFrom from data into a bucket under the
        /// WavyLine key; null data gives null.
        /// </summary>
        public static ISettingBucket GetWavyLineButcket(WavyLineSettings data)
        {
            if (null == data)
            {
                return null;
            }

            WavyLineSettings newWavyLineSettings = new WavyLineSettings();
            newWavyLineSettings.CopyFrom(data);

            SettingBucket bucket = new SettingBucket();
            bucket.SetDataSettings((int)DataSettingType.WavyLine, newWavyLineSettings);

            return bucket;
        }

        public static WavyLineSettings GetFirstWavyLineSettingsForShapes(List<IShape> shapes)
        {
            WavyLineSettings wavyLineSettings = null;

            // Null or empty list gives null; the first shape in list order that yields wavy-line
            // settings wins.
            if (null == shapes || shapes.Count <= 0)
            {
                return null;
            }

            foreach (IShape shape in shapes)
            {
                wavyLineSettings = GetWavyLineSettingsFromShape(shape);
                if (null != wavyLineSettings)
                {
                    break;
                }
            }

            return wavyLineSettings;
        }

        /// <summary>
        /// Round-corners version of the depth-first search, reading EffectSettings.RoundCorners
        /// from the first simple shape passing SupportRoundCorners.
        /// </summary>
        public static RoundCornersSettings GetRoundCornersSettingsFromShape(IShape shape)
        {
            if (null == shape)
            {
                return null;
            }

            RoundCornersSettings roundCornersSettings = null;

            ShapeGroup shapeGroup = shape as ShapeGroup;
            if (null == shapeGroup)
            {
                if (ShapeTypeInfo.SupportRoundCorners(shape))
                {
                    roundCornersSettings = new RoundCornersSettings();
                    roundCornersSettings.CopyFrom(shape.StyleSettings.EffectSettings.RoundCorners);
                }
            }
            else
            {
                foreach (ChildShapeInfo childShape in shapeGroup)
                {
                    roundCornersSettings = GetRoundCornersSettingsFromShape(childShape.Shape);
                    if (null != roundCornersSettings)
                    {
                        break;
                    }
                }
            }

            return roundCornersSettings;
        }

        public static ISettingBucketMap GetRoundCornersBucketMapForShapes(List<IShape> shapes)
        {
            if (null == shapes)
            {
                return null;
            }

            // Holds round-corners buckets keyed by shape, built the same way as the shadow, glow
            // and wavy-line maps.
            ISettingBucketMap size = new SettingBucketMap();

            foreach (IShape shape in shapes)
            {
                if (null == shape)
                {
                    continue;
                }

                ISettingBucket tmpBucket = null;

                if (shape is ShapeGroup)
                {
                    ISettingBucketMap tmpMap = GetRoundCornersBucketMapForShapeGroup(shape as ShapeGroup);
                    size.Add(tmpMap);
                }
                else
                {
                    tmpBucket = GetRoundCornersBucketForSimpleShape(shape);

                    if (null != tmpBucket)
                    {
                        size.Add(shape, tmpBucket);
                    }
                }
            }

            return size;
        }

        /// <summary>
        /// The group must pass SupportRoundCorners itself; nested groups are flattened and failing
        /// ones add no entries.
        /// </summary>
        public static ISettingBucketMap GetRoundCornersBucketMapForShapeGroup(ShapeGroup shape)
        {
            ISettingBucketMap bucketMap = null;
            if (null == shape || !ShapeTypeInfo.SupportRoundCorners(shape))
            {
                return null;
            }

            bucketMap = new SettingBucketMap();
            foreach (ChildShapeInfo childShape in shape)
            {
                IShape tmpChild = childShape.Shape;

                if (tmpChild is ShapeGroup)
                {
                    ISettingBucketMap tmpBucketMap = GetRoundCornersBucketMapForShapeGroup(tmpChild as ShapeGroup);

                    if (null != tmpBucketMap)
                    {
                        bucketMap.Add(tmpBucketMap);
                    }
                }
                else
                {
                    ISettingBucket tmpBucket = GetRoundCornersBucketForSimpleShape(tmpChild);

                    if (null != tmpBucket)
                    {
                        bucketMap.Add(tmpChild, tmpBucket);
                    }
                }
            }

            return bucketMap;
        }

        /// <summary>
        /// Null for null shapes, groups and unsupported shapes; otherwise a one-entry
        /// RoundCornersEffect bucket.
        /// </summary>
        public static ISettingBucket GetRoundCornersBucketForSimpleShape(IShape shape)
        {
            if (null == shape || shape is ShapeGroup
                || !ShapeTypeInfo.SupportRoundCorners(shape))
            {
                return null;
            }

            return GetRoundCornersButcket(shape.StyleSettings.EffectSettings.RoundCorners);
        }

        /// <summary>
        /// Wraps a new RoundCornersSettings filled by CopyFrom from data into a bucket under the
        /// RoundCornersEffect key; null data gives null.
        /// </summary>
        public static ISettingBucket GetRoundCornersButcket(RoundCornersSettings data)
        {
            if (null == data)
            {
                return null;
            }

            RoundCornersSettings newRoundCornersSettings = new RoundCornersSettings();
            newRoundCornersSettings.CopyFrom(data);

            SettingBucket bucket = new SettingBucket();
            bucket.SetDataSettings((int)DataSettingType.RoundCornersEffect, newRoundCornersSettings);

            return bucket;
        }

        public static RoundCornersSettings GetFirstRoundCornersForShapes(List<IShape> shapes)
        {
            RoundCornersSettings roundCornersSettings = null;

            // Null or empty list gives null; the first shape in list order that yields
            // round-corners settings wins.
            if (null == shapes || shapes.Count <= 0)
            {
                return null;
            }

            foreach (IShape shape in shapes)
            {
                roundCornersSettings = GetRoundCornersSettingsFromShape(shape);
                if (null != roundCornersSettings)
                {
                    break;
                }
            }

            return roundCornersSettings;
        }

        /// <summary>
        /// Adds only the data types the target lacks, so earlier sources keep priority; each added
        /// value is a Clone of the source item's settings.
        /// </summary>
        private static void UnionSettingBucket(ISettingBucket bucketSource, ISettingBucket bucketTarget)
        {
            if (null == bucketSource || null == bucketTarget)
            {
                return;
            }

            foreach (DataSettingsItem item in bucketSource)
            {
                if (!bucketTarget.ContainDataSettings(item.DataType))
                {
                    bucketTarget.SetDataSettings(item.DataType, item.Settings.Clone() as IDataSettings);
                }
            }
        }

        /// <summary>
        /// Gives a group's Misc settings to the union only when no Misc entry is already present,
        /// using a new ShapeMiscSettings filled by CopyFrom.
        /// </summary>
        private static void UnionSettingBucketForGroupMiscSettings(ShapeGroup shapeGroup, ISettingBucket bucketTarget)
        {
            if (null != shapeGroup && null != bucketTarget)
            {
                if (!(bucketTarget.ContainDataSettings((int)DataSettingType.Misc)))
                {
                    ShapeMiscSettings miscSettings = new ShapeMiscSettings();
                    miscSettings.CopyFrom(shapeGroup.StyleSettings.MiscSettings);
                    bucketTarget.SetDataSettings((int)DataSettingType.Misc, miscSettings);
                }
            }
        }

        /// <summary>
        /// Recurses through nested groups and adds one Shadow bucket per simple shape, keyed by
        /// that shape; groups get no entry of their own.
        /// </summary>
        private static void AddShapeShadowData(ISettingBucketMap map, IShape shape)
        {
            if (null == shape)
            {
                return;
            }

            ShapeGroup group = shape as ShapeGroup;
            if (null == group)
            {
                ISettingBucket bucket = GetShadowButcket(shape.StyleSettings.EffectSettings.ShadowSettings);
                map.Add(shape, bucket);
            }
            else
            {
                foreach (ChildShapeInfo childShape in group)
                {
                    AddShapeShadowData(map, childShape.Shape);
                }
            }
        }

        private static void UpdateSimpleShapeSettings(IShape shape, ShapeDataSettings setting)
        {
            if (null == shape || null == setting)
            {
                return;
            }

            // Order matters: settings are applied first, then text auto-size is checked, and only
            // then are resources rebuilt, so the rebuild sees the final state.
            ShapeDataSettingsHelper.ConfigShapeWithSettings(shape, setting);

            UtilShape.CheckSimpleShapeAutoSizeForText(shape);

            ShapeSettingsType settingsType = setting.SettingsType;
            // A Misc setting triggers a full UpdateResource; any other type only refreshes effect
            // resources for that settings type.
            if (ShapeSettingsType.Misc == settingsType)
            {
                shape.UpdateResource();
            }
            else
            {
                shape.UpdateShapeEffectResource(setting.SettingsType);
            }
        }
    }
}
